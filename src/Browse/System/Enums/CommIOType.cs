/*
 * Communication IO kinds; Non is zero, the default of an unset field.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums
{
    public enum CommIOType
    {
        Non     = 0,
        Meta    = 1,
        WW      = 2,
        XW      = 3,
        WBTag   = 4,
        XBTag   = 5,
    }
}
