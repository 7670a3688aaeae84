/*
 * Serializable package for SCS communication I/O info caches. Unlike several other packages here,
 * it checks its argument before storing it.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package
{
    [DataContract]
    [KnownType(typeof(SCSCommIOInfoCache))]
    public class SCSCommIOInfoPackage : ISCSCommIOInfoPackage
    {
        [DataMember]
        public IEnumerable<ISCSCommIOInfoCache> SCSCommIOInfoCaches { get; private set; }

        public SCSCommIOInfoPackage(IEnumerable<ISCSCommIOInfoCache> scsCommIOInfoCaches)
        {
            // The name string matches the constructor parameter, so anything ArgumentChecker
            // reports refers to the right argument.
            ArgumentChecker.CheckNull(scsCommIOInfoCaches, "scsCommIOInfoCaches");

            this.SCSCommIOInfoCaches = scsCommIOInfoCaches;
        }
    }
}
