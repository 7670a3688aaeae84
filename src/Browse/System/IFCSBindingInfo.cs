/*
 * Describes one FCS binding entry by name and BindingType, with a single related Urp.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    public interface IFCSBindingInfo
    {
        string Name { get; }
        BindingType Type { get; }
        Urp RelatedUrp { get; }
    }
}
