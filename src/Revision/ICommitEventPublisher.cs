namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
  /// <summary>
  /// Interface of CommitEventPublisher.
  /// </summary>
  internal interface ICommitEventPublisher
  {
    /// <summary>
    /// Register for the CommitCompleted event
    /// </summary>
    event CommitCompletedEventHandler OnCommitCompleted;
  }
}
