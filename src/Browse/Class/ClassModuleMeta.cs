using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules.Enums;
using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class
{
    /// <summary>
    /// Class that represents the meta information on a module in a class tree.
    /// </summary>
    [DataContract]
    public class ClassModuleMeta
    {
        #region Properties
        /// <summary>
        /// Unlike GroupClassModuleMeta, every property here has a public setter and nothing is
        /// validated. Parse fills the object in steps, and any member can remain at its default.
        /// </summary>
        [DataMember]
        public ClassModuleId Id { get; set; }

        /// <summary>
        /// Gets the name of a module.
        /// </summary>
        [DataMember]
        public String Name { get; set; }

        /// <summary>
        /// Gets the category of a module.
        /// </summary>
        [DataMember]
        public ModuleCategory Category { get; set; }

        /// <summary>
        /// Gets the creation date of a module.
        /// </summary>
        [DataMember]
        public DateTime CreationDate { get; set; }

        /// <summary>
        /// Gets the description of a module.
        /// </summary>
        [DataMember]
        public String Description { get; set; }

        /// <summary>
        /// Gets the display name of a module.
        /// </summary>
        [DataMember]
        public String DisplayName { get; set; }

        /// <summary>
        /// Gets the global module meta information of a module.
        /// </summary>
        [DataMember]
        public GlobalModuleMeta GlobalModule { get; set; }

        /// <summary>
        /// Gets the value indicating if a module is global or not.
        /// </summary>
        [DataMember]
        public bool IsGlobal { get; set; }

        /// <summary>
        /// Gets or sets the last modified date/time of a module.
        /// </summary>
        [DataMember]
        public DateTime LastModifiedDateTime { get; set; }

        /// <summary>
        /// Gets or sets the last modified user of a module.
        /// </summary>
        [DataMember]
        public String LastModifiedUser { get; set; }

        /// <summary>
        /// Gets the SystemRevision of a module.
        /// </summary>
        [DataMember]
        public String SystemRevision { get; set; }

        /// <summary>
        /// Gets the target information of a module.
        /// </summary>
        [DataMember]
        public TargetSystemMeta Target { get; set; }

        /// <summary>
        /// Gets the version information of a module.
        /// </summary>
        [DataMember]
        public ModuleVersionMeta Version { get; set; }

        /// <summary>
        /// Gets the value indicating if a module is completed or not.
        /// </summary>
        [DataMember]
        public bool IsCompleted { get; set; }

        /// <summary>
        /// Gets the type of version upgrade of a module.
        /// </summary>
        [DataMember]
        public VersionUpgradeType VersionUpgrade { get; set; }

        /// <summary>
        /// Gets the parent information of a module.
        /// </summary>
        /// <remarks>
        /// May be null if a module is in some state (such as after removing from a parent).
        /// </remarks>
        [DataMember]
        public ClassItemParentMeta Parent { get; set; }

        /// <summary>
        /// Gets the shortcut source ID of a module.
        /// <para>Returns null if a module is not a shortcut.</para>
        /// </summary>
        [DataMember]
        public SourceClassModuleMeta Source { get; set; }

        /// <summary>
        /// Gets the indicating if a module is shortcut or not.
        /// </summary>
        [DataMember]
        public bool IsShortcut { get; set; }

        /// <summary>
        /// Gets the group module parent of a module.
        /// <para>Returns null if a module is not inside group module folder.</para>
        /// </summary>
        /// <remarks>
        /// May be null if a module is in some state (such as after removing from a parent).
        /// </remarks>
        [DataMember]
        public GroupClassModuleParentMeta GroupModuleParent { get; set; }

        /// <summary>
        /// Gets the a flag of a module is a child of a group class module.
        /// </summary>
        [DataMember]
        public bool IsGroupModuleChild { get; set; }

        #endregion

        #region Constructors    
        /// <summary>
        /// The parameterless constructor is what Parse uses to build the object incrementally
        /// before setting each member.
        /// </summary>
        public ClassModuleMeta()
        {

        }
        #endregion

        /// <summary>
        /// Parses a given module object and returns a meta information object of module.
        /// </summary>
        /// <param name="classModule">ClassModule object</param>
        /// <returns></returns>
        public static ClassModuleMeta Parse(ClassModule classModule)
        {
            ClassModuleMeta meta = new ClassModuleMeta();

            // The data-model ID is turned into a Guid. A value that is not in a valid Guid format
            // makes the Guid constructor throw, and no meta object is returned.
            meta.Id = new ClassModuleId(new Guid(classModule.ID));
            meta.Name = classModule.Name;
            meta.Category = classModule.Category;
            meta.CreationDate = classModule.CreationDate;
            meta.Description = classModule.Description;
            meta.DisplayName = classModule.DisplayName;
            meta.IsGlobal = classModule.IsGlobal;
            meta.LastModifiedDateTime = classModule.LastModifiedDateTime;
            meta.LastModifiedUser = classModule.LastModifiedUser;
            meta.SystemRevision = classModule.SystemRevision;
            meta.IsCompleted = classModule.IsCompleted;
            meta.VersionUpgrade = classModule.VersionUpgrade;

            // The global module is copied field by field instead of through
            // GlobalModuleMeta.Parse. This path tolerates a null Version and leaves it null,
            // whereas GlobalModuleMeta.Parse would throw in that case.
            if (classModule.GlobalModule != null)
            {
                meta.GlobalModule = new GlobalModuleMeta();
                meta.GlobalModule.Id = classModule.GlobalModule.Id;
                meta.GlobalModule.Secured = classModule.GlobalModule.Secured;
                meta.GlobalModule.Comment = classModule.GlobalModule.Comment;
                if (classModule.GlobalModule.Version != null)
                {
                    meta.GlobalModule.Version = new GlobalModuleVersionMeta();
                    meta.GlobalModule.Version.Major = classModule.GlobalModule.Version.Major;
                    meta.GlobalModule.Version.Minor = classModule.GlobalModule.Version.Minor;
                    meta.GlobalModule.Version.Comment = classModule.GlobalModule.Version.Comment;
                }
            }

            // Target, Version, GroupModuleParent, Parent and Source are each set only when the
            // source member is non-null. Otherwise they keep their null default, and clients must
            // allow for that.
            if (classModule.Target != null)
            {
                meta.Target = new TargetSystemMeta();
                meta.Target.Type = classModule.Target.Type;
                meta.Target.Version = classModule.Target.Version;
            }

            if (classModule.Version != null)
            {
                meta.Version = new ModuleVersionMeta();
                meta.Version.Major = classModule.Version.Major;
                meta.Version.Minor = classModule.Version.Minor;
            }

            if (classModule.GroupModuleParent != null)
            {
                meta.GroupModuleParent = new GroupClassModuleParentMeta(classModule.GroupModuleParent.Id);
            }
            // The flag is copied independently of GroupModuleParent. For a module in a removed
            // state, it can therefore be true while GroupModuleParent is null.
            meta.IsGroupModuleChild = classModule.IsGroupModuleChild;

            if (classModule.Parent != null)
            {
                meta.Parent = new ClassItemParentMeta(new ClassNodeId(classModule.Parent.ID), classModule.Parent.Type);
            }

            // IsShortcut is taken directly from the model and not derived from ShortcutSource. The
            // two can disagree if the model sets one without the other.
            meta.IsShortcut = classModule.IsShortcut;
            if (classModule.ShortcutSource != null)
            {
                meta.Source = new SourceClassModuleMeta(classModule.ShortcutSource.Id);
            }

            return meta;
        }
    }
}
