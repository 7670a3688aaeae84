/*
 * Pairs a SyncInfo with difference entries keyed by string, carried together as one value.
 */
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.FileSync
{
    public class SyncAndIndexConfiguration
    {
        public SyncInfo syncinfo { get; set; }

        public Dictionary<string, DifferenceInfo> dicDifferenceInfo { get; set; }
    }
}
