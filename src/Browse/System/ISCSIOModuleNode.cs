/*
 * Describes an SCS IO module node by name, generation status and Urp set. GetIOModules<T> returns
 * its modules as the reference type the caller requests.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    public interface ISCSIOModuleNode
    {
        string Name { get; }
        string GenerationStatus { get; }
        ISCSIOMNodeUrpSet RelatedUrpSet { get; }
        IEnumerable<T> GetIOModules<T>() where T : class;
    }
}
