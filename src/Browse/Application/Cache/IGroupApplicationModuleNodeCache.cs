/*
 * A group application cache is a folder cache plus the group module's metadata.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application.Cache
{
    public interface IGroupApplicationModuleNodeCache : IApplicationFolderNodeCache
    {
        GroupApplicationModuleMeta GroupModuleMeta { get; }
    }
}
