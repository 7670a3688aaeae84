/*
 * Cached form of an application folder node; FullName and HasChildren are settable, Meta is not.
 */
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application.Cache
{
    public interface IApplicationFolderNodeCache
    {
        ApplicationFolderName FullName { get; set; }
        bool HasChildren { get; set; }
        ApplicationFolderMeta Meta { get; }
    }

}
