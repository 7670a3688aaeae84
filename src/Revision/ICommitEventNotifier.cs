namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
  /// <summary>
  /// Interface of CommitEventNotifier.
  /// </summary>
  internal interface ICommitEventNotifier
  {
    /// <summary>
    /// Shot Notify event as CommitCompleted
    /// </summary>
    /// <param name="changeSetId">Mastered change set id</param>
    /// <param name="distributer"> Distributer </param>
    void NotifyCommitCompleted(ChangeSetId changeSetId, IOrganizedCommitItemSet distributer);
  }
}
