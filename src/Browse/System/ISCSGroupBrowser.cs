/*
 * Lists SCS stations as IRSStationInfo and opens an ISCSBrowser per station name.
 */
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    public interface ISCSGroupBrowser
    {
        IEnumerable<IRSStationInfo> GetStations();
        ISCSBrowser GetStationBrowser(StationName stationName);
    }
}
