/*
 * Bundles the HIS graphic caches, the element type that CreateHISGraphics takes as a sequence.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package
{
    public interface IHISGraphicInfoPackage
    {
        #region Property

        IEnumerable<IHISGraphicInfoCache> HISGraphicInfoCaches { get; }
        #endregion
    }
}
