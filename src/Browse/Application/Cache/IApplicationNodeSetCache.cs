/*
 * Cache-side form of IApplicationNodeSet, grouping the module, folder and group application caches
 * that become one node set.
 */
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application.Cache
{
    public interface IApplicationNodeSetCache
    {
        IEnumerable<IApplicationModuleNodeCache> ApplicationModuleNodes { get; }
        IEnumerable<IApplicationFolderNodeCache> ApplicationFolderNodes { get; }
        IEnumerable<IGroupApplicationModuleNodeCache> GroupApplicationNodes { get; }
    }

}
