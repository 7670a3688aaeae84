/*
 * Serializable wrapper around holder caches per status. The KnownType attribute lets the
 * serializer handle ModpackInfoHolderCache instances held behind the interface type.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Modpack.Cache;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Modpack.Package
{
    [KnownType(typeof(ModpackInfoHolderCache))]
    [DataContract]
    public class ModpackInfoHoldersPackage : IModpackInfoHoldersPackage
    {
        [DataMember(Name = "status2HolderCache")]
        private IDictionary<ModpackStatus, IModpackInfoHolderCache> status2HolderCache;
        public ModpackInfoHoldersPackage(IDictionary<ModpackStatus, IModpackInfoHolderCache> modpackInfoHolderCaches)
        {
            // The dictionary is stored as passed, not copied.
            ModpackInfoHolderCaches = modpackInfoHolderCaches;

        }
        public IDictionary<ModpackStatus, IModpackInfoHolderCache> ModpackInfoHolderCaches { get { return status2HolderCache; } private set { status2HolderCache = value; } }
    }
}
