namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
  /// <summary>
  /// Commit progress step kind
  /// </summary>
  internal enum CommitProgressStepKind
  {
    /// <summary>
    /// Initial
    /// </summary>
    Initial,

    /// <summary>
    /// Committing
    /// </summary>
    Committing,

    /// <summary>
    /// Committed
    /// </summary>
    Committed
  }
}
