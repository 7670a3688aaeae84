/*
 * Public update info for one IO parameter profile, as returned by
 * GetSafetyIOParameterProfileUpdateInfo. Obsolete IO signals are grouped by Urp as read-only
 * sequences. IsStation is a flag that the cached form lacks.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation
{
    public interface IIOParameterProfileUpdateInfo
    {
        IOParameterProfileId Id { get; }
        IOParameterProfileModifiedToken LastModifiedToken { get; }
        SystemProjectName ProjectName { get; }
        StationName StationName { get; }

        string IOListName { get; }
        IDictionary<Urp, IEnumerable<IOSignalId>> ObsoleteIOSignals { get; }
        bool IsStation { get; }
    }
}
