/*
 * Serializable pair of integer major and minor numbers for a module version.
 */
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse
{
    [DataContract]
    public class ModuleVersionMeta
    {
        [DataMember]
        public int Major { get; set; }

        [DataMember]
        public int Minor { get; set; }
    }
}
