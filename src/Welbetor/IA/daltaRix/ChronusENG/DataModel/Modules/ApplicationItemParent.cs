using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules
{
    /// <summary>
    /// Item of the application structure that an application module or folder is placed under.
    /// </summary>
    public class ApplicationItemParent
    {
        /// <summary>
        /// Gets or sets the ID of the parent item.
        /// </summary>
        public NodeId Id { get; set; }

        /// <summary>
        /// Gets or sets the kind of the parent item.
        /// </summary>
        public ApplicationType Type { get; set; }
    }
}
