/*
 * Pairs a class node set cache with its BrowseContentVersion.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.Cache;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.Package
{
    public interface IClassNodeSetPackage
    {
        IClassNodeSetCache ClassNodeSetCache { get; }
        BrowseContentVersion Version { get; }
    }
}
