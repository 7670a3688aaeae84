/*
 * Data contract that carries a sequence of FCS switch info caches. Serializing the interface-typed
 * elements relies on the FCSSwitchInfoCache known type.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package
{
    [DataContract]
    [KnownType(typeof(FCSSwitchInfoCache))]
    public class FCSSwitchInfoPackage : IFCSSwitchInfoPackage
    {
        [DataMember]
        public IEnumerable<IFCSSwitchInfoCache> FCSSwitchInfoCaches { get; private set; }

        /// <summary>
        /// Null and empty sequences are both stored unchanged.
        /// </summary>
        public FCSSwitchInfoPackage(IEnumerable<IFCSSwitchInfoCache> fcsSwitchInfoCaches)
        {
            this.FCSSwitchInfoCaches = fcsSwitchInfoCaches;
        }
    }
}
