/*
 * Groups UserDetailInfo entries under one role name for a modpack's assigned users.
 */
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Modpack
{
    public interface IUserInfo
    {
        string RoleName { get; }
        IEnumerable<UserDetailInfo> UserDetails { get; }
    }
}
