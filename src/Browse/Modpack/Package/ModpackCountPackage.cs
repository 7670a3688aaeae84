/*
 * Serializable package of modpack counts per status, optionally with a content version. Both
 * constructors store the given dictionary as is, without copying it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Modpack.Package
{
    [DataContract]
    public class ModpackCountPackage : Package.IModpackCountPackage
    {
        [DataMember(Name = "version")]
        private BrowseContentVersion version;

        [DataMember(Name = "status2Count")]
        private IDictionary<ModpackStatus, ModpackCount> status2Count;

        /// <summary>
        /// This constructor leaves version at its default value.
        /// </summary>
        public ModpackCountPackage(IDictionary<ModpackStatus, ModpackCount> counts)
        {
            ModpackCounts = counts;
        }

        public ModpackCountPackage(BrowseContentVersion version, IDictionary<ModpackStatus, ModpackCount> counts)
        {
            Version = version;
            ModpackCounts = counts;
        }
        public BrowseContentVersion Version { get { return version; } private set { version = value; } }
        public IDictionary<ModpackStatus, ModpackCount> ModpackCounts { get { return status2Count; } private set { status2Count = value; } }
    }
}
