/*
 * Caches one holder's modpacks and their count. Entries are added whole or removed by ModpackId.
 * Counts come from SetAssignedCount or from CountModpacks for a user name.
 */
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Modpack.Cache
{
    public interface IModpackInfoHolderCache
    {
        ModpackCount Count { get; }
        IEnumerable<IModpackInfoCache> ModpackCaches { get; }

        void Add(IModpackInfoCache cache);
        void Remove(ModpackId id);
        void SetAssignedCount(int assignedCount);
        void CountModpacks(string userName);
        bool HasModpackCount();
    }
}
