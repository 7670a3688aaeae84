/*
 * Bundles the communication data list caches with a BrowseContentVersion for the bundle as a
 * whole.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package
{
    public interface ICommDataListInfoPackage
    {
        #region Property

        IEnumerable<ICommDataListInfoCache> CommDataListInfoCaches { get; }
        BrowseContentVersion Version { get; }
        #endregion
    }
}
