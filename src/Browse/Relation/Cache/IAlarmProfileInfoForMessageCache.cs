/*
 * Cached alarm profile id and revision, plus an assignable message collection cache; the message
 * counterpart of IAlarmProfileInfoCache.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation.Cache
{
    public interface IAlarmProfileInfoForMessageCache
    {
        AlarmProfileId Id { get; }

        AlarmProfileRevision Revision { get; }

        MessageCollectionCache MessageCollection { get; set; }
    }
}
