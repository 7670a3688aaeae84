using Welbetor.IA.daltaRix.ChronusENG.Services;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules
{
    /// <summary>
    /// Group application module that an application folder belongs to.
    /// </summary>
    public class GroupApplicationModuleParent
    {
        /// <summary>
        /// Gets or sets the ID of the group application module.
        /// </summary>
        public GroupApplicationModuleId Id { get; set; }
    }
}
