using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    /// <summary>
    /// Defines the path and the properties retained by it.
    /// </summary>
    public class PathProperties
    {
        /// <summary>
        /// Gets a path.
        /// </summary>
        public Rpr Path { get; private set; }
        
        /// <summary>
        /// Gets the properties.
        /// </summary>
        public IDictionary<string, string> Properties { get; private set; }

        /// <summary>
        /// Instantiates a new instance of the PathProperties class.
        /// </summary>
        /// <param name="path">Path.</param>
        /// <param name="properties">Properties.</param>
        public PathProperties(Rpr path, IDictionary<string, string> properties)
        {
            // Neither argument is checked and the dictionary is stored as passed, so null is
            // possible and later changes through the caller's reference show up here.
            this.Path = path;
            this.Properties = properties;
        }
    }
}
