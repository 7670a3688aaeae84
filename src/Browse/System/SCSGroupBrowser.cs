/*
 * Lists the SCS stations of one system project and hands out one SCSBrowser per station name. It
 * follows the same pattern as FCSGroupBrowser, but uses RS station types and categories and sends
 * the current access library version when listing stations. GetStationBrowser checks the name,
 * then lazily creates a browser and caches it by StationName, so repeated calls for the same
 * station return the same instance. Every browser it creates shares this object's settings, browse
 * service and content creator.
 */
using System.Collections.Generic;
using System;
using System.Globalization;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    /// <summary>
    /// SCS System group browser
    /// </summary>
    internal class SCSGroupBrowser : ISCSGroupBrowser
    {
        private readonly ILogger logger;

        private IBrowseService browseService;
        private BrowseServiceSettings settings;
        /// <summary>
        /// Per-station browser cache. Entries are added on first request and never removed.
        /// </summary>
        private IDictionary<StationName, ISCSBrowser> stationName2SCSBrowserDic;

        private SystemProjectId sysPjtId;

        private ISystemBrowseContentCreator systemBrowseContentCreator;

        /// <summary>
        /// SCSGroupBrowser constructor 
        /// </summary>
        /// <param name="sysPjtID">[IN] SystemProjectId</param>
        /// <param name="settings">[IN] settings</param>
        /// <param name="browseService">[IN] BrowseService</param>
        /// <param name="systemBrowseContentCreator">[IN] SystemBrowseContentCreator</param>
        public SCSGroupBrowser(SystemProjectId sysPjtID, BrowseServiceSettings settings, IBrowseService browseService, ISystemBrowseContentCreator systemBrowseContentCreator)
        {
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);

            this.sysPjtId = sysPjtID;
            this.settings = settings;
            this.browseService = browseService;

            this.stationName2SCSBrowserDic = new Dictionary<StationName, ISCSBrowser>();
            this.systemBrowseContentCreator = systemBrowseContentCreator;
        }

        /// <summary>
        /// Get all SCS
        /// </summary>
        /// <returns>SCS list</returns>
        public IEnumerable<IRSStationInfo> GetStations()
        {
            logger.Debug("GetStations() [IN]");

            Package.IRSStationInfoPackage package = null;
            ServiceResult ret = null;

            try
            {
                // Listing stations sends the project id, the current access library version and
                // the system project id; no station name is sent.
                ret = this.browseService.GetSCSStations(
                                            this.settings.ProjectId,
                                            Version.AccessLibVersion.CurrentAccessLibVersion,
                                            sysPjtId,
                                            out package);
            }
            catch (Exception exception)
            {
                Welbetor.IA.daltaRix.ChronusENG.Services.ExceptionHandler.HandleWCFException(exception);
            }
            // The package is read only after the result passes this check.
            ret.ThrowExceptionIfError();

            logger.Debug("GetStations() [OUT]");
            // Conversion goes through CreateRSStations with the SCS category, so results are
            // IRSStationInfo rather than the IStationInfo returned by the FCS group browser.
            return this.systemBrowseContentCreator.CreateRSStations(
                                this.sysPjtId,
                                package.StationInfoCaches,
                                Enums.RSProjectStationCategory.SCS);
        }

        /// <summary>
        /// Get SCS station browser
        /// </summary>
        /// <param name="stationName">[IN] StationName</param>
        /// <returns>SCS browser</returns>
        public ISCSBrowser GetStationBrowser(StationName stationName)
        {
            // The null check comes first because the category check and the error message both
            // read stationName.Name.
            if (stationName == null)
            {
                throw new ArgumentNullException("name", "StationName is null");
            }

            // Uses RSProjectStationCategoryConverter, not the VP converter used for FCS. Any name
            // that does not map to SCS is rejected with ArgumentException naming the system
            // project and station.
            if (RSProjectStationCategoryConverter.Convert(stationName) != Enums.RSProjectStationCategory.SCS)
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Invalid station name. Supported Station is SCS. SystemProjectId = {0}, StationName = {1}", this.sysPjtId.ToString(), stationName.Name));
            }

            // The first call for a name builds an SCSBrowser, and later calls return the cached
            // instance. The lookup depends on StationName equality.
            if (!this.stationName2SCSBrowserDic.ContainsKey(stationName))
            {
                this.stationName2SCSBrowserDic.Add(stationName, new SCSBrowser(this.sysPjtId, stationName, this.settings, this.browseService, this.systemBrowseContentCreator));
            }

            return this.stationName2SCSBrowserDic[stationName];
        }
    }
}
