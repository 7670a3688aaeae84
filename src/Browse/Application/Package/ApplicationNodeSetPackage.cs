using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application.Cache;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application.Package
{
    /// <summary>
    /// Represents the package of the application browser data at a specific time that can be serialized.
    /// </summary>
    [KnownType(typeof(ApplicationNodeSetCache))]
    [DataContract]
    public class ApplicationNodeSetPackage : IApplicationNodeSetPackage
    {
        /// <summary>
        /// Gets the application node set cache that contains the application browser data.
        /// </summary>
        [DataMember]
        public IApplicationNodeSetCache ApplicationNodeSetCache { get; private set; }

        /// <summary>
        /// Gets the version of this package.
        /// </summary>
        [DataMember]
        public BrowseContentVersion Version { get; private set; }

        /// <summary>
        /// Initializes a new instance of the ApplicationNodeSetPackage class.
        /// </summary>
        /// <param name="applicationNodeSetCache">The application node set cache that contaoins the application browser data at the specific time.</param>
        /// <param name="version">The version of the browser data.</param>
        public ApplicationNodeSetPackage(IApplicationNodeSetCache applicationNodeSetCache, BrowseContentVersion version)
        {
            // Neither argument is null-checked, so a package can hold a null cache or a null
            // version.
            this.ApplicationNodeSetCache = applicationNodeSetCache;
            this.Version = version;
        }
    }
}
