/*
 * Collects cached modpacks of one status, keyed by id, together with a count pair of assigned and
 * total. Add and Remove do not touch the counts, so CountModpacks or SetAssignedCount must be
 * called afterwards to bring Count up to date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules.Enums;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Modpack.Cache
{
    [KnownType(typeof(ModpackInfoCache))]
    [DataContract]
    public class ModpackInfoHolderCache : IModpackInfoHolderCache
    {
        [DataMember(Name = "id2Cache")]
        private IDictionary<ModpackId, IModpackInfoCache> id2Cache;

        [DataMember(Name = "count")]
        private ModpackCount count;

        public ModpackInfoHolderCache()
        {
            id2Cache = new Dictionary<ModpackId, IModpackInfoCache>();
            Count = new ModpackCount(0, 0);
        }

        public ModpackCount Count { get { return count; } private set { count = value; } }
        public IEnumerable<IModpackInfoCache> ModpackCaches { get { return id2Cache.Values; } }
        public void Add(IModpackInfoCache cache)
        {
            if (cache == null)
            {
                throw new ArgumentNullException("cache");
            }
            // Adding a cache whose id is already present replaces the earlier entry, so each id
            // appears at most once.
            id2Cache[cache.Id] = cache;
        }
        public void Remove(ModpackId id)
        {
            // Removing an id that is not present does nothing.
            if (id2Cache.ContainsKey(id))
            {
                id2Cache.Remove(id);
            }
        }
        public void SetAssignedCount(int assignedCount)
        {
            // The total is the number of entries at the moment of the call. For example, with
            // three entries and an assigned count of 1, the count becomes (1, 3).
            Count = new ModpackCount(assignedCount, id2Cache.Values.Count());
        }

        public void CountModpacks(string userName)
        {
            int assignedCount = 0;
            foreach (IModpackInfoCache cache in id2Cache.Values)
            {
                if (isAssigned(cache, userName))
                    assignedCount++;
            }
            SetAssignedCount(assignedCount);
        }

        /// <summary>
        /// The name match ignores case. A modpack counts once, even if several of its user details
        /// match.
        /// </summary>
        private bool isAssigned(IModpackInfoCache cache, string userName)
        {
            foreach (Modpack.IUserInfo userInfo in cache.AssignedUsers)
            {

                foreach (UserDetailInfo userinfo2 in userInfo.UserDetails)
                {
                    if (string.Compare(userinfo2.Name, userName, true) == 0)
                    {
                        return true;
                    }
                }
            }
            return false;

        }

        /// <summary>
        /// The constructor always sets Count, so null can arise only when the object is filled
        /// without running the constructor.
        /// </summary>
        public bool HasModpackCount()
        {
            return Count != null;
        }
    }
}
