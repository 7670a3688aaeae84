using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class
{
    /// <summary>
    /// Class that represents the global module version meta information.
    /// </summary>
    [DataContract]
    public class GlobalModuleVersionMeta
    {
        /// <summary>
        /// Gets the major of a global module version.
        /// </summary>
        [DataMember]
        public int Major { get; set; }

        /// <summary>
        /// Gets the minor of a global module version.
        /// </summary>
        [DataMember]
        public int Minor { get; set; }

        /// <summary>
        /// Gets the comment of a global module version.
        /// </summary>
        [DataMember]
        public string Comment { get; set; }

        /// <summary>
        /// No invariant holds on these values. Major and Minor default to 0 and Comment to null
        /// until they are assigned, and nothing restricts their range.
        /// </summary>
        public GlobalModuleVersionMeta()
        {

        }
    }
}
