/*
 * Editors a station can be handled by, with the implicit values ChronusENG 0, VP 1 and RS 2.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums
{
    public enum StationSupportedEditors
    {
        ChronusENG = 0,
        VP,
        RS
    }
}
