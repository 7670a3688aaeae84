/*
 * Serves as the entry point for the HIS stations of one system project. It lists those stations
 * through the browse service and hands out per-station HISBrowser objects. Browsers are made
 * lazily and kept in a dictionary keyed by StationName, so asking again for an equal name returns
 * the same instance. Each browser shares this object's settings, service and content creator.
 * Names are checked against the HIS category before any browser is created.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System {

    internal class HISGroupBrowser : IHISGroupBrowser {

        private readonly ILogger logger;

        #region Private Attributes

        private IBrowseService browseService;
        private BrowseServiceSettings settings;
        /// <summary>
        /// Grows by one entry per distinct HIS station name requested; nothing in this class
        /// removes entries, and lookups rely on StationName's own equality.
        /// </summary>
        private IDictionary<StationName, IHISBrowser> stationName2HISBrowserDic;
        private SystemProjectId sysPjtId;
        private ISystemBrowseContentCreator systemBrowseContentCreator;

        #endregion

        public HISGroupBrowser(SystemProjectId sysPjtID, BrowseServiceSettings settings, IBrowseService browseService,ISystemBrowseContentCreator systemBrowseContentCreator) {
            logger = LoggerManager.Instance.GetLoggerByObject(this);
            this.sysPjtId = sysPjtID;
            this.settings = settings;
            this.browseService = browseService;
            this.stationName2HISBrowserDic = new Dictionary<StationName, IHISBrowser>();
            this.systemBrowseContentCreator = systemBrowseContentCreator;
        }

        public global::System.Collections.Generic.IEnumerable<IStationInfo> GetStations() {
            logger.Debug("GetStations() [IN]");
            IStationInfoPackage package = null;
            ServiceResult result = null;
            try {
                // Calls the HIS-specific service method rather than the general station listing
                // used by StationGroupCommonBrowser.
                result = browseService.GetHISStations(settings.ProjectId, this.sysPjtId, out package);
            } catch (Exception e) {
                ExceptionHandler.HandleWCFException(e);
            }
            result.ThrowExceptionIfError();

            logger.Debug("GetStations() [OUT]");
            // Every station is created with the HIS category here, instead of the category carried
            // by each cache.
            return systemBrowseContentCreator.CreateStations(sysPjtId, package.StationInfoCaches, VPProjectStationCategory.HIS);
        }

        public IHISBrowser GetStationBrowser(StationName name) {

            if (name == null) {
                throw new ArgumentNullException("name", "StationName is null");
            }

            // The category is derived from the name itself; any name that does not map to HIS
            // raises ArgumentException naming project and station, so only HIS stations ever get a
            // browser.
            if (!VPProjectStationCategoryConverter.Convert(name).Equals(VPProjectStationCategory.HIS)) {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, 
                    "Invalid station name. Supported Station is HIS. SystemProjectId = {0}, StationName = {1}", 
                    sysPjtId.ToString(), name.Name));
            }
            // Creates the browser on first request; later calls with an equal name skip creation
            // and return the stored instance.
            if (!stationName2HISBrowserDic.ContainsKey(name)) {
                stationName2HISBrowserDic.Add(name, new HISBrowser(this.sysPjtId, name, this.settings, this.browseService, this.systemBrowseContentCreator));
            }
            return stationName2HISBrowserDic[name];
        }
    }
}
