/*
 * Holds FCS message info caches for transfer as a data contract, with FCSMessageInfoCache
 * registered as the known concrete element type.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package
{
    [DataContract]
    [KnownType(typeof(FCSMessageInfoCache))]
    public class FCSMessageInfoPackage : IFCSMessageInfoPackage
    {
        [DataMember]
        public IEnumerable<IFCSMessageInfoCache> FCSMessageInfoCaches { get; private set; }

        /// <summary>
        /// The argument is kept as given; a null argument is not rejected.
        /// </summary>
        public FCSMessageInfoPackage(IEnumerable<IFCSMessageInfoCache> fcsMessageInfoCaches)
        {
            this.FCSMessageInfoCaches = fcsMessageInfoCaches;
        }
    }
}
