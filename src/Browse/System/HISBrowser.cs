/*
 * Browses one HIS station of one system project. Each call asks the browse service for that
 * station's graphics or trends, checks the returned service result, and hands the packaged cache
 * entries to the content creator, which builds the returned info objects. The project and station
 * are fixed at construction, so one instance serves a single project/station pair. The project ID
 * taken from settings is sent with every request. Exceptions from the service call go to the
 * shared exception handler before the result is checked.
 */
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System {

    internal class HISBrowser : IHISBrowser {

        private readonly ILogger logger;

        /// <summary>
        /// Gets the system project ID.
        /// </summary>
        /// <value>
        /// The system project ID.
        /// </value>
        public SystemProjectId SysPjtID { get; private set; }
        /// <summary>
        /// Gets the name of the station.
        /// </summary>
        /// <value>
        /// The name of the station.
        /// </value>
        public StationName StationName { get; private set; }
        private IBrowseService browseService;
        private BrowseServiceSettings settings;
        private ISystemBrowseContentCreator systemBrowseContentCreator;

        /// <summary>
        /// Only stores identity and collaborators; nothing is fetched from the service until
        /// GetGraphics or GetTrends is called.
        /// </summary>
        public HISBrowser(SystemProjectId sysPjtID, StationName stationName, BrowseServiceSettings settings, IBrowseService browseService, ISystemBrowseContentCreator systemBrowseContentCreator) {
            logger = LoggerManager.Instance.GetLoggerByObject(this);
            SysPjtID = sysPjtID;
            StationName = stationName;
            this.settings = settings;
            this.browseService = browseService;
            this.systemBrowseContentCreator = systemBrowseContentCreator;
        }

        public global::System.Collections.Generic.IEnumerable<IHISGraphicInfo> GetGraphics() {
            logger.Debug("GetGraphics() [IN]");
            IHISGraphicInfoPackage package = null;
            ServiceResult result = null;
            try {    
                // The package arrives through an out parameter and is read only after
                // ThrowExceptionIfError, so an error result ends the method before any cache is
                // touched.
                result = browseService.GetHISGraphics(settings.ProjectId, SysPjtID, StationName, out package);
            } catch (global::System.Exception e) {
                ExceptionHandler.HandleWCFException(e);
            }
            result.ThrowExceptionIfError();

            logger.Debug("GetGraphics() [OUT]");
            // SysPjtID and StationName are passed with the caches so the creator receives the same
            // identity that was used for the request.
            return systemBrowseContentCreator.CreateHISGraphics(SysPjtID, StationName, package.HISGraphicInfoCaches);
        }

        public global::System.Collections.Generic.IEnumerable<IHISTrendInfo> GetTrends() {
            logger.Debug("GetTrends() [IN]");
            IHISTrendInfoPackage package = null;
            ServiceResult result = null;
            try {
                // Follows the same request, check and create order as GetGraphics, differing only
                // in the service call and creator method.
                result = browseService.GetHISTrends(settings.ProjectId, SysPjtID, StationName, out package);
            } catch (global::System.Exception e) {
                ExceptionHandler.HandleWCFException(e);
            }
            result.ThrowExceptionIfError();

            logger.Debug("GetTrends() [OUT]");
            return systemBrowseContentCreator.CreateHISTrends(SysPjtID, StationName, package.HISTrendInfoCaches);
        }
    }
}
