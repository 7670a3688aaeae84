namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.Package
{
    using global::System.Collections.Generic;
    using global::System.Runtime.Serialization;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.Cache;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

    /// <summary>
    /// Class module info package.
    /// </summary>
    [DataContract]
    [KnownType(typeof(ClassModuleInfoCache))]
    public class ClassModuleInfoPackage : IClassModuleInfoPackage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ClassModuleInfoPackage" /> class.
        /// </summary>
        /// <param name="classModuleInfoCaches">Class module information caches.</param>
        /// <param name="version">Browse content version.</param>
        public ClassModuleInfoPackage(IEnumerable<IClassModuleInfoCache> classModuleInfoCaches, BrowseContentVersion version)
        {
            // Unlike the sibling packages, neither argument is checked, so null caches or a null
            // version are accepted and sent as null members.
            this.ClassModuleInfoCaches = classModuleInfoCaches;
            this.Version = version;
        }

        /// <summary>
        /// Gets class module information caches.
        /// </summary>
        [DataMember]
        public IEnumerable<IClassModuleInfoCache> ClassModuleInfoCaches { get; private set; }

        /// <summary>
        /// Gets browse content version.
        /// </summary>
        [DataMember]
        public BrowseContentVersion Version { get; private set; }
    }
}
