/*
 * Bundles the safety communication data list caches, the input of CreateSafetyCommDataLists, with
 * a BrowseContentVersion for the bundle.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package
{
    public interface ISafetyCommDataListInfoPackage
    {
        #region Property

        IEnumerable<ISafetyCommDataListInfoCache> SafetyCommDataListInfoCaches { get; }
        BrowseContentVersion Version { get; }
        #endregion
    }
}
