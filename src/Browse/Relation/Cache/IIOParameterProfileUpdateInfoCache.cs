/*
 * Cached update info for one IO parameter profile, holding its id, last modified token, project,
 * station and IO list name. Obsolete IO signals are grouped by Rpr in mutable lists. The public
 * form keys them by Urp as sequences instead, and adds IsStation.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation.Cache
{
    public interface IIOParameterProfileUpdateInfoCache
    {
        IOParameterProfileId Id { get; }
        IOParameterProfileModifiedToken LastModifiedToken { get; }
        SystemProjectName ProjectName { get; }
        StationName StationName { get; }

        string IOListName { get; }
        IDictionary<Rpr, List<IOSignalId>> ObsoleteIOSignals { get; }
    }
}
