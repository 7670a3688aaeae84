/*
 * Bundles the HIS trend caches, the element type that CreateHISTrends takes as a sequence.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package
{
    public interface IHISTrendInfoPackage
    {
        #region Property

        IEnumerable<IHISTrendInfoCache> HISTrendInfoCaches { get; }
        #endregion
    }
}
