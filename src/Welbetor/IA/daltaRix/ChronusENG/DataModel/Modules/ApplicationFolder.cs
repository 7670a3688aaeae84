namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules
{
    /// <summary>
    /// Contents of an application folder's meta file.
    /// </summary>
    public class ApplicationFolder
    {
        /// <summary>
        /// Gets or sets the GUID of the folder, as a string.
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the display name.
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// Gets or sets the logical group name.
        /// </summary>
        public string GroupName { get; set; }

        /// <summary>
        /// Gets or sets a value showing whether the folder is a module group.
        /// </summary>
        public bool IsModuleGroup { get; set; }

        /// <summary>
        /// Gets or sets a value showing whether the folder belongs to a group application module.
        /// </summary>
        public bool IsGroupModuleChild { get; set; }

        /// <summary>
        /// Gets or sets a value showing whether the folder is the root folder of a group application module.
        /// </summary>
        public bool IsGroupModuleRootFolder { get; set; }

        /// <summary>
        /// Gets or sets the item the folder is placed under, or null.
        /// </summary>
        public ApplicationItemParent Parent { get; set; }

        /// <summary>
        /// Gets or sets the group application module the folder belongs to, or null.
        /// </summary>
        public GroupApplicationModuleParent GroupModuleParent { get; set; }

        /// <summary>
        /// Gets or sets the class folder the folder was made from, or null.
        /// </summary>
        public ItemReference Source { get; set; }
    }
}
