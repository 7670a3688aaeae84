/*
 * Cached form of IBindingInfo with identical members: project id, station, drawing module and
 * IsBounden flag.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation.Cache
{
    public interface IBindingInfoCache
    {
        SystemProjectId VPProjectId { get; }
        StationName StationName { get; }
        DrawingModule DrawingModule { get; }
        bool IsBounden { get; }
    }
}
