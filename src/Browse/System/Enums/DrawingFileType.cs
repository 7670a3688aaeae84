/*
 * Drawing file kinds; Typ is the only member and the zero default.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums
{
    public enum DrawingFileType
    {
        Typ     = 0,
    }
}
