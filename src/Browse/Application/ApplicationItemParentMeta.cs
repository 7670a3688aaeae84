using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application
{
    /// <summary>
    /// Represents an item of a system's aggregate structure as a metadata of application.
    /// </summary>
    [DataContract]
    public class ApplicationItemParentMeta
    {
        /// <summary>
        /// Gets or sets an application item ID.
        /// </summary>
        [DataMember]
        public NodeId Id { get; set; }

        /// <summary>
        /// Gets or sets an application item type.
        /// </summary>
        [DataMember]
        public ApplicationType Type { get; set; }
    }
}
