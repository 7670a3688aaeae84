using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    /// <summary>
    /// Browses the system projects of one type and hands out one browser per project.
    /// </summary>
    internal interface ISystemProjectGroupBrowser
    {
        IEnumerable<ISystemProjectInfo> GetProjects();
        IEnumerable<ISystemProjectInfo> GetProjects(out bool isUpdated);

        ISystemProjectBrowser GetProjectBrowser(SystemProjectId id);
        ISystemProjectBrowser GetProjectBrowser(SystemProjectId id, out bool isUpdated);

        bool IsLatest();

        void OnCommitCompleted(CommitCompletedEventArgs e);
    }
}
