using Welbetor.IA.daltaRix.ChronusENG.Services;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules
{
    /// <summary>
    /// Class module an application module was made from, and its versions then.
    /// </summary>
    public class ApplicationModuleSource
    {
        /// <summary>
        /// Gets or sets the ID of the class module.
        /// </summary>
        public ClassModuleId Id { get; set; }

        /// <summary>
        /// Gets or sets the class module version, or null.
        /// </summary>
        public ModuleVersion Version { get; set; }

        /// <summary>
        /// Gets or sets the global module version, or null.
        /// </summary>
        public GlobalModuleVersion GlobalVersion { get; set; }
    }
}
