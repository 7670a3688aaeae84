/*
 * Lists the FCS stations of one system project and hands out one FCSBrowser per station name.
 * GetStations queries the service on every call and converts the caches as FCS-category stations.
 * GetStationBrowser checks the name, then lazily creates and caches a browser in a dictionary
 * keyed by StationName, so repeated calls for the same station return the same instance. Every
 * browser it creates shares this object's settings, browse service and content creator.
 */
using System.Collections.Generic;
using System;
using System.Globalization;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    internal class FCSGroupBrowser : IFCSGroupBrowser
    {
        private readonly ILogger logger;

        private IBrowseService browseService;
        private BrowseServiceSettings settings;
        /// <summary>
        /// Cache of per-station browsers. Entries are added on first request and never removed.
        /// </summary>
        private IDictionary<StationName, IFCSBrowser> stationName2FCSBrowserDic;

        private SystemProjectId sysPjtId;

        private ISystemBrowseContentCreator systemBrowseContentCreator;

        /// <summary>
        /// FCSGroupBrowser
        /// </summary>
        /// <param name="sysPjtID">[IN] SystemProjectId</param>
        /// <param name="settings">[IN] settings</param>
        /// <param name="browseService">[IN] BrowseService</param>
        /// <param name="systemBrowseContentCreator">[IN] SystemBrowseContentCreator</param>

        public FCSGroupBrowser(SystemProjectId sysPjtID, BrowseServiceSettings settings, IBrowseService browseService, ISystemBrowseContentCreator systemBrowseContentCreator)
        {
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);

            this.sysPjtId = sysPjtID;
            this.settings = settings;
            this.browseService = browseService;

            this.stationName2FCSBrowserDic = new Dictionary<StationName, IFCSBrowser>();
            this.systemBrowseContentCreator = systemBrowseContentCreator;
        }

        /// <summary>
        /// Get all Stations.
        /// </summary>
        public IEnumerable<IStationInfo> GetStations()
        {
            logger.Debug("GetStations() [IN]");

            Package.IStationInfoPackage package = null;
            ServiceResult ret = null;
            try
            {
                // Listing stations needs only the project id and the system project id; no station
                // name is sent.
                ret = browseService.GetFCSStations(
                                        this.settings.ProjectId,
                                        this.sysPjtId,
                                        out package);
            }
            catch (Exception exception)
            {
                Welbetor.IA.daltaRix.ChronusENG.Services.ExceptionHandler.HandleWCFException(exception);
            }
            // The package is read only after the result passes this check.
            ret.ThrowExceptionIfError();

            logger.Debug("GetStations() [OUT]");

            // The caches are converted with the FCS category, so every station returned is marked
            // as FCS.
            return this.systemBrowseContentCreator.CreateStations(
                                this.sysPjtId,
                                package.StationInfoCaches,
                                Enums.VPProjectStationCategory.FCS);
        }

        /// <summary>
        /// Get FCS Station Browser.
        /// </summary>
        /// <param name="name">[IN]StationName</param>
        /// <returns>IFCSBrowser object</returns>
        public IFCSBrowser GetStationBrowser(StationName name)
        {
            // The null check comes first because the category check and the error message both
            // read name.Name.
            if (name == null)
            {
                throw new ArgumentNullException("name", "StationName is null");
            }

            // Only names that VPProjectStationCategoryConverter maps to FCS are accepted. For
            // example, a name the converter places in the HIS category raises ArgumentException,
            // with the system project and station in the message.
            if (VPProjectStationCategoryConverter.Convert(name) != Enums.VPProjectStationCategory.FCS)
            {
                throw new ArgumentException(
                        string.Format(
                            CultureInfo.InvariantCulture,
                            "Invalid station name. Supported Station is FCS. SystemProjectId = {0}, StationName = {1}",
                            this.sysPjtId.ToString(),
                            name.Name));
            }

            // The first call for a name builds an FCSBrowser, and later calls return that same
            // cached instance. The lookup relies on StationName equality.
            if (!this.stationName2FCSBrowserDic.ContainsKey(name))
            {
                this.stationName2FCSBrowserDic.Add(name, new FCSBrowser(this.sysPjtId, name, this.settings, this.browseService, this.systemBrowseContentCreator));
            }
            return this.stationName2FCSBrowserDic[name];
        }
    }
}
