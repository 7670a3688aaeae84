/*
 * Stands in for a Urp in serialized data, keeping only its relative path under the contract name
 * Urp.
 */
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common.Serializer
{
    [DataContract(Name = "Urp")]
    class UrpSurrogated
    {
        [DataMember]
        public string RelativePath { get; private set; }

        public UrpSurrogated(Urp urp)
        {
            RelativePath = urp.RelativePath;
        }
    }
}
