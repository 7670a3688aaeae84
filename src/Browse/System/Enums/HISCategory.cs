/*
 * HIS content categories: graphics as 0 and trends as 1.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums
{
    public enum HISCategory
    {
        Graphic = 0,
        Trend   = 1,
    }
}
