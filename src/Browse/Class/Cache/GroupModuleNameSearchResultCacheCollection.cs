namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.Cache
{
    using global::System.Collections.Generic;
    using global::System.Runtime.Serialization;

    /// <summary>
    /// Group module name search result caching data.
    /// </summary>
    [DataContract]
    [KnownType(typeof(ClassModuleInfoCache))]
    [KnownType(typeof(ClassFolderInfoCache))]
    [KnownType(typeof(GroupClassModuleInfoCache))]
    public class GroupModuleNameSearchResultCacheCollection
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GroupModuleNameSearchResultCacheCollection" /> class.
        /// </summary>
        /// <param name="folders">Class folder info caches.</param>
        /// <param name="modules">Class module info caches.</param>
        /// <param name="groupModules">Group class module info caches.</param>
        public GroupModuleNameSearchResultCacheCollection(
            IEnumerable<IClassFolderInfoCache> folders,
            IEnumerable<IClassModuleInfoCache> modules,
            IEnumerable<IGroupClassModuleInfoCache> groupModules)
        {
            // No null checks: any of the three sequences may be null and is serialized as such.
            this.Folders = folders;
            this.Modules = modules;
            this.GroupModules = groupModules;
        }

        /// <summary>
        /// Gets class folder info caches.
        /// </summary>
        [DataMember]
        public IEnumerable<IClassFolderInfoCache> Folders { get; private set; }

        /// <summary>
        /// Gets class module info caches.
        /// </summary>
        [DataMember]
        public IEnumerable<IClassModuleInfoCache> Modules { get; private set; }

        /// <summary>
        /// Gets group class module info caches.
        /// </summary>
        [DataMember]
        public IEnumerable<IGroupClassModuleInfoCache> GroupModules { get; private set; }
    }
}
