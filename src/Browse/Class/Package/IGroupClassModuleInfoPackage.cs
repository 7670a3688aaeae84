/*
 * Pairs a sequence of group class module caches with the BrowseContentVersion they are tagged
 * with.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.Cache;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.Package
{
    public interface IGroupClassModuleInfoPackage
    {
        IEnumerable<IGroupClassModuleInfoCache> GroupClassModuleInfoCaches { get; }
        BrowseContentVersion Version { get; }
    }
}
