/*
 * Bundles the IO list caches, the input element type of CreateIOLists, with a BrowseContentVersion
 * for the bundle.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package
{
    public interface IIOListInfoPackage
    {
        #region Property

        IEnumerable<IIOListInfoCache> IOListInfoCaches { get; }
        BrowseContentVersion Version { get; }

        #endregion
    }
}
