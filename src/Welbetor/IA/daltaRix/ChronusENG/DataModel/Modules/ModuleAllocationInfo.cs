using System;
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules
{
    /// <summary>
    /// Allocation of application modules to the groups of a group application module.
    /// </summary>
    public class ModuleAllocationInfo
    {
        /// <summary>
        /// Gets or sets the GUID of the group application module.
        /// </summary>
        public Guid GroupModuleId { get; set; }

        /// <summary>
        /// Gets or sets the allocated modules.
        /// </summary>
        public IEnumerable<ModuleAllocationDetail> ModuleAllocationDetails { get; set; }
    }
}
