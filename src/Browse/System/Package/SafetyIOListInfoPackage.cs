using System.Collections.Generic;
using System.Runtime.Serialization;

using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package
{
    using Welbetor.IA.daltaRix.ChronusENG.DataModel.RS;

    /// <summary>
    /// SafetyIOListInfoCache package class for data transfer(Server to Client)
    /// </summary>
    [DataContract]
    [KnownType(typeof(SafetyIOListInfoCache))]
    public class SafetyIOListInfoPackage : ISafetyIOListInfoPackage
    {
        /// <summary>
        /// SafetyIOListInfoPackage caches for Server to Client DataTransfer.
        /// </summary>
        [DataMember]
        public IEnumerable<ISafetyIOListInfoCache> SafetyIOListInfoCaches { get; private set; }

        /// <summary>
        /// Version
        /// </summary>
        [DataMember]
        public BrowseContentVersion Version { get; private set; }

        /// <summary>
        /// Package class constructor
        /// </summary>
        /// <param name="safetyIOListInfoCaches"></param>
        /// <param name="version"></param>
        public SafetyIOListInfoPackage(IEnumerable<ISafetyIOListInfoCache> safetyIOListInfoCaches, BrowseContentVersion version)
        {
            // Neither argument is checked here, unlike the safety communication data package, so
            // either may be null.
            this.SafetyIOListInfoCaches = safetyIOListInfoCaches;
            this.Version = version;
        }
    }
}
