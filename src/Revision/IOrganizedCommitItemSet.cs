namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
  using Welbetor.IA.daltaRix.ChronusENG.Services.Browse;
  using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

  /// <summary>
  /// Organized Commit　item set
  /// </summary>
  /// <seealso cref="IOrganizedCommitItemSet" />
  public interface IOrganizedCommitItemSet
  {
    /// <summary>
    /// Gets IChangedFileSetGroup
    /// </summary>
    IChangedFileSetGroup Browse { get; }

    /// <summary>
    /// Gets IEngineeredChangeSet
    /// </summary>
    IEngineeredChangeSet Engineered { get; }
  }
}
