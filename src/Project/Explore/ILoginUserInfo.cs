namespace Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore
{
  using System.Collections.Generic;

  /// <summary>
  /// Immutable LoginUserInfo
  /// </summary>
  public interface ILoginUserInfo : IUserInfo
  {
    /// <summary>
    /// Get the list of all roles that are assigned this login user.
    /// </summary>
    /// <returns>Assigned Role List</returns>
    IEnumerable<IRoleInfo> AssignedRoles { get; }

    /// <summary>
    /// Get Function Authorization Information for this login user.
    /// </summary>
    /// <returns>Function Access Right Information</returns>
    IFunctionAccessRight FuncAccessRight { get; }
  }
}
