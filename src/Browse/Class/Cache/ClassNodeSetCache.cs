namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.Cache
{
    using global::System.Collections.Generic;
    using global::System.Runtime.Serialization;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Collection;

    /// <summary>
    /// Class node set cache.
    /// </summary>
    [DataContract]
    public class ClassNodeSetCache : IClassNodeSetCache
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ClassNodeSetCache" /> class.
        /// </summary>
        /// <param name="modules">Class module info caches.</param>
        /// <param name="folders">Class folder info caches.</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="modules"/> is <c>null</c>, or
        /// <paramref name="folders"/> is <c>null</c>.</exception>
        public ClassNodeSetCache(IEnumerable<IClassModuleInfoCache> modules, IEnumerable<IClassFolderInfoCache> folders)
        {
            // Both sequences are required but may be empty; they are stored by reference.
            ArgumentChecker.CheckNull(modules, nameof(modules));
            ArgumentChecker.CheckNull(folders, nameof(folders));

            this.Modules = modules;
            this.Folders = folders;
        }

        /// <summary>
        /// Gets class module info caches.
        /// </summary>
        [DataMember]
        public IEnumerable<IClassModuleInfoCache> Modules { get; private set; }

        /// <summary>
        /// Gets class folder info caches.
        /// </summary>
        [DataMember]
        public IEnumerable<IClassFolderInfoCache> Folders { get; private set; }
    }
}
