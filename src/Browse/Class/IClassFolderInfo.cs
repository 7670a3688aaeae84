/*
 * Class folder as returned to callers: the folder cache's data plus its related IClassNodeUrpSet.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class
{
    public interface IClassFolderInfo
    {
        ClassFolderMeta Meta { get; }
        ClassFolderName FolderName { get; }
        bool HasChildren { get; }
        IClassNodeUrpSet RelatedNodeUrpSet { get; }
    }
}
