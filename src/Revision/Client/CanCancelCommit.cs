namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Client
{
    /// <summary>
    /// Whether a commit running on this thread may still be cancelled.
    /// </summary>
    internal enum CanCancelCommit
    {
        Yes,
        No,
    }
}
