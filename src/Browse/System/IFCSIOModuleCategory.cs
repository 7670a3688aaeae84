/*
 * Describes one FCS IO module category by name and Urp, with its IO module nodes.
 */
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    public interface IFCSIOModuleCategory
    {
        string Name { get; }
        Urp RelatedUrp { get; }
        IEnumerable<IFCSIOModuleNode> GetIOModuleNodes();
    }
}
