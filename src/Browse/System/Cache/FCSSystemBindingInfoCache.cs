/*
 * Serializable cache entry carrying just a binding name, assigned in the constructor and read-only
 * after that.
 */
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
    [DataContract]
    public class FCSSystemBindingInfoCache : IFCSSystemBindingInfoCache
    {
        [DataMember]
        public string Name { get; private set; }

        public FCSSystemBindingInfoCache(string name)
        {
            Name = name;
        }
    }
}
