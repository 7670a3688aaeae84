using System;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application
{
    /// <summary>
    /// Represents a metadata of an application module.
    /// </summary>
    [DataContract]
    public class ApplicationModuleMeta
    {
        /// <summary>
        /// Gets or sets an application module ID.
        /// </summary>
        [DataMember]
        public ApplicationModuleId Id { get; set; }

        /// <summary>
        /// Gets or sets the name of an application module.
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the display name of an application module.
        /// </summary>
        [DataMember]
        public string DisplayName { get; set; }

        /// <summary>
        /// Gets or sets the name of a category of an application module.
        /// </summary>
        [DataMember]
        public ModuleCategory Category { get; set; }

        /// <summary>
        /// Gets or sets the date time of creation of an application module.
        /// </summary>
        [DataMember]
        public DateTime CreationDate { get; set; }

        /// <summary>
        /// Gets or sets the description of an application module.
        /// </summary>
        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the name of a logical group.
        /// </summary>
        [DataMember]
        public LogicalGroupName GroupName { get; set; }

        /// <summary>
        /// Gets or sets a value showing whether an application module has been completed.
        /// </summary>
        [DataMember]
        public bool IsCompleted { get; set; }

        /// <summary>
        /// Gets or sets a value showing whether an application module is linked.
        /// </summary>
        [DataMember]
        public bool IsLinked { get; set; }

        /// <summary>
        /// Gets or sets the date time of the last modification.
        /// </summary>
        [DataMember]
        public DateTime LastModifiedDateTime { get; set; }

        /// <summary>
        /// Gets or sets the last modified user.
        /// </summary>
        [DataMember]
        public string LastModifiedUser { get; set; }

        /// <summary>
        /// Gets or sets an item of aggregate structure that the module is allocated.
        /// </summary>
        [DataMember]
        public ApplicationItemParentMeta Parent { get; set; }

        /// <summary>
        /// Gets or sets a metadata of a source information of an application module.
        /// </summary>
        [DataMember]
        public ApplicationModuleSourceMeta Source { get; set; }

        /// <summary>
        /// Gets or sets a system revision.
        /// </summary>
        [DataMember]
        public string SystemRevision { get; set; }

        /// <summary>
        /// Gets or sets a metadata of a target system.
        /// </summary>
        [DataMember]
        public TargetSystemMeta Target { get; set; }

        /// <summary>
        /// Gets or sets an group application module parent descendant object.
        /// </summary>
        [DataMember]
        public GroupApplicationModuleParentMeta GroupModuleParent { get; set; }

        /// <summary>
        /// Gets or sets a value showing whether an application module is a group module child.
        /// </summary>
        [DataMember]
        public bool IsGroupModuleChild { get; set; }

        /// <summary>
        /// Gets or sets an application module source shortcut descendant object.
        /// </summary>
        [DataMember]
        public ApplicationModuleSourceShortcutMeta SourceShortcut { get; set; }

        /// <summary>
        /// Parses an application module to get a metadata of the application module.
        /// </summary>
        /// <param name="applicationModule">An application module.</param>
        /// <exception cref="ArgumentNullException"><paramref name="applicationModule"/> is null.</exception>
        /// <returns>A metadata of the application module parsed from <see cref="ApplicationModule"/>.</returns>
        public static ApplicationModuleMeta Parse(ApplicationModule applicationModule)
        {
            Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument.ArgumentChecker.CheckNull(applicationModule, "applicationModule");

            // Every field of the module is mapped into this new metadata object, and nested
            // metadata objects are created only when their source object is present.
            ApplicationModuleMeta ret = new ApplicationModuleMeta();
            // The module ID is held as a string and must be in a GUID format; anything else makes
            // the Guid constructor throw a FormatException.
            ret.Id = new ApplicationModuleId(new Guid(applicationModule.ID));
            ret.Name = applicationModule.Name;
            ret.DisplayName = applicationModule.DisplayName;
            ret.Category = applicationModule.Category;
            ret.CreationDate = applicationModule.CreationDate;
            ret.Description = applicationModule.Description;
            // The group name is always wrapped, even when it is empty, so GroupName is never null
            // here.
            ret.GroupName = new LogicalGroupName(applicationModule.GroupName);
            ret.IsCompleted = applicationModule.IsCompleted;
            ret.LastModifiedDateTime = applicationModule.LastModifiedDateTime;
            ret.LastModifiedUser = applicationModule.LastModifiedUser;
            ret.SystemRevision = applicationModule.SystemRevision;

            // A module with no parent keeps Parent null; callers compare parents through
            // ApplicationNodeHelper.IsSame, which treats two nulls as the same.
            if (applicationModule.Parent != null)
            {
                ret.Parent = new ApplicationItemParentMeta();
                ret.Parent.Id = applicationModule.Parent.Id;
                ret.Parent.Type = applicationModule.Parent.Type;
            }

            // IsLinked is copied only when a source exists, so a module without a source always
            // reports false.
            if (applicationModule.Source != null)
            {
                ret.IsLinked = applicationModule.IsLinked;

                ret.Source = new ApplicationModuleSourceMeta();
                ret.Source.Id = applicationModule.Source.Id;
                // The version and global version are optional; each stays null when the module has
                // none, as the remarks on ApplicationModuleSourceMeta state.
                if (applicationModule.Source.Version != null)
                {
                    ret.Source.Version = new ModuleVersionMeta();
                    ret.Source.Version.Major = applicationModule.Source.Version.Major;
                    ret.Source.Version.Minor = applicationModule.Source.Version.Minor;
                }

                if (applicationModule.Source.GlobalVersion != null)
                {
                    ret.Source.GlobalVersion = new GlobalModuleVersionMeta();
                    ret.Source.GlobalVersion.Major = applicationModule.Source.GlobalVersion.Major;
                    ret.Source.GlobalVersion.Minor = applicationModule.Source.GlobalVersion.Minor;
                    ret.Source.GlobalVersion.Comment = applicationModule.Source.GlobalVersion.Comment;
                }
            }

            // Target stays null when the module has no target system.
            if (applicationModule.Target != null)
            {
                ret.Target = new TargetSystemMeta();
                ret.Target.Type = applicationModule.Target.Type;
                ret.Target.Version = applicationModule.Target.Version;
            }

            // The child flag is always copied, but the group parent reference is set only when one
            // is present, so the flag and the parent can disagree.
            ret.IsGroupModuleChild = applicationModule.IsGroupModuleChild;
            if (applicationModule.GroupModuleParent != null)
            {
                ret.GroupModuleParent = new GroupApplicationModuleParentMeta(new GroupApplicationModuleId(applicationModule.GroupModuleParent.ID));
            }
            // The shortcut ID is wrapped as a class module ID, the same kind of ID as Source.Id.
            if (applicationModule.SourceShortcut != null)
            {
                ret.SourceShortcut = new ApplicationModuleSourceShortcutMeta(new ClassModuleId(applicationModule.SourceShortcut.ID));
            }

            return ret;
        }
    }
}
