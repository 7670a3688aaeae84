/*
 * Browses one HIS station, named by StationName, returning its graphics and trends.
 */
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    public interface IHISBrowser
    {
        StationName StationName { get; }
        IEnumerable<IHISGraphicInfo> GetGraphics();
        IEnumerable<IHISTrendInfo> GetTrends();
    }
}
