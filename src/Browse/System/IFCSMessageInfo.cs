/*
 * Describes one FCS message by name, MessageType, generation status text and related Urp.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    public interface IFCSMessageInfo
    {
        string Name { get; }
        MessageType Type { get; }
        string GenerationStatus { get; }
        Urp RelatedUrp { get; }
    }
}
