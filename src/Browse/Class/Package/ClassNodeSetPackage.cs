namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.Package
{
    using global::System.Runtime.Serialization;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.Cache;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

    /// <summary>
    /// Class node set package.
    /// </summary>
    [DataContract]
    [KnownType(typeof(ClassNodeSetCache))]
    public class ClassNodeSetPackage : IClassNodeSetPackage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ClassNodeSetPackage" /> class.
        /// </summary>
        /// <param name="classNodeSetCache">Class node set cache.</param>
        /// <param name="version">Browse content version.</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="classNodeSetCache"/> is <c>null</c>, or
        /// <paramref name="version"/> is <c>null</c>.</exception>
        public ClassNodeSetPackage(IClassNodeSetCache classNodeSetCache, BrowseContentVersion version)
        {
            // Both arguments are checked before any assignment, so a rejected call leaves no
            // half-built package.
            ArgumentChecker.CheckNull(classNodeSetCache, nameof(classNodeSetCache));
            ArgumentChecker.CheckNull(version, nameof(version));

            // The cache is held by reference, not copied; the KnownType on the class lets the
            // concrete ClassNodeSetCache be serialized behind the interface member.
            this.ClassNodeSetCache = classNodeSetCache;
            this.Version = version;
        }

        /// <summary>
        /// Gets class node set cache.
        /// </summary>
        [DataMember]
        public IClassNodeSetCache ClassNodeSetCache { get; private set; }

        /// <summary>
        /// Gets browse content version.
        /// </summary>
        [DataMember]
        public BrowseContentVersion Version { get; private set; }
    }
}
