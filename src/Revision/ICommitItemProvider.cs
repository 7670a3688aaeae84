namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
  using System.Collections.Generic;

  /// <summary>
  /// Interface of Tsf CommitItemProvider
  /// </summary>
  public interface ICommitItemProvider
  {
    /// <summary>
    /// Gets the properties modified directories.
    /// </summary>
    IEnumerable<Rpr> PropertiesModifiedDirectories { get; }

    /// <summary>
    /// Gets the deleting directories.
    /// </summary>
    IEnumerable<Rpr> DeletingDirectories { get; }

    /// <summary>
    /// Gets the adding directories.
    /// </summary>
    IEnumerable<Rpr> AddingDirectories { get; }

    /// <summary>
    /// Gets the deleting files.
    /// </summary>
    IEnumerable<Rpr> DeletingFiles { get; }

    /// <summary>
    /// Gets the edited files.
    /// </summary>
    IEnumerable<EditedEntryInfo> EditedFiles { get; }

    /// <summary>
    /// Gets the adding files.
    /// </summary>
    IEnumerable<Rpr> AddingFiles { get; }

    /// <summary>
    /// Gets the unhandled entries.
    /// </summary>
    IEnumerable<Rpr> UnhandledEntries { get; }

    /// <summary>
    /// Gets the unchanged entries.
    /// </summary>
    IEnumerable<Rpr> UnchangedEntries { get; }

    /// <summary>
    /// Gets the user specified entries.
    /// </summary>
    IEnumerable<Rpr> UserSpecifiedEntries { get; }
  }
}
