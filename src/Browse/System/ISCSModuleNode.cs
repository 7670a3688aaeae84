/*
 * Describes an SCS module node sharing ISCSIOMNodeUrpSet. Unlike ISCSIOModuleNode's generic form,
 * its GetIOModules returns ISCSIOModuleInfo directly.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    public interface ISCSModuleNode
    {
        string Name { get; }
        ISCSIOMNodeUrpSet RelatedUrpSet { get; }
        IEnumerable<ISCSIOModuleInfo> GetIOModules();
    }
}
