/*
 * Bundles the FCS drawing caches, the element type that CreateFCSDrawings takes as a sequence.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package
{
    public interface IFCSDrawingInfoPackage
    {
        #region Property

        IEnumerable<IFCSDrawingInfoCache> FCSDrawingInfoCaches { get; }

        #endregion
    }
}
