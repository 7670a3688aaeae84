/*
 * Bundles the VP system project caches, which CreateSystemProjects takes, with a
 * BrowseContentVersion for the bundle.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package
{
    public interface ISystemProjectInfoPackage
    {
        #region Property

        IEnumerable<ISystemProjectInfoCache> SystemProjectInfoCaches { get; }
        BrowseContentVersion Version { get; }
        #endregion
    }
}
