/*
 * Cache-side pairing of module and folder caches that CreateClassNodeSet turns into an
 * IClassNodeSet.
 */
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.Cache
{
    public interface IClassNodeSetCache
    {
        IEnumerable<IClassModuleInfoCache> Modules { get; }
        IEnumerable<IClassFolderInfoCache> Folders { get; }
    }

}
