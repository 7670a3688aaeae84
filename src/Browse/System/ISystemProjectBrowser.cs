namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    /// <summary>
    /// Browses one system project and tells whether its display is current.
    /// </summary>
    public interface ISystemProjectBrowser
    {
        SystemProjectId SystemProjectId { get; }

        bool IsLatest();

        void OnCommitCompleted(ChangeSetId changeSetId);
    }
}
