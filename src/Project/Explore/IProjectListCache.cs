namespace Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore
{
  using System.Collections.Generic;

  /// <summary>
  /// Immutable project list
  /// </summary>
  public interface IProjectListCache
  {
    /// <summary>
    /// Get the list of all projects.
    /// </summary>
    /// <returns>Project List</returns>
    IEnumerable<IProjectDefinitionCache> Projects { get; }

    /// <summary>
    /// Get file format version.
    /// </summary>
    /// <returns>File Format Version</returns>
    uint FileFormatVersion { get; }
  }
}
