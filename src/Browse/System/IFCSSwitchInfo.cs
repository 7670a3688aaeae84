/*
 * Describes one FCS switch by name, SwitchType, generation status text and related Urp.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    public interface IFCSSwitchInfo
    {
        string Name { get; }
        SwitchType Type { get; }
        string GenerationStatus { get; }
        Urp RelatedUrp { get; }
    }
}
