/*
 * Public view pairing an alarm profile id and revision with a module collection.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation
{
    public interface IAlarmProfileInfo
    {
        AlarmProfileId Id { get; }
        AlarmProfileRevision Revision { get; }
        IModuleCollection Modules { get; }
    }
}
