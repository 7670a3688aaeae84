/*
 * Bundles the RS station caches, the element type that CreateRSStations takes as a sequence.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package
{
    public interface IRSStationInfoPackage
    {
        #region Property

        IEnumerable<IRSStationInfoCache> StationInfoCaches { get; }
        #endregion
    }
}
