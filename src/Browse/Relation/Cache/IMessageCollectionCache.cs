/*
 * Collects annunciator and operator guide entries in two mutable RelatedSystemProject lists.
 * Entries are registered one at a time with a MessageType, project id and station name.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation.Cache
{
    public interface IMessageCollectionCache
    {
        IList<RelatedSystemProject> Annunciators { get; }
        IList<RelatedSystemProject> OperatorGuides { get; }

        void Register(MessageType msgType, SystemProjectId sysPjtId, StationName stationName);
    }
}
