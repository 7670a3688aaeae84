/*
 * Bundles the VP station caches, the element type that CreateStations takes as a sequence.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package
{
    public interface IStationInfoPackage
    {
        #region Property

        IEnumerable<IStationInfoCache> StationInfoCaches { get; }
        #endregion
    }
}
