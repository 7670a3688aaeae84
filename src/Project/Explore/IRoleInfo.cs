namespace Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore
{
  /// <summary>
  /// IRoleInfo
  /// </summary>
  public interface IRoleInfo
  {
    /// <summary>
    /// Get role name
    /// </summary>
    /// <returns>role name</returns>
    string Name { get; }

    /// <summary>
    /// Role description
    /// </summary>
    /// <returns>role description</returns>
    string Description { get; }

    /// <summary>
    /// is role user defined
    /// </summary>
    /// <returns>True if user defined</returns>
    bool IsUserDefined { get; }
  }
}
