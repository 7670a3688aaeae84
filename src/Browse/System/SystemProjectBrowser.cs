/*
 * Tracks whether one system project's browse content is current by feeding versions into a
 * BrowseContentVersionAggregator, which holds a display version and a server version. Each server
 * version comes from GetVersion, which asks the browse service for the project given by
 * settings.ProjectId and this browser's SystemProjectId. Once the aggregator reports not latest,
 * IsLatest and OnCommitCompleted return without calling the server. UpdateVersion fetches a fresh
 * version whatever the aggregator's state.
 */
using System;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    /// <summary>
    /// Browser of one system project: keeps the project's displayed and server versions.
    /// </summary>
    internal class SystemProjectBrowser : ISystemProjectBrowser
    {
        private readonly ILogger logger;
        private IBrowseService browseService;
        private BrowseServiceSettings settings;
        private BrowseContentVersionAggregator versionAggregation;
        private ISystemBrowseContentCreator systemBrowseContentCreator;

        public SystemProjectId SystemProjectId { get; private set; }

        public SystemProjectBrowser(SystemProjectId systemProjectId, BrowseServiceSettings settings, IBrowseService browseService, ISystemBrowseContentCreator systemBrowseContentCreator)
        {
            logger = LoggerManager.Instance.GetLoggerByObject(this);
            this.SystemProjectId = systemProjectId;
            this.settings = settings;
            this.browseService = browseService;
            versionAggregation = new BrowseContentVersionAggregator();
            this.systemBrowseContentCreator = systemBrowseContentCreator;
        }

        public bool IsLatest()
        {
            if (!versionAggregation.IsLatest)
            {
                return false;
            }

            versionAggregation.UpdateServerVersion(GetVersion());
            return versionAggregation.IsLatest;
        }

        public void OnCommitCompleted(ChangeSetId changeSetId)
        {
            if (!versionAggregation.IsLatest)
            {
                return;
            }

            // The committed change set becomes the display version before the server version is
            // read again, so the comparison afterwards is made against the commit just reported.
            versionAggregation.UpdateDisplayVersion(changeSetId);
            versionAggregation.UpdateServerVersion(GetVersion());
        }

        public bool UpdateVersion()
        {
            return versionAggregation.UpdateLatestVersion(GetVersion());
        }

        private BrowseContentVersion GetVersion()
        {
            logger.Debug("GetVersion() [IN]");

            BrowseContentVersion version = null;
            ServiceResult serviceResult = null;
            try
            {
                // A thrown call goes to ExceptionHandler.HandleWCFException; an error carried in
                // the returned ServiceResult is raised by ThrowExceptionIfError.
                serviceResult = browseService.GetSysteProjectVersionById(this.settings.ProjectId, this.SystemProjectId, out version);
            }
            catch (Exception e)
            {
                ExceptionHandler.HandleWCFException(e);
            }
            serviceResult.ThrowExceptionIfError(null);

            logger.Debug("GetVersion() [OUT]");
            return version;
        }
    }
}
