/*
 * Holds a single name, fixed at construction, and exposes it through the contract interface for
 * data contract serialization.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
    [DataContract]
    public class VPProjectCommonInfoCache : IVPProjectCommonInfoCache
    {
        [DataMember]
        public string Name { get; private set; }

        public VPProjectCommonInfoCache(string name)
        {
            // No validation: whatever string arrives becomes Name unchanged.
            Name = name;
        }
    }
}
