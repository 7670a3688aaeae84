using System;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules
{
    /// <summary>
    /// One application module allocated to a group of a group application module.
    /// </summary>
    public class ModuleAllocationDetail
    {
        /// <summary>
        /// Gets or sets the GUID of the application module.
        /// </summary>
        public Guid ID { get; set; }

        /// <summary>
        /// Gets or sets the group number.
        /// </summary>
        public string GroupNumber { get; set; }

        /// <summary>
        /// Gets or sets the group description.
        /// </summary>
        public string GroupDescription { get; set; }
    }
}
