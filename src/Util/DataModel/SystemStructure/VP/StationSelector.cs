/*
 * Builds a new station configuration head that keeps only the stations whose name the VP category
 * converter reports as supported, logging each skipped one at Info level.
 */
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Station;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Util.DataModel.SystemStructure.VP
{
  /// <summary>
  /// The selector of stations.
  /// </summary>
  public class StationSelector
  {
    public static StationConfigurationHead SelectSupportedStation(StationConfigurationHead stnConfHead)
    {
      ArgumentChecker.CheckNull(stnConfHead, "stnConfHead");
      var logger = LoggerManager.Instance.GetLoggerByObject(typeof(StationSelector));
      // The new head takes the source's FileId, EditorId, ProjectName and ComputerName; stations
      // are added to it only through Register below.
      var sh = new StationConfigurationHead(stnConfHead.FileId, stnConfHead.EditorId, stnConfHead.ProjectName, stnConfHead.ComputerName);
      foreach (var stn in stnConfHead.StationConfigurations)
      {
        if (!VPProjectStationCategoryConverter.IsSupported(stn.Name.Name))
        {
          logger.Info("Not supported station. Name = {0}", stn.Name);
          continue;
        }

        sh.Register(stn);
      }
      return sh;
    }
  }
}
