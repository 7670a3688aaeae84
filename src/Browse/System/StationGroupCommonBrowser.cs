/*
 * Lists every station of one system project, whatever its category. It asks the browse service for
 * the project's stations, checks the result, then converts each returned cache through the content
 * creator using that cache's own category. No per-station browsers or results are kept, so each
 * GetStations call goes to the service again.
 */
using System;
using System.Collections.Generic;

using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package;


namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System {

    internal class StationGroupCommonBrowser : IStationGroupCommonBrowser {

        private readonly ILogger logger;

        #region Private Attributes

        private IBrowseService browseService;
        private BrowseServiceSettings settings;
        private SystemProjectId sysPjtID;
        private ISystemBrowseContentCreator systemBrowseContentCreator;

        #endregion

        public StationGroupCommonBrowser(SystemProjectId sysPjtID, BrowseServiceSettings settings, IBrowseService browseService,ISystemBrowseContentCreator systemBrowseContentCreator) {
            logger = LoggerManager.Instance.GetLoggerByObject(this);
            this.sysPjtID = sysPjtID;
            this.settings = settings;
            this.browseService = browseService;
            this.systemBrowseContentCreator = systemBrowseContentCreator;
        }

        public global::System.Collections.Generic.IEnumerable<IStationInfo> GetStations() {
            logger.Debug("GetStations() [IN]");
            // Filled in package order; stays empty if the package holds no caches.
            IList<IStationInfo> stationInfos = new List<IStationInfo>();
            ServiceResult result = null;
            IStationInfoPackage package = null;
            try {
                result = browseService.GetStations(settings.ProjectId, this.sysPjtID, out package);
            } catch (Exception e) {
                ExceptionHandler.HandleWCFException(e);
            }
            // Checked before the package is read, so an error result stops the loop from running.
            result.ThrowExceptionIfError();

            foreach(var cache in package.StationInfoCaches) {
                // Uses each cache's Category, so stations of mixed categories keep their own
                // category in the result.
                stationInfos.Add(systemBrowseContentCreator.CreateStation(sysPjtID, cache, cache.Category));
            }

            logger.Debug("GetStations() [OUT]");
            return stationInfos;
        }
    }
}
