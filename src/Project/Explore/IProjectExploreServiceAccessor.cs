namespace Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore
{
  /// <summary>
  /// This class should throw exception
  /// when parameter is null or wrong.
  /// </summary>
  public interface IProjectExploreServiceAccessor
  {
    /// <summary>
    /// Get the list of all projects.
    /// </summary>
    /// <returns>Project List</returns>
    IProjectList GetProjectList();

    /// <summary>
    /// Get the list of all roles.
    /// </summary>
    /// <param name="projectId">project id</param>
    /// <returns>Role List</returns>
    IRoleInfoList GetRoleInfoList(ProjectId projectId);

    /// <summary>
    /// Get login user information.
    /// </summary>
    /// <returns>Login User Info</returns>
    ILoginUserInfo GetLoginUserInfo(ProjectId projectId);
  }
}
