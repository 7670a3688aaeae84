namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application
{
    using global::System;
    using global::System.Runtime.Serialization;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

    /// <summary>
    /// Represents a location of the sources of group application module.
    /// </summary>
    [DataContract]
    public class GroupApplicationModuleSourceMeta
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GroupApplicationModuleSourceMeta" /> class.
        /// </summary>
        /// <param name="id">The group class module id.</param>
        /// <param name="version">The version.</param>
        /// <param name="globalVersion">The global version.</param>
        public GroupApplicationModuleSourceMeta(GroupClassModuleId id, ModuleVersionMeta version, GlobalModuleVersionMeta globalVersion)
        {
            // GlobalVersion may be null, while the id and version may not.
            ArgumentChecker.CheckNull(id, "id");
            ArgumentChecker.CheckNull(version, "version");
            this.Id = id;
            this.Version = version;
            this.GlobalVersion = globalVersion;
        }

        /// <summary>
        /// Gets the identifier.
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        [DataMember]
        public GroupClassModuleId Id { get; private set; }

        /// <summary>
        /// Gets the version.
        /// </summary>
        /// <value>
        /// The version.
        /// </value>
        [DataMember]
        public ModuleVersionMeta Version { get; private set; }

        /// <summary>
        /// Gets the global version.
        /// </summary>
        /// <value>
        /// The global version.
        /// </value>
        [DataMember]
        public GlobalModuleVersionMeta GlobalVersion { get; private set; }

        /// <summary>
        /// Parses the specified group application module source.
        /// </summary>
        /// <param name="value">The group application module source.</param>
        /// <returns>The group application module source meta.</returns>
        public static GroupApplicationModuleSourceMeta Parse(DataModel.Modules.GroupApplicationModuleSource value)
        {
            ArgumentChecker.CheckNull(value, "value");
            return new GroupApplicationModuleSourceMeta(
                value.Id,
                new ModuleVersionMeta { Major = value.Version.Major, Minor = value.Version.Minor },
                value.GlobalVersion == null ? null : new GlobalModuleVersionMeta { Major = value.GlobalVersion.Major, Minor = value.GlobalVersion.Minor, Comment = value.GlobalVersion.Comment });
        }
    }
}
