/*
 * Sends safety communication data list info caches together with the BrowseContentVersion they
 * belong to. Both constructor arguments are checked before either one is assigned.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package
{
    using Welbetor.IA.daltaRix.ChronusENG.DataModel.RS;

    [DataContract]
    [KnownType(typeof(SafetyCommDataListInfoCache))]
    public class SafetyCommDataListInfoPackage : ISafetyCommDataListInfoPackage
    {
        [DataMember]
        public IEnumerable<ISafetyCommDataListInfoCache> SafetyCommDataListInfoCaches { get; private set; }

        [DataMember]
        public BrowseContentVersion Version { get; private set; }

        public SafetyCommDataListInfoPackage(IEnumerable<ISafetyCommDataListInfoCache> safetyCommDataListInfoCaches, BrowseContentVersion version)
        {
            ArgumentChecker.CheckNull(safetyCommDataListInfoCaches, "safetyCommDataListInfoCaches");
            // The version goes through the same check as the caches, a step the
            // CommDataListInfoPackage constructor does not take.
            ArgumentChecker.CheckNull(version, "version");

            this.SafetyCommDataListInfoCaches = safetyCommDataListInfoCaches;
            this.Version = version;
        }
    }
}
