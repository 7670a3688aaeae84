/*
 * Bundles the safety IO list caches, the input of CreateSafetyIOLists, with a BrowseContentVersion
 * for the bundle.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package
{
    public interface ISafetyIOListInfoPackage
    {
        #region Property

        IEnumerable<ISafetyIOListInfoCache> SafetyIOListInfoCaches { get; }
        BrowseContentVersion Version { get; }
        #endregion
    }
}
