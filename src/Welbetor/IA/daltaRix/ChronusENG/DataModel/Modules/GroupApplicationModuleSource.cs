using Welbetor.IA.daltaRix.ChronusENG.Services;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules
{
    /// <summary>
    /// Group class module a group application module was made from, and its versions then.
    /// </summary>
    public class GroupApplicationModuleSource
    {
        /// <summary>
        /// Gets or sets the ID of the group class module.
        /// </summary>
        public GroupClassModuleId Id { get; set; }

        /// <summary>
        /// Gets or sets the group class module version.
        /// </summary>
        public ModuleVersion Version { get; set; }

        /// <summary>
        /// Gets or sets the global module version, or null.
        /// </summary>
        public GlobalModuleVersion GlobalVersion { get; set; }
    }
}
