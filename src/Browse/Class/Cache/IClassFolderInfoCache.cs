/*
 * Cached form of a class folder: metadata, child flag and name.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.Cache
{
    public interface IClassFolderInfoCache
    {
        ClassFolderMeta Meta { get; }
        bool HasChildren { get; }
        ClassFolderName FolderName { get; }
    }

}
