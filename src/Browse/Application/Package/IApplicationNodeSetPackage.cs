/*
 * Pairs an application node set cache with the BrowseContentVersion it is tagged with.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application.Cache;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application.Package
{
    public interface IApplicationNodeSetPackage
    {
        IApplicationNodeSetCache ApplicationNodeSetCache { get; }
        BrowseContentVersion Version { get; }
    }

}
