/*
 * Bundles the FCS communication IO caches, the element type that CreateFCSCommIOs takes as a
 * sequence.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package
{
    public interface IFCSCommIOInfoPackage
    {
        #region Property

        IEnumerable<IFCSCommIOInfoCache> FCSCommIOInfoCaches { get; }
        #endregion
    }
}
