/*
 * Lists FCS stations and opens an IFCSBrowser for a given station name.
 */
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    public interface IFCSGroupBrowser
    {
        IEnumerable<IStationInfo> GetStations();
        IFCSBrowser GetStationBrowser(StationName stationName);
    }
}
