namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application
{
    using global::System.Collections.Generic;
    using global::System.Runtime.Serialization;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

    /// <summary>
    /// Represents a search result of the tag name.
    /// </summary>
    [DataContract]
    internal class TagNameSearchResult : ITagNameSearchResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TagNameSearchResult"/> class.
        /// </summary>
        /// <param name="modules">The modules.</param>
        public TagNameSearchResult(IEnumerable<IApplicationModuleNode> modules)
        {
            // The sequence is stored by reference, not copied. The property has no DataMember, so
            // it is not included when this type is serialized.
            ArgumentChecker.CheckNull(modules, "modules");
            this.Modules = modules;
        }

        /// <summary>
        /// Gets the modules.
        /// </summary>
        /// <value>
        /// The modules.
        /// </value>
        public IEnumerable<IApplicationModuleNode> Modules { get; private set; }
    }
}
