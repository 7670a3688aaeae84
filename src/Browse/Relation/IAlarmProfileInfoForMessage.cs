/*
 * Public view pairing an alarm profile id and revision with a message collection.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation
{
    public interface IAlarmProfileInfoForMessage
    {
        AlarmProfileId Id { get; }

        AlarmProfileRevision Revision { get; }

        IMessageCollection Messages { get; }
    }
}
