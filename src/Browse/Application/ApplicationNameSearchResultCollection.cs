using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application
{
    /// <summary>
    /// Represents the collection of an application name search result.
    /// </summary>
    public class ApplicationNameSearchResultCollection
    {
        /// <summary>
        /// Gets the application folder list of an application name search result.
        /// </summary>
        public IList<IApplicationFolderNode> Folders { get; private set; }

        /// <summary>
        /// Gets the application module list of an application name search result.
        /// </summary>
        public IList<IApplicationModuleNode> Modules { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationNameSearchResultCollection"/> class.
        /// </summary>
        public ApplicationNameSearchResultCollection()
        {
            // Both lists start empty, never null, so an empty search result can be enumerated
            // without checks.
            Folders = new List<IApplicationFolderNode>();
            Modules = new List<IApplicationModuleNode>();
        }
    }
}
