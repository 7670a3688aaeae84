/*
 * Bundles the FCS message caches, the element type that CreateFCSMessages takes as a sequence.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package
{
    public interface IFCSMessageInfoPackage
    {
        #region Property
        IEnumerable<IFCSMessageInfoCache> FCSMessageInfoCaches { get; }
        #endregion
    }
}
