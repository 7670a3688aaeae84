/*
 * Describes an FCS IO module node by name, generation status and Urp set. GetIOModules<T> returns
 * its modules as the reference type the caller requests.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    public interface IFCSIOModuleNode
    {
        string Name { get; }
        string GenerationStatus { get; }
        IFCSIOMNodeUrpSet RelatedUrpSet { get; }
        IEnumerable<T> GetIOModules<T>() where T : class;
    }
}
