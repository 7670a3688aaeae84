/*
 * Data contract that sends communication data list info caches together with a
 * BrowseContentVersion in one message, so a receiver gets the content and its version at once.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package
{
    /// <summary>
    /// KnownType is needed because the member is typed as an interface; the data contract
    /// serializer only accepts concrete element types it has been told about.
    /// </summary>
    [DataContract]
    [KnownType(typeof(CommDataListInfoCache))]
    public class CommDataListInfoPackage : ICommDataListInfoPackage
    {
        [DataMember]
        public IEnumerable<ICommDataListInfoCache> CommDataListInfoCaches { get; private set; }

        [DataMember]
        public BrowseContentVersion Version { get; private set; }

        public CommDataListInfoPackage(IEnumerable<ICommDataListInfoCache> caches, BrowseContentVersion version)
        {
            this.CommDataListInfoCaches = caches;
            this.Version = version;
        }
    }
}
