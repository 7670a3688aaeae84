/*
 * Public drawing module binding view: project id, station, drawing module and the IsBounden flag.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation
{
    public interface IBindingInfo
    {
        SystemProjectId VPProjectId { get; }
        StationName StationName { get; }
        DrawingModule DrawingModule { get; }
        bool IsBounden { get; }
    }
}
