namespace Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore
{
  using System.Collections.Generic;

  /// <summary>
  /// IRoleInfoList
  /// </summary>
  public interface IRoleInfoList
  {
    /// <summary>
    /// All roles
    /// </summary>
    IEnumerable<IRoleInfo> Roles { get; }

    /// <summary>
    /// Look up user list
    /// </summary>
    /// <param name="roleInfo">role info</param>
    /// <returns>user list</returns>
    IEnumerable<IUserInfo> LookupUserList(IRoleInfo roleInfo);
  }
}
