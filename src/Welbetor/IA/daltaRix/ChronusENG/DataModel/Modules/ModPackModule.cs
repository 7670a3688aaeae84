using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules
{
    /// <summary>
    /// Contents of a modpack's meta file.
    /// </summary>
    public class ModPackModule
    {
        /// <summary>
        /// Gets or sets the modpack ID: ten digits.
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        public ModpackStatus Status { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the causes.
        /// </summary>
        public IEnumerable<ModPackCustomDataItem> Cause { get; set; }

        /// <summary>
        /// Gets or sets the categories.
        /// </summary>
        public IEnumerable<ModPackCustomDataItem> CategoryList { get; set; }

        /// <summary>
        /// Gets or sets the RFC number.
        /// </summary>
        public string RFCNumber { get; set; }

        /// <summary>
        /// Gets or sets the priority.
        /// </summary>
        public ModPackCustomDataItem Priority { get; set; }

        /// <summary>
        /// Gets or sets the systems concerned.
        /// </summary>
        public IEnumerable<ModPackCustomDataItem> System { get; set; }

        /// <summary>
        /// Gets or sets the types.
        /// </summary>
        public IEnumerable<ModPackCustomDataItem> Type { get; set; }

        /// <summary>
        /// Gets or sets the history of status changes.
        /// </summary>
        public IEnumerable<ModPackStatusDetail> StatusChangeHistory { get; set; }

        /// <summary>
        /// Gets or sets the assigned users, by role.
        /// </summary>
        public IEnumerable<UserInfo> AssignedUsers { get; set; }

        /// <summary>
        /// Gets or sets the attached files.
        /// </summary>
        public IEnumerable<AttachmentFileDetails> Attachments { get; set; }
    }
}
