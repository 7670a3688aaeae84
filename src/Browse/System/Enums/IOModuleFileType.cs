/*
 * Kinds of IO module file, with explicit values 0 through 2.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums
{
    public enum IOModuleFileType
    {
        IOMProperty = 0,
        IOList = 1,
        IOMPortProperty = 2,
    }
}
