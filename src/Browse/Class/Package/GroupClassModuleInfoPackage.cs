namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.Package
{
    using global::System.Collections.Generic;
    using global::System.Runtime.Serialization;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.Cache;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

    /// <summary>
    /// Group class module information package.
    /// </summary>
    [DataContract]
    public class GroupClassModuleInfoPackage : IGroupClassModuleInfoPackage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GroupClassModuleInfoPackage" /> class.
        /// </summary>
        /// <param name="groupClassModuleInfoCaches">Group class module information caches.</param>
        /// <param name="version">Browse content version.</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="groupClassModuleInfoCaches"/> is
        /// <c>null</c>, or <paramref name="version"/> is <c>null</c>.</exception>
        public GroupClassModuleInfoPackage(IEnumerable<IGroupClassModuleInfoCache> groupClassModuleInfoCaches, BrowseContentVersion version)
        {
            // The sequence is stored as given and is enumerated only when serialized, so a lazy
            // query runs then, not here.
            ArgumentChecker.CheckNull(groupClassModuleInfoCaches, nameof(groupClassModuleInfoCaches));
            ArgumentChecker.CheckNull(version, nameof(version));

            // No KnownType is declared on this contract, so the concrete cache type must be made
            // known to the serializer elsewhere.
            this.GroupClassModuleInfoCaches = groupClassModuleInfoCaches;
            this.Version = version;
        }

        /// <summary>
        /// Gets group class module information caches.
        /// </summary>
        [DataMember]
        public IEnumerable<IGroupClassModuleInfoCache> GroupClassModuleInfoCaches { get; private set; }

        /// <summary>
        /// Gets browse content version.
        /// </summary>
        [DataMember]
        public BrowseContentVersion Version { get; private set; }
    }
}
