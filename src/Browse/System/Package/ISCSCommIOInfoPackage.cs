/*
 * Bundles the SCS communication IO caches, the element type that CreateSCSCommIOs takes as a
 * sequence.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package
{
    public interface ISCSCommIOInfoPackage
    {
        #region Property

        IEnumerable<ISCSCommIOInfoCache> SCSCommIOInfoCaches { get; }
        #endregion
    }
}
