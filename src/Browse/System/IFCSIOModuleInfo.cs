/*
 * Describes an FCS IO module by name, generation status text keyed by Urp, and related Urp set.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    public interface IFCSIOModuleInfo
    {
        string Name { get; }
        IDictionary<Urp, string> GenerationStatuses { get; }
        IFCSIOModuleUrpSet RelatedUrpSet { get; }
    }
}
