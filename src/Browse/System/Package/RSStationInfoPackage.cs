/*
 * Wraps a sequence of RS station info caches for transfer. StationInfoCaches holds the sequence
 * passed to the constructor, with no validation.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package
{
    [DataContract]
    [KnownType(typeof(RSStationInfoCache))]
    public class RSStationInfoPackage : IRSStationInfoPackage
    {
        [DataMember]
        public IEnumerable<IRSStationInfoCache> StationInfoCaches { get; private set; }

        public RSStationInfoPackage(IEnumerable<IRSStationInfoCache> stationInfoCaches)
        {
            this.StationInfoCaches = stationInfoCaches;
        }
    }
}
