/*
 * Bundles the FCS switch caches, the element type that CreateFCSSwitches takes as a sequence.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package
{
    public interface IFCSSwitchInfoPackage
    {
        #region Property
        IEnumerable<IFCSSwitchInfoCache> FCSSwitchInfoCaches { get; }
        #endregion
    }
}
