namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
  using Welbetor.IA.daltaRix.ChronusENG.Services.Browse;

  /// <summary>
  /// Organized lock item set
  /// </summary>
  public interface IOrganizedLockItemSet
  {
    /// <summary>
    /// Gets IChangedFileSetGroup
    /// </summary>
    IChangedFileSetGroup Browse { get; }
  }
}
