namespace Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore
{
  using System.Collections.Generic;
  using System.ServiceModel;
  using Welbetor.IA.daltaRix.ChronusENG.Services.Version;
  using Welbetor.IA.daltaRix.ChronusENG.Services.WCF.KeepAlive;

  /// <summary>
  /// Explore Service
  /// </summary>
  [ServiceContract]
  public interface IProjectExploreService : ISustainableChannel
  {
    /// <summary>
    /// Retrieve information of all projects.
    /// </summary>
    /// <remarks>
    /// Throw an exception when the arguments are null or invalid.
    /// </remarks>
    /// <param name="projectList">Project List</param>
    /// <returns>Retrieve result</returns>
    [ServiceKnownType(typeof(ProjectListCache))]
    [OperationContract]
    ServiceResult GetProjectList(out IProjectListCache projectList);

    /// <summary>
    /// Retrieve information of all roles
    /// </summary>
    /// <remarks>
    /// Throw an exception when the arguments are null or invalid.
    /// </remarks>
    /// <param name="projectId">project id</param>
    /// <param name="roleInfoList">role info list</param>
    /// <returns>Retrieve result</returns>
    [ServiceKnownType(typeof(RoleInfoList))]
    [OperationContract]
    ServiceResult GetRoleInfoList(ProjectId projectId, out IRoleInfoList roleInfoList);

    /// <summary>
    /// Retrieve information of login user
    /// </summary>
    /// <remarks>
    /// Throw an exception when the arguments are null or invalid.
    /// </remarks>
    /// <param name="projectId">project id</param>
    /// <param name="accessLibVersion">access lib version</param>
    /// <param name="loginUserInfo">login user info</param>
    /// <returns>Retrieve result</returns>
    [ServiceKnownType(typeof(LoginUserInfo))]
    [OperationContract]
    ServiceResult GetLoginUserInfo(ProjectId projectId, AccessLibVersion accessLibVersion, out ILoginUserInfo loginUserInfo);
  }
}
