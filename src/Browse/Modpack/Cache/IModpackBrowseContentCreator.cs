/*
 * Internal contract that turns status-keyed modpack holder caches into status-keyed public holder
 * views; both dictionaries use ModpackStatus keys.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Modpack.Cache
{
    interface IModpackBrowseContentCreator
    {
        IDictionary<ModpackStatus, IModpackInfoHolder> Create(IDictionary<ModpackStatus, IModpackInfoHolderCache> caches);
    }
}
