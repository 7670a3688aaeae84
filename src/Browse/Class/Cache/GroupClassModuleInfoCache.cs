namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.Cache
{
    using global::System.Runtime.Serialization;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

    /// <summary>
    /// Group class module information cache.
    /// </summary>
    [DataContract]
    public class GroupClassModuleInfoCache : ClassFolderInfoCache, IGroupClassModuleInfoCache
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GroupClassModuleInfoCache" /> class.
        /// </summary>
        /// <param name="classFolderInfoCache">Class folder information cache.</param>
        /// <param name="groupModuleMeta">Group class module meta.</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="groupModuleMeta"/> is <c>null</c>.</exception>
        public GroupClassModuleInfoCache(IClassFolderInfoCache classFolderInfoCache, GroupClassModuleMeta groupModuleMeta):
            base(classFolderInfoCache.Meta, classFolderInfoCache.FolderName, classFolderInfoCache.HasChildren)
        {
            // classFolderInfoCache is dereferenced in the base call before this check, so a null
            // there throws NullReferenceException, not ArgumentNullException.
            ArgumentChecker.CheckNull(groupModuleMeta, nameof(groupModuleMeta));

            this.GroupModuleMeta = groupModuleMeta;
        }

        /// <summary>
        /// Gets group class module meta.
        /// </summary>
        [DataMember]
        public GroupClassModuleMeta GroupModuleMeta { get; private set; }
    }
}
