/*
 * Public entry point for browsing modpacks. It returns either full holders or only counts, both
 * keyed by status and filtered by a status and an assignment filter. It also issues new modpack
 * ids.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Modpack
{
    public  interface IModpackBrowseService
    {
        IDictionary<ModpackStatus, IModpackInfoHolder> GetModpacks(ModpackStatus status, FilteredByAssignment filteredByAssignment);
        IDictionary<ModpackStatus, ModpackCount> GetModpackCount(ModpackStatus status, FilteredByAssignment filteredByAssignment);
        ModpackId GenerateModpackId();
    }    
}
