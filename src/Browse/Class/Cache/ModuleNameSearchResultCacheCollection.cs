namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.Cache
{
    using global::System.Collections.Generic;
    using global::System.Runtime.Serialization;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

    /// <summary>
    /// Represents a set of caches of module name search result.
    /// </summary>
    [DataContract]
    [KnownType(typeof(ClassFolderInfoCache))]
    [KnownType(typeof(ClassModuleInfoCache))]
    public class ModuleNameSearchResultCacheCollection
    {
        /// <summary>
        /// Gets the folders.
        /// </summary>
        /// <value>
        /// The folders.
        /// </value>
        [DataMember]
        public IEnumerable<IClassFolderInfoCache> Folders { get; private set; }

        /// <summary>
        /// Gets the modules.
        /// </summary>
        /// <value>
        /// The modules.
        /// </value>
        [DataMember]
        public IEnumerable<IClassModuleInfoCache> Modules { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ModuleNameSearchResultCacheCollection"/> class.
        /// </summary>
        /// <param name="folders">The cache of folders.</param>
        /// <param name="modules">The cache of modules.</param>
        public ModuleNameSearchResultCacheCollection(IEnumerable<IClassFolderInfoCache> folders, IEnumerable<IClassModuleInfoCache> modules)
        {
            // Neither argument is checked here, so either sequence may be null and is stored as
            // given; the creator that consumes this collection rejects a null sequence when it
            // builds folders.
            this.Folders = folders;
            // The sequences are kept by reference, not copied, so a lazy sequence is enumerated
            // only when the collection is read or serialized.
            this.Modules = modules;
        }
    }
}
