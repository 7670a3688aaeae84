/*
 * A group class cache is a class folder cache plus group module metadata.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.Cache
{
    public interface IGroupClassModuleInfoCache : IClassFolderInfoCache
    {
        GroupClassModuleMeta GroupModuleMeta { get; }
    }
}
