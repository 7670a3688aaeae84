/*
 * Browser contract shared by station groups; GetStations returns the stations of the group as
 * IStationInfo items.
 */
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    public interface IStationGroupCommonBrowser
    {
        #region メソッド

        IEnumerable<IStationInfo> GetStations();

        #endregion
    }
}
