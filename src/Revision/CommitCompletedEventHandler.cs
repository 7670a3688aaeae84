namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
  /// <summary>
  /// Handler of the CommitCompleted event.
  /// </summary>
  /// <param name="e">Event arguments</param>
  internal delegate void CommitCompletedEventHandler(CommitCompletedEventArgs e);
}
