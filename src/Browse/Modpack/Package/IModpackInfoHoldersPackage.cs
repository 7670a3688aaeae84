/*
 * Packages holder caches keyed by status, the input shape that IModpackBrowseContentCreator.Create
 * accepts to build public holder views.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Modpack.Cache;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Modpack.Package
{
    public interface IModpackInfoHoldersPackage
    {
        IDictionary<ModpackStatus, IModpackInfoHolderCache> ModpackInfoHolderCaches { get; } 
    }
}
