namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
  /// <summary>
  /// Interface of Changed Entry file set
  /// </summary>
  public interface IChangedFileSet
  {
    /// <summary>
    /// Registers the specified changed file.
    /// </summary>
    /// <param name="changedFile">The changed file.</param>
    void Register(RepositoryEntryInfo changedFile);
  }
}
