/*
 * Browses the VP project group: it lists system projects and opens a browser for one project by
 * id. Both getters have an overload that also returns an isUpdated flag.
 */
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    public interface IVPProjectGroupBrowser
    {
        #region メソッド

        IEnumerable<ISystemProjectInfo> GetProjects();
        IEnumerable<ISystemProjectInfo> GetProjects(out bool isUpdated);

        IVPProjectBrowser GetProjectBrowser(SystemProjectId id);
        IVPProjectBrowser GetProjectBrowser(SystemProjectId id, out bool isUpdated);

        bool IsLatest();
        #endregion
    }
}
