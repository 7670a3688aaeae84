/*
 * Describes an FCS IO module for field devices: its name, generation status text per Urp, and a
 * dedicated related Urp set.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    public interface IFCSIOModuleForFieldDeviceInfo
    {
        string Name { get; }
        IDictionary<Urp, string> GenerationStatuses { get; }
        IFCSIOModuleForFieldDeviceUrpSet RelatedUrpSet { get; }
    }
}
