/*
 * Lists system projects and opens project browsers by id. The overloads with an out bool must also
 * set isUpdated, and IsLatest returns a bool for the whole group.
 */
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    public interface IRSProjectGroupBrowser
    {
        IEnumerable<IRSSystemProjectInfo> GetProjects();
        IEnumerable<IRSSystemProjectInfo> GetProjects(out bool isUpdated);
        IRSProjectBrowser GetProjectBrowser(SystemProjectId id);
        IRSProjectBrowser GetProjectBrowser(SystemProjectId id, out bool isUpdated);
        bool IsLatest();
    }
}
