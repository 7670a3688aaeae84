/*
 * Holds an SCS IDefine configuration: generation status text keyed by Urp, its related Urp set,
 * and the output configuration.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    public interface ISCSIDefineConfiguration
    {
        IDictionary<Urp, string> GenerationStatuses { get; }
        ISCSIDefineUrpSet RelatedUrpSet { get; }
        ISCSIDefineOutputConfiguration OutputConfiguration { get; }
    }
}
