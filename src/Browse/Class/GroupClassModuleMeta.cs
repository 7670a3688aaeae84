using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;
using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class
{
    /// <summary>
    /// Class that represents the meta information on a group module in a class tree.
    /// </summary>
    [DataContract]
    public class GroupClassModuleMeta
    {
        #region Properties
        /// <summary>
        /// The identifier of the group module. It is serialized to clients as part of the data
        /// contract.
        /// </summary>
        [DataMember]
        public GroupClassModuleId Id { get; private set; }

        /// <summary>
        /// Gets the name of a module.
        /// </summary>
        [DataMember]
        public String Name { get; private set; }

        /// <summary>
        /// Gets the category of a module.
        /// </summary>
        [DataMember]
        public ModuleCategory Category { get; private set; }

        /// <summary>
        /// Gets the creation date of a module.
        /// </summary>
        [DataMember]
        public DateTime CreationDate { get; private set; }

        /// <summary>
        /// Gets the description of a module.
        /// </summary>
        [DataMember]
        public String Description { get; private set; }

        /// <summary>
        /// Gets the display name of a module.
        /// </summary>
        [DataMember]
        public String DisplayName { get; private set; }

        /// <summary>
        /// Gets the global module meta information of a module.
        /// </summary>
        [DataMember]
        public GlobalModuleMeta GlobalModule { get; private set; }

        /// <summary>
        /// Gets the value indicating if a module is global or not.
        /// </summary>
        [DataMember]
        public bool IsGlobal { get; private set; }

        /// <summary>
        /// Gets or sets the last modified date/time of a module.
        /// </summary>
        [DataMember]
        public DateTime LastModifiedDateTime { get; private set; }

        /// <summary>
        /// Gets or sets the last modified user of a module.
        /// </summary>
        [DataMember]
        public String LastModifiedUser { get; private set; }

        /// <summary>
        /// Gets the SystemRevision of a module.
        /// </summary>
        [DataMember]
        public String SystemRevision { get; private set; }

        /// <summary>
        /// Gets the target information of a module.
        /// </summary>
        [DataMember]
        public TargetSystemMeta Target { get; private set; }

        /// <summary>
        /// Gets the version information of a module.
        /// </summary>
        [DataMember]
        public ModuleVersionMeta Version { get; private set; }

        /// <summary>
        /// Gets the value indicating if a module is completed or not.
        /// </summary>
        [DataMember]
        public bool IsCompleted { get; private set; }

        /// <summary>
        /// Gets the type of version upgrade of a module.
        /// </summary>
        [DataMember]
        public VersionUpgradeType VersionUpgrade { get; private set; }
        #endregion

        #region Constructors    
        /// <summary>
        /// Creates a new instance of the <see cref="GroupClassModuleMeta"/> class.
        /// </summary>
        /// <param name="id">ID of a group module.</param>
        /// <param name="name">Name of a group module.</param>
        /// <param name="category">Category of a group module.</param>
        /// <param name="creationDate">Creation date of a group module.</param>
        /// <param name="description">Description of a group module.</param>
        /// <param name="displayName">Display name of a group module.</param>
        /// <param name="globalModule">Global module meta information of a group module.</param>
        /// <param name="isGlobal">Flag to indicate if a group module is global or not.</param>
        /// <param name="lastModifiedDateTime">Last modified date/time of a group module.</param>
        /// <param name="lastModifiedUser">Last modified user of a group module.</param>
        /// <param name="systemRevision">System_Revision of a group module.</param>
        /// <param name="target">Target information of a group module.</param>
        /// <param name="version">Version information of a group module.</param>
        /// <param name="isCompleted">Completed flag of the group module.</param>
        /// <param name="versionUpgrade">Version Upgrade flag of the group module.</param>
        public GroupClassModuleMeta(GroupClassModuleId id, string name, ModuleCategory category, DateTime creationDate, string description, string displayName, GlobalModuleMeta globalModule, bool isGlobal, DateTime lastModifiedDateTime, string lastModifiedUser, string systemRevision, TargetSystemMeta target, ModuleVersionMeta version, bool isCompleted, VersionUpgradeType versionUpgrade)
        {
            // Only reference-typed arguments can be null here. The checks on creationDate and
            // lastModifiedDateTime box a DateTime struct, so they can never fail. Category,
            // isGlobal, isCompleted and versionUpgrade are value types and are not checked.
            // globalModule is left unchecked on purpose because a module that is not global has no
            // global module.
            ArgumentChecker.CheckNull(id, "id");
            ArgumentChecker.CheckNull(name, "name");
            ArgumentChecker.CheckNull(creationDate, "creationDate");
            ArgumentChecker.CheckNull(description, "description");
            ArgumentChecker.CheckNull(displayName, "displayName");
            ArgumentChecker.CheckNull(lastModifiedDateTime, "lastModifiedDateTime");
            ArgumentChecker.CheckNull(lastModifiedUser, "lastModifiedUser");
            ArgumentChecker.CheckNull(systemRevision, "systemRevision");
            ArgumentChecker.CheckNull(target, "target");
            ArgumentChecker.CheckNull(version, "version");

            // Every property has a private setter and is assigned only here. A deserialized
            // instance is filled through the DataMember attributes and does not run this
            // constructor, so on that path none of the null checks above are enforced.
            this.Id = id;
            this.Name = name;
            this.Category = category;
            this.CreationDate = creationDate;
            this.Description = description;
            this.DisplayName = displayName;
            this.GlobalModule = globalModule;
            this.IsGlobal = isGlobal;
            this.LastModifiedDateTime = lastModifiedDateTime;
            this.LastModifiedUser = lastModifiedUser;
            this.SystemRevision = systemRevision;
            this.Target = target;
            this.Version = version;
            this.IsCompleted = isCompleted;
            this.VersionUpgrade = versionUpgrade;
        }
        #endregion

        /// <summary>
        /// Parses a given object and returns a meta information object of group class module.
        /// </summary>
        /// <param name="meta">GroupClassModule object</param>
        /// <returns></returns>
        public static GroupClassModuleMeta Parse(GroupClassModule meta)
        {
            // meta.Target and meta.Version are dereferenced without a null test. A data-model
            // group module that lacks either one throws NullReferenceException here, before the
            // constructor's own null checks can run. By contrast, a missing GlobalModule becomes
            // null. Target and Version are copied into new meta objects, so the result holds no
            // references to the data-model instances.
            return new GroupClassModuleMeta(new GroupClassModuleId(meta.ID), 
                                              meta.Name, meta.Category, 
                                              meta.CreationDate, 
                                              meta.Description, 
                                              meta.DisplayName, 
                                              meta.GlobalModule == null ? null : GlobalModuleMeta.Parse(meta.GlobalModule), 
                                              meta.IsGlobal, 
                                              meta.LastModifiedDateTime, 
                                              meta.LastModifiedUser, 
                                              meta.SystemRevision, 
                                              new TargetSystemMeta() { Version = meta.Target.Version, Type = meta.Target.Type },
                                              new ModuleVersionMeta() { Major = meta.Version.Major, Minor = meta.Version.Minor },
                                              meta.IsCompleted, meta.VersionUpgrade);
        }
    }
}
