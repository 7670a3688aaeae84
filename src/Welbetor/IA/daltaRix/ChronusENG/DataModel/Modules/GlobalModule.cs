using Welbetor.IA.daltaRix.ChronusENG.Services;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules
{
    /// <summary>
    /// Global module settings of a class module.
    /// </summary>
    public class GlobalModule
    {
        /// <summary>
        /// Gets or sets the ID of the global module.
        /// </summary>
        public GlobalModuleId Id { get; set; }

        /// <summary>
        /// Gets or sets a value showing whether the global module is secured.
        /// </summary>
        public bool Secured { get; set; }

        /// <summary>
        /// Gets or sets the comment.
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// Gets or sets the version.
        /// </summary>
        public GlobalModuleVersion Version { get; set; }
    }
}
