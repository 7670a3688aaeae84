using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package
{
    /// <summary>
    /// Bundles the RS system project caches, which the RS CreateSystemProjects overload takes, with
    /// a BrowseContentVersion for the bundle.
    /// </summary>
    public interface IRSSystemProjectInfoPackage
    {
        #region Property

        IEnumerable<IRSSystemProjectInfoCache> RSSystemProjectInfoCaches { get; }
        BrowseContentVersion Version { get; }
        #endregion
    }
}
