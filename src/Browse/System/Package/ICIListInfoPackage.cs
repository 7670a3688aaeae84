/*
 * Carries the CIList caches as one sequence; unlike the IO list packages, it has no Version.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package
{
    public interface ICIListInfoPackage
    {
        #region Property

        IEnumerable<ICIListInfoCache> CIListInfoCaches { get; }

        #endregion
    }
}
