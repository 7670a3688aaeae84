/*
 * Serializable cache entry holding only a name, set once by the constructor and read-only to other
 * code.
 */
using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache {
    [DataContract]
    public class FCSDrawingSheetPropertyInfoCache : IFCSDrawingSheetPropertyInfoCache {

        [DataMember]
        public string Name { get; private set; }

        public FCSDrawingSheetPropertyInfoCache(String name) {
            Name = name;
        }
    }

}
