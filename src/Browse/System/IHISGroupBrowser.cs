/*
 * Lists HIS stations and opens an IHISBrowser for a given station name.
 */
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    public interface IHISGroupBrowser
    {
        IEnumerable<IStationInfo> GetStations();
        IHISBrowser GetStationBrowser(StationName name);
    }
}
