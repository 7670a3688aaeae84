using Welbetor.IA.daltaRix.ChronusENG.Services;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules
{
    /// <summary>
    /// Class module that a class module shortcut points to.
    /// </summary>
    public class ClassModuleShortcutSource
    {
        /// <summary>
        /// Gets or sets the ID of the class module.
        /// </summary>
        public ClassModuleId Id { get; set; }
    }
}
