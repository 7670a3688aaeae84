using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules
{
    /// <summary>
    /// Target system a module is made for.
    /// </summary>
    public class TargetSystem
    {
        /// <summary>
        /// Gets or sets the kind of the target system.
        /// </summary>
        public ProjectType Type { get; set; }

        /// <summary>
        /// Gets or sets the version of the target system.
        /// </summary>
        public string Version { get; set; }
    }
}
