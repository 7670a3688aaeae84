/*
 * Pairs a sequence of RS system project info caches with the BrowseContentVersion of that content,
 * so both travel in one serialized message.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package
{
    [DataContract]
    [KnownType(typeof(RSSystemProjectInfoCache))]
    public class RSSystemProjectInfoPackage : IRSSystemProjectInfoPackage
    {
        [DataMember]
        public IEnumerable<IRSSystemProjectInfoCache> RSSystemProjectInfoCaches { get; private set; }

        [DataMember]
        public BrowseContentVersion Version { get; private set; }

        /// <summary>
        /// Neither argument is checked, so either one may be stored as null.
        /// </summary>
        public RSSystemProjectInfoPackage(IEnumerable<IRSSystemProjectInfoCache> rsSystemProjectInfoCaches, BrowseContentVersion version)
        {
            this.RSSystemProjectInfoCaches = rsSystemProjectInfoCaches;
            this.Version = version;
        }
    }
}
