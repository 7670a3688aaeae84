using System;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules
{
    /// <summary>
    /// Item of the class structure that a class module or folder is placed under.
    /// </summary>
    public class ClassItemParent
    {
        /// <summary>
        /// Gets or sets the GUID of the parent item.
        /// </summary>
        public Guid ID { get; set; }

        /// <summary>
        /// Gets or sets the kind of the parent item.
        /// </summary>
        public ClassType Type { get; set; }
    }
}
