using Welbetor.IA.daltaRix.ChronusENG.Services;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules
{
    /// <summary>
    /// Group class module that a class module or folder belongs to.
    /// </summary>
    public class GroupClassModuleParent
    {
        /// <summary>
        /// Gets or sets the ID of the group class module.
        /// </summary>
        public GroupClassModuleId Id { get; set; }
    }
}
