/*
 * Browses one system project; the caller chooses the station group type through
 * GetStationGroup<T>.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    public interface IRSProjectBrowser
    {
        SystemProjectId SystemProjectId { get; }
        T GetStationGroup<T>() where T : class;
        bool IsLatest();
    }
}
