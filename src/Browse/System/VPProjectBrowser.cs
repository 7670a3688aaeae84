/*
 * Gives access to one VP system project: its common and batch information, three station group
 * browsers, and version tracking. Each server read calls the browse service with the settings'
 * project id and this project's id, routes thrown exceptions to
 * ExceptionHandler.HandleWCFException, raises any error in the returned ServiceResult, and only
 * then uses the package. Each instance has its own BrowseContentVersionAggregator. IsLatest and
 * OnCommitCompleted stop updating it once it reports not latest, while UpdateVersion always
 * queries the server.
 */
using System;
using System.Globalization;

using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Validator;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    internal class VPProjectBrowser : IVPProjectBrowser
    {
        #region Fields
        private readonly ILogger logger;

        private IBrowseService browseService;

        private BrowseServiceSettings settings;

        private ISystemBrowseContentCreator systemBrowseContentCreator;

        /// <summary>
        /// Tracks this project's version state. IsLatest, OnCommitCompleted and UpdateVersion all
        /// read or update it, and it starts fresh for each browser instance.
        /// </summary>
        private BrowseContentVersionAggregator versionAggregation;

        /// <summary>
        /// The three child browsers are created once in the constructor and returned by
        /// GetStationGroup, so callers share the same instances for the life of this browser.
        /// </summary>
        private FCSGroupBrowser fcsGroupBrowser;

        private HISGroupBrowser hisGroupBrowser;

        private StationGroupCommonBrowser stnGroupCommonBrowser;
        #endregion

        #region Property
        /// <summary>
        /// Identifies the system project for every service call made by this browser and by its
        /// child browsers.
        /// </summary>
        public SystemProjectId SysPjtID { get; private set; }
        #endregion

        #region Constructor
        public VPProjectBrowser(SystemProjectId sysPjtID, BrowseServiceSettings settings, IBrowseService browseService, ISystemBrowseContentCreator systemBrowseContentCreator)
        {
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);

            this.SysPjtID = sysPjtID;
            this.settings = settings;
            this.browseService = browseService;
            // Each project browser has its own aggregator, separate from the one in
            // VPProjectGroupBrowser.
            this.versionAggregation = new BrowseContentVersionAggregator();
            this.systemBrowseContentCreator = systemBrowseContentCreator;

            // The child browsers get the same id, settings, service and creator, so they all query
            // the same project.
            this.fcsGroupBrowser = new FCSGroupBrowser(this.SysPjtID, this.settings, this.browseService, this.systemBrowseContentCreator);
            this.hisGroupBrowser = new HISGroupBrowser(this.SysPjtID, this.settings, this.browseService, this.systemBrowseContentCreator);
            this.stnGroupCommonBrowser = new StationGroupCommonBrowser(this.SysPjtID, this.settings, this.browseService, this.systemBrowseContentCreator);
        }
        #endregion
        #region Public Methods

        /// <see cref="IVPProjectBrowser.GetCommon"/>
        public IVPProjectCommonInfo GetCommon()
        {
            logger.Debug("GetCommon() [IN]");
            IVPProjectCommonInfoPackage package = null;
            ServiceResult result = null;

            // Any exception from the service call goes to ExceptionHandler.HandleWCFException; an
            // error carried in a returned ServiceResult is raised separately by
            // ThrowExceptionIfError.
            try
            {
                result = this.browseService.GetVPProjectCommon(this.settings.ProjectId, this.SysPjtID, out package);
            }
            catch (Exception e)
            {
                ExceptionHandler.HandleWCFException(e);
            }

            // Raises the service-reported error before the package is used, so
            // CreateVPProjectCommon only runs on a result that passed this check.
            result.ThrowExceptionIfError();
            logger.Debug("GetCommon() [OUT]");
            // The shared content creator builds the client object from the package's cache and
            // this browser's id.
            return this.systemBrowseContentCreator.CreateVPProjectCommon(this.SysPjtID, package.VPProjectCommonInfoCache);
        }

        /// <see cref="IVPProjectBrowser.GetBatch"/>
        public IVPProjectBatchInfo GetBatch()
        {
            logger.Debug("GetBatch() [IN]");
            IVPProjectBatchInfoPackage package = null;
            ServiceResult result = null;

            try
            {
                // Follows the same call, check and create sequence as GetCommon, using the batch
                // service method and the package's batch cache.
                result = this.browseService.GetVPProjectBatch(this.settings.ProjectId, this.SysPjtID, out package);
            }
            catch (Exception e)
            {
                ExceptionHandler.HandleWCFException(e);
            }

            result.ThrowExceptionIfError();
            logger.Debug("GetBatch() [OUT]");

            return this.systemBrowseContentCreator.CreateVPProjectBatch(this.SysPjtID, package.VPProjectBatchInfoCache);
        }

        /// <summary>
        /// Selects a child browser by exact comparison of T with one of three interfaces. For
        /// example, GetStationGroup&lt;IHISGroupBrowser&gt;() returns the HIS group browser, while
        /// any other T, even a concrete class or another interface the children implement, throws
        /// ArgumentException.
        /// </summary>
        public T GetStationGroup<T>() where T : class
        {
            T stationGroup = null;

            if (typeof(T) == typeof(IFCSGroupBrowser))
            {
                stationGroup = this.fcsGroupBrowser as T;
            }
            else if (typeof(T) == typeof(IHISGroupBrowser))
            {
                stationGroup = this.hisGroupBrowser as T;
            }
            else if (typeof(T) == typeof(IStationGroupCommonBrowser))
            {
                stationGroup = this.stnGroupCommonBrowser as T;
            }
            else
            {
                throw new ArgumentException("That interface is not supported. " + typeof(T).FullName);
            }

            return stationGroup;
        }

        /// <see cref="IVPProjectBrowser.IsLatest"/>
        public bool IsLatest()
        {
            // Once the aggregator reports not latest, this returns false without a server round
            // trip.
            if (!this.versionAggregation.IsLatest)
            {
                this.logger.Debug("IsLatest() IsLatest == false.");
                return false;
            }

            logger.Debug("IsLatest() [IN]");

            // Otherwise it fetches the current server version and lets the aggregator decide
            // whether the content still counts as latest.
            this.versionAggregation.UpdateServerVersion(this.GetVersion());

            this.logger.Debug(string.Format(CultureInfo.InvariantCulture, "IsLatest() IsLatest = {0} [OUT]", this.versionAggregation.IsLatest));

            return this.versionAggregation.IsLatest;
        }

        /// <see cref="ISystemProjectBrowser.OnCommitCompleted"/>
        public void OnCommitCompleted(ChangeSetId changeSetId)
        {
            // Skipped when already not latest, so this method never moves the state back from
            // false.
            if (!this.versionAggregation.IsLatest)
            {
                this.logger.Debug("OnCommitCompleted(ChangeSetId) IsLatest == false.");
                return;
            }

            logger.Debug("OnCommitCompleted(ChangeSetId) [IN]");

            // The change set is recorded as the display version before the server version is
            // fetched and passed in.
            this.versionAggregation.UpdateDisplayVersion(changeSetId);
            this.versionAggregation.UpdateServerVersion(this.GetVersion());

            logger.Debug("OnCommitCompleted(ChangeSetId) [OUT]");
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// VPProjectGroupBrowser.GetProjectBrowser calls this each time it hands out this browser,
        /// and the aggregator's return value becomes the caller's isUpdated flag. Unlike IsLatest,
        /// it always queries the server.
        /// </summary>
        public bool UpdateVersion()
        {
            return this.versionAggregation.UpdateLatestVersion(this.GetVersion());
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Reads this project's version by id. IsLatest, OnCommitCompleted and UpdateVersion all
        /// use it.
        /// </summary>
        private BrowseContentVersion GetVersion()
        {
            logger.Debug("GetVersion() [IN]");

            BrowseContentVersion version = null;
            ServiceResult result = null;

            try
            {
                result = this.browseService.GetSysteProjectVersionById(this.settings.ProjectId, this.SysPjtID, out version);
            }
            catch (Exception e)
            {
                ExceptionHandler.HandleWCFException(e);
            }

            result.ThrowExceptionIfError();

            logger.Debug("GetVersion() [OUT]");

            return version;
        }
        #endregion
    }
}
