/*
 * Cached alarm profile id and revision, with a module collection cache that callers may assign.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation.Cache
{
    public interface IAlarmProfileInfoCache
    {
        AlarmProfileId Id { get; }
        AlarmProfileRevision Revision { get; }
        ModuleCollectionCache ModuleCollection { get; set; }
    }
}
