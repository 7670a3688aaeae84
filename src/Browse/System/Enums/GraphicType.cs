/*
 * Kinds of graphic carried by IHISGraphicInfoCache, with explicit values 0 to 2.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums
{
    public enum GraphicType
    {
        Control     = 0,
        Graphic     = 1,
        OverView    = 2,
    }
}
