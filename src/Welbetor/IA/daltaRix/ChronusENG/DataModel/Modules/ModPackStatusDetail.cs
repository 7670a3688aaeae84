using System;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules
{
    /// <summary>
    /// One change of a modpack's status: the new status, when, and by whom.
    /// </summary>
    [DataContract]
    public class ModPackStatusDetail
    {
        /// <summary>
        /// Gets or sets the status set by the change.
        /// </summary>
        [DataMember]
        public ModpackStatus Status { get; set; }

        /// <summary>
        /// Gets or sets the date and time of the change.
        /// </summary>
        [DataMember]
        public DateTime UpdateTime { get; set; }

        /// <summary>
        /// Gets or sets the user who made the change.
        /// </summary>
        [DataMember]
        public string UserName { get; set; }
    }
}
