/*
 * Describes one SCS comm IO by name, CommIOType, generation status text and related Urp.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    public interface ISCSCommIOInfo
    {
        string Name { get; }
        CommIOType Type { get; }
        string GenerationStatus { get; }
        Urp RelatedUrp { get; }
    }
}
