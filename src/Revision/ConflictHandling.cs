namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
  /// <summary>
  /// Conflict Handling
  /// </summary>
  public enum ConflictHandling
  {
    /// <summary>
    /// Working
    /// </summary>
    Working,

    /// <summary>
    /// Repository
    /// </summary>
    Repository
  }
}
