using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules
{
    /// <summary>
    /// Users assigned to a modpack in one role.
    /// </summary>
    public class UserInfo
    {
        /// <summary>
        /// Gets or sets the role name.
        /// </summary>
        public string RoleName { get; set; }

        /// <summary>
        /// Gets or sets the users.
        /// </summary>
        public IEnumerable<UserDetail> UserDetails { get; set; }
    }
}
