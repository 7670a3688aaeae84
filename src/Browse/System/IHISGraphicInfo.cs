/*
 * Describes one HIS graphic by name, GraphicType and related Urp.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    public interface IHISGraphicInfo
    {
        string Name { get; }
        GraphicType Type { get; }
        Urp RelatedUrp { get; }
    }
}
