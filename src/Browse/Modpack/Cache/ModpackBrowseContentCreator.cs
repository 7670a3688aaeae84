/*
 * Converts cached modpack data, grouped by status, into holder and info objects. Each status's
 * holder cache becomes a holder with its assigned and total counts and one info per cached
 * modpack. Each info gets a URP set, built by the injected helper from the modpack id, with every
 * cached attachment file name added to it.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Modpack.Cache
{
    class ModpackBrowseContentCreator : IModpackBrowseContentCreator
    {
        private IModpackUrpHelper urpHelper;
        public ModpackBrowseContentCreator(IModpackUrpHelper urpHelper)
        {
            this.urpHelper = urpHelper;
        }

        /// <summary>
        /// The result is a new dictionary with the same status keys as the input, so an empty input
        /// gives an empty result.
        /// </summary>
        public IDictionary<ModpackStatus, IModpackInfoHolder> Create(IDictionary<ModpackStatus, IModpackInfoHolderCache> caches)
        {
            Dictionary<ModpackStatus, IModpackInfoHolder> status2InfoHolder = new Dictionary<ModpackStatus, IModpackInfoHolder>();
            foreach (ModpackStatus status in caches.Keys)
            {
                IModpackInfoHolderCache cache = caches[status];
                status2InfoHolder[status] = ConvertModpackInfoHolderCache(cache);
            }
            return status2InfoHolder;
        }

        private IModpackInfoHolder ConvertModpackInfoHolderCache(IModpackInfoHolderCache holderCache)
        {
            List<IModpackInfo> infoCacheList = new List<IModpackInfo>();
            foreach (IModpackInfoCache infoCache in holderCache.ModpackCaches)
            {
                infoCacheList.Add(ConvertModpackInfoCache(infoCache));
            }
            // The counts are copied from the cache's stored Count, not taken from the list length,
            // so they are only as current as the last count refresh on that cache.
            return new ModpackInfoHolder(holderCache.Count.AssignedCount, holderCache.Count.TotalCount, infoCacheList);
        }

        private IModpackInfo ConvertModpackInfoCache(IModpackInfoCache infoCache)
        {
            // The helper is called once per modpack, and attachments are added in the order the
            // cache enumerates them.
            IModpackUrpSet urp = urpHelper.CreateModpackUrpSet(infoCache.Id);

            foreach (string changedFile in infoCache.AttachmentFileNames)
            {
                urp.AddAttachment(changedFile);
            }
            return new ModpackInfo(infoCache, urp);
        }
    }
}
