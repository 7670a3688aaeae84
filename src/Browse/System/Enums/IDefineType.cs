/*
 * IDefine kinds; only None has an explicit value, so Configuration is 1 and FBInstance is 2.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums
{
    public enum IDefineType
    {
        None = 0,
        Configuration,
        FBInstance
    }
}
