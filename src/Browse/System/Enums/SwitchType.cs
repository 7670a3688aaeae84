/*
 * Switch kinds held by IFCSSwitchInfoCache: global as 0 and common as 1.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums
{
    public enum SwitchType
    {
        Global = 0,
        Common = 1
    }
}
