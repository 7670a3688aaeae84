/*
 * Carries a set of CI list info caches from server to client as a data contract. The constructor
 * stores the given sequence as is, and the KnownType entry lets the serializer handle the concrete
 * CIListInfoCache behind the interface.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package
{
    [DataContract]
    [KnownType(typeof(CIListInfoCache))]
    public class CIListInfoPackage : ICIListInfoPackage
    {
        [DataMember]
        public IEnumerable<ICIListInfoCache> CIListInfoCaches { get; private set; }

        public CIListInfoPackage(IEnumerable<ICIListInfoCache> CIListInfoCaches)
        {
            this.CIListInfoCaches = CIListInfoCaches;
        }
    }
}
