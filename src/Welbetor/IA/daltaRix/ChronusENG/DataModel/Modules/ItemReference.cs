using System;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules
{
    /// <summary>
    /// Reference to another item (a module or a folder) by its GUID.
    /// </summary>
    public class ItemReference
    {
        /// <summary>
        /// Gets or sets the GUID of the item referred to.
        /// </summary>
        public Guid ID { get; set; }
    }
}
