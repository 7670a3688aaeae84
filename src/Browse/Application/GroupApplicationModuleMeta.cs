namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application
{
    using global::System;
    using global::System.Runtime.Serialization;
    using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules;
    using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules.Enums;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

    /// <summary>
    /// Represents a meta data of the group application module.
    /// </summary>
    [DataContract]
    public class GroupApplicationModuleMeta
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GroupApplicationModuleMeta"/> class.
        /// </summary>
        /// <param name="groupApplicationModuleId">The group application module id.</param>
        /// <param name="groupModuleName">Name of the group module.</param>
        /// <param name="displayName">The display name.</param>
        /// <param name="category">The category.</param>
        /// <param name="description">The description.</param>
        /// <param name="creationDate">The creation date.</param>
        /// <param name="lastModifiedDateTime">The last modified date and time.</param>
        /// <param name="lastModifiedUser">The last modified user.</param>
        /// <param name="target">The target.</param>
        /// <param name="systemRevision">The system revision.</param>
        /// <param name="isCompleted">if set to <c>true</c> [is completed].</param>
        /// <param name="isLinked">if set to <c>true</c> [is linked].</param>
        /// <param name="moduleSourceMeta"> Meta data of browsed group application module source</param>
        public GroupApplicationModuleMeta(GroupApplicationModuleId groupApplicationModuleId, string groupModuleName, string displayName, ModuleCategory category, string description, DateTime creationDate, DateTime lastModifiedDateTime, string lastModifiedUser, TargetSystemMeta target, string systemRevision, bool isCompleted, bool isLinked, GroupApplicationModuleSourceMeta moduleSourceMeta)
        {
            // The value-type arguments such as dates and flags are boxed and can never be null, so
            // their checks always pass.
            ArgumentChecker.CheckNull(groupApplicationModuleId, "groupApplicationModuleId");
            ArgumentChecker.CheckNull(groupModuleName, "groupModuleName");
            ArgumentChecker.CheckNull(category, "category");
            ArgumentChecker.CheckNull(description, "description");
            ArgumentChecker.CheckNull(creationDate, "creationDate");
            ArgumentChecker.CheckNull(lastModifiedDateTime, "lastModifiedDateTime");
            ArgumentChecker.CheckNull(lastModifiedUser, "lastModifiedUser");
            ArgumentChecker.CheckNull(target, "target");
            ArgumentChecker.CheckNull(systemRevision, "systemRevision");
            ArgumentChecker.CheckNull(isCompleted, "isCompleted");
            ArgumentChecker.CheckNull(isLinked, "isLinked");
            this.Id = groupApplicationModuleId;
            this.Name = groupModuleName;
            // The display name is not checked and may be null, unlike the name and description.
            this.DisplayName = displayName;
            this.Category = category;
            this.Description = description;
            this.CreationDate = creationDate;
            this.LastModifiedDateTime = lastModifiedDateTime;
            this.LastModifiedUser = lastModifiedUser;
            this.Target = target;
            this.SystemRevision = systemRevision;
            this.IsCompleted = isCompleted;
            this.IsLinked = isLinked;
            // Source may be null; Parse passes null when the module has no source.
            this.Source = moduleSourceMeta;
        }

        /// <summary>
        /// Gets the identifier.
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        [DataMember]
        public GroupApplicationModuleId Id { get; private set; }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// This element is stored in sources folder of Project(group application module) folder.
        /// "[Group application module name].xml"
        /// </value>
        [DataMember]
        public string Name { get; private set; }

        /// <summary>
        /// Gets the display name.
        /// </summary>
        /// <value>
        /// The display name.
        /// </value>
        [DataMember]
        public string DisplayName { get; private set; }

        /// <summary>
        /// Gets the category.
        /// </summary>
        /// <value>
        /// The category.
        /// </value>
        [DataMember]
        public ModuleCategory Category { get; private set; }

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <value>
        /// The description.
        /// </value>
        [DataMember]
        public string Description { get; private set; }

        /// <summary>
        /// Gets the creation date.
        /// </summary>
        /// <value>
        /// The creation date.
        /// This element is set to GroupApplicationModuleHeader.CreationDate of "[Group application module name].xml"
        /// </value>
        [DataMember]
        public DateTime CreationDate { get; private set; }

        /// <summary>
        /// Gets the last modified date time.
        /// </summary>
        /// <value>
        /// The last modified date time.
        /// </value>
        [DataMember]
        public DateTime LastModifiedDateTime { get; private set; }

        /// <summary>
        /// Gets the last modified user.
        /// </summary>
        /// <value>
        /// The last modified user.
        /// This element is set to GroupApplicationModuleHeader.LastModifiedUser of "[Group application module name].xml"
        /// </value>
        [DataMember]
        public string LastModifiedUser { get; private set; }

        /// <summary>
        /// Gets the target.
        /// </summary>
        /// <value>
        /// The target.
        /// This element is based on the GroupApplicationModuleModuleHeader.Target.SystemType and GroupApplicationModuleModuleHeader.Target.SystemVersion of "[Group application module name].xml"
        /// </value>
        [DataMember]
        public TargetSystemMeta Target { get; private set; }

        /// <summary>
        /// Gets the system revision.
        /// This element is set to GroupApplicationModuleHeader.SystemRevision of "[Group application module name].xml"
        /// </summary>
        [DataMember]
        public string SystemRevision { get; private set; }

        /// <summary>
        /// Gets a value indicating whether this instance is completed.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is completed; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public bool IsCompleted { get; private set; }

        /// <summary>
        /// Gets a value indicating whether this instance is linked.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is linked; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public bool IsLinked { get; private set; }

        /// <summary>
        /// Gets the source.
        /// </summary>
        /// <value>
        /// The sorce.
        /// </value>
        [DataMember]
        public GroupApplicationModuleSourceMeta Source { get; private set; }

        /// <summary>
        /// Parses the specified group application module.
        /// </summary>
        /// <param name="value">The group application module.</param>
        /// <returns>The group application module meta data.</returns>
        public static GroupApplicationModuleMeta Parse(GroupApplicationModule value)
        {
            // The module's Target is read without a check, so a module with a null Target fails
            // here as a null reference.
            ArgumentChecker.CheckNull(value, "value");
            return new GroupApplicationModuleMeta(
                new GroupApplicationModuleId(value.ID),
                value.Name,
                value.DisplayName,
                value.Category,
                value.Description,
                value.CreationDate,
                value.LastModifiedDateTime,
                value.LastModifiedUser,
                new TargetSystemMeta { Version = value.Target.Version, Type = value.Target.Type },
                value.SystemRevision,
                value.IsCompleted,
                value.IsLinked,
                value.Source == null ? null : GroupApplicationModuleSourceMeta.Parse(value.Source));
        }
    }
}
