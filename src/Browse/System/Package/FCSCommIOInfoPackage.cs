/*
 * Wraps a sequence of FCS communication I/O info caches for serialization. The constructor keeps
 * the reference it receives, so a lazily evaluated sequence is enumerated only when the package is
 * serialized.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package
{
    /// <summary>
    /// FCSCommIOInfoCache package class for data transfer(Server to Client)
    /// </summary>
    [DataContract]
    [KnownType(typeof(FCSCommIOInfoCache))]
    public class FCSCommIOInfoPackage : IFCSCommIOInfoPackage
    {
        /// <summary>
        /// The private setter is used once by the constructor on the sending side and by the data
        /// contract serializer on the receiving side.
        /// </summary>
        [DataMember]
        public IEnumerable<IFCSCommIOInfoCache> FCSCommIOInfoCaches
        {
            get;
            private set;
        }

        /// <summary>
        /// Package class constructor
        /// </summary>
        /// <param name="fcsCommIOInfoCaches"></param>
        public FCSCommIOInfoPackage(
            IEnumerable<IFCSCommIOInfoCache> fcsCommIOInfoCaches)
        {
            this.FCSCommIOInfoCaches = fcsCommIOInfoCaches;
        }
    }
}
