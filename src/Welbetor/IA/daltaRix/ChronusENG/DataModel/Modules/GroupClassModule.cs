using System;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules
{
    /// <summary>
    /// Contents of a group class module's meta file.
    /// </summary>
    public class GroupClassModule
    {
        /// <summary>
        /// Gets or sets the GUID of the module.
        /// </summary>
        public Guid ID { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the category.
        /// </summary>
        public ModuleCategory Category { get; set; }

        /// <summary>
        /// Gets or sets the date and time of creation.
        /// </summary>
        public DateTime CreationDate { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the display name.
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// Gets or sets the global module settings, or null.
        /// </summary>
        public GlobalModule GlobalModule { get; set; }

        /// <summary>
        /// Gets or sets a value showing whether the module is a global module.
        /// </summary>
        public bool IsGlobal { get; set; }

        /// <summary>
        /// Gets or sets the date and time of the last modification.
        /// </summary>
        public DateTime LastModifiedDateTime { get; set; }

        /// <summary>
        /// Gets or sets the user who modified the module last.
        /// </summary>
        public string LastModifiedUser { get; set; }

        /// <summary>
        /// Gets or sets the system revision.
        /// </summary>
        public string SystemRevision { get; set; }

        /// <summary>
        /// Gets or sets the target system.
        /// </summary>
        public TargetSystem Target { get; set; }

        /// <summary>
        /// Gets or sets the version.
        /// </summary>
        public ModuleVersion Version { get; set; }

        /// <summary>
        /// Gets or sets a value showing whether the module has been completed.
        /// </summary>
        public bool IsCompleted { get; set; }

        /// <summary>
        /// Gets or sets how the version was raised.
        /// </summary>
        public VersionUpgradeType VersionUpgrade { get; set; }
    }
}
