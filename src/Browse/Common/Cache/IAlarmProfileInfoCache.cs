/*
 * Cached alarm profile, holding only its name.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Common.Cache
{
    public interface IAlarmProfileInfoCache
    {
        string AlarmProfileName { get; }
    }
}
