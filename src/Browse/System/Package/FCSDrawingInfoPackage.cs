/*
 * Serializable holder for a sequence of FCS drawing info caches, with FCSDrawingInfoCache declared
 * as a known type so the interface-typed elements can cross the data contract boundary.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package
{
    [DataContract]
    [KnownType(typeof(FCSDrawingInfoCache))]
    public class FCSDrawingInfoPackage : IFCSDrawingInfoPackage
    {
        [DataMember]
        public IEnumerable<IFCSDrawingInfoCache> FCSDrawingInfoCaches { get; private set; }

        /// <summary>
        /// No null check: a null argument is stored and serialized as null.
        /// </summary>
        public FCSDrawingInfoPackage(IEnumerable<IFCSDrawingInfoCache> fcsDrawingInfoCaches)
        {
            this.FCSDrawingInfoCaches = fcsDrawingInfoCaches;
        }
    }
}
