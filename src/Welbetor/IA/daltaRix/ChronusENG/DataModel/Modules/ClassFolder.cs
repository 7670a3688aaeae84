using System;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules
{
    /// <summary>
    /// Contents of a class folder's meta file.
    /// </summary>
    public class ClassFolder
    {
        /// <summary>
        /// Gets or sets the GUID of the folder.
        /// </summary>
        public Guid ID { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the display name.
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// Gets or sets the item the folder is placed under, or null.
        /// </summary>
        public ClassItemParent Parent { get; set; }

        /// <summary>
        /// Gets or sets a value showing whether the folder is the root folder of a group class module.
        /// </summary>
        public bool IsGroupModuleRootFolder { get; set; }

        /// <summary>
        /// Gets or sets a value showing whether the folder belongs to a group class module.
        /// </summary>
        public bool IsGroupModuleChild { get; set; }

        /// <summary>
        /// Gets or sets the group class module the folder belongs to, or null.
        /// </summary>
        public GroupClassModuleParent GroupModuleParent { get; set; }
    }
}
