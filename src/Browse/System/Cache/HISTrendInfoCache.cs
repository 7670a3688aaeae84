/*
 * Serializable cache entry for a trend that stores only its name, fixed at construction time.
 */
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
    [DataContract]
    public class HISTrendInfoCache : IHISTrendInfoCache
    {
        [DataMember]
        public string Name { get; private set; }

        public HISTrendInfoCache(string name)
        {
            Name = name;
        }
    }
}
