namespace Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore
{
  using System.Collections.Generic;

  /// <summary>
  /// Immutable IProjectList
  /// </summary>
  public interface IProjectList
  {
    /// <summary>
    /// Get the list of all projects.
    /// </summary>
    /// <returns>Project List</returns>
    IEnumerable<IProjectDefinition> Projects { get; }
  }
}
