/*
 * Browses the list of VP-type system projects and hands out one project browser per project id.
 * GetProjects fetches the list from the browse service, records its version and clears the per-id
 * browser cache. GetProjectBrowser then creates or reuses a VPProjectBrowser and refreshes its
 * version. IsLatest and OnCommitCompleted keep the list's version aggregator in step with the
 * server, and a commit also drops browsers of deleted projects and forwards the change set to
 * cached browsers of changed projects.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.ChangedFile;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Validator;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    internal class VPProjectGroupBrowser : IVPProjectGroupBrowser
    {
        #region Fields
        private readonly ILogger logger;

        private IBrowseService browseService;

        private BrowseServiceSettings settings;

        private ISystemBrowseContentCreator systemBrowseContentCreator;

        /// <summary>
        /// Cache of per-project browsers keyed by id. GetProjectBrowser fills it lazily,
        /// GetProjects clears it, and commits remove the browsers of deleted projects.
        /// </summary>
        private IDictionary<SystemProjectId, VPProjectBrowser> sysPjtId2VPPjtBrowser;

        /// <summary>
        /// Holds the version state of the VP project list as a whole, separate from each project
        /// browser's own aggregator.
        /// </summary>
        private BrowseContentVersionAggregator versionAggregation;
        #endregion

        #region Constructor

        public VPProjectGroupBrowser(BrowseServiceSettings settings, IBrowseService browseService, ISystemBrowseContentCreator systemBrowseContentCreator)
        {
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);

            this.settings = settings;
            this.browseService = browseService;
            this.sysPjtId2VPPjtBrowser = new Dictionary<SystemProjectId, VPProjectBrowser>();
            this.versionAggregation = new BrowseContentVersionAggregator();
            this.systemBrowseContentCreator = systemBrowseContentCreator;
        }
        #endregion

        #region Public Methods

        /// <see cref="IVPProjectGroupBrowser.GetProjects()"/>
        public IEnumerable<ISystemProjectInfo> GetProjects()
        {
            this.logger.Debug("GetProjects()");

            // The out value is discarded here; callers that need to know whether the list changed
            // use the other overload.
            bool isUpdated = false;
            return this.GetProjects(out isUpdated);
        }

        /// <see cref="IVPProjectGroupBrowser.GetProjects(out bool)"/>
        public IEnumerable<ISystemProjectInfo> GetProjects(out bool isUpdated)
        {
            this.logger.Debug("GetProjects(bool) [IN]");

            ISystemProjectInfoPackage package = null;
            ServiceResult result = null;

            try
            {
                result = this.browseService.GetVPProjects(this.settings.ProjectId, out package);
            }
            catch (Exception e)
            {
                ExceptionHandler.HandleWCFException(e);
            }

            result.ThrowExceptionIfError();

            // The list is created before the version is recorded, so a failure while creating it
            // leaves the aggregator unchanged.
            IEnumerable<ISystemProjectInfo> sysPjts = systemBrowseContentCreator.CreateSystemProjects(package.SystemProjectInfoCaches);
            isUpdated = this.versionAggregation.UpdateLatestVersion(package.Version);
            // Every cached project browser is dropped after each list fetch, so the next
            // GetProjectBrowser call builds a fresh one with its own new aggregator.
            this.sysPjtId2VPPjtBrowser.Clear();

            this.logger.Debug("GetProjects(bool) [OUT]");

            return sysPjts;
        }

        /// <see cref="IVPProjectGroupBrowser.GetProjectBrowser(SystemProjectId)"/>
        public IVPProjectBrowser GetProjectBrowser(SystemProjectId id)
        {
            bool isUpdated = false;
            return this.GetProjectBrowser(id, out isUpdated);
        }

        /// <see cref="IVPProjectGroupBrowser.GetProjectBrowser(SystemProjectId, out bool)"/>
        public IVPProjectBrowser GetProjectBrowser(SystemProjectId id, out bool isUpdated)
        {
            if (id == null)
            {
                throw new ArgumentNullException("id");
            }

            // Reuses the cached browser for an id already seen and otherwise creates and caches a
            // new one. Reuse depends on how SystemProjectId behaves as a dictionary key.
            if (!this.sysPjtId2VPPjtBrowser.ContainsKey(id))
            {
                this.sysPjtId2VPPjtBrowser.Add(id, new VPProjectBrowser(id, this.settings, this.browseService, this.systemBrowseContentCreator));
            }

            VPProjectBrowser browser = this.sysPjtId2VPPjtBrowser[id];
            // Every call refreshes the browser's version from the server, including for a cached
            // browser, and reports the aggregator's result through isUpdated.
            isUpdated = browser.UpdateVersion();

            return browser;
        }

        /// <see cref="IVPProjectGroupBrowser.IsLatest"/>
        public bool IsLatest()
        {
            if (!this.versionAggregation.IsLatest)
            {
                this.logger.Debug("IsLatest() IsLatest == false.");
                return false;
            }

            this.logger.Debug("IsLatest() [IN]");

            this.versionAggregation.UpdateServerVersion(this.GetVersion());

            this.logger.Debug(string.Format(CultureInfo.InvariantCulture, "IsLatest() IsLatest = {0} [OUT]", this.versionAggregation.IsLatest));

            return this.versionAggregation.IsLatest;
        }

        /// <see cref="IVPProjectGroupBrowser.OnCommitCompleted"/>
        public void OnCommitCompleted(Revision.CommitCompletedEventArgs e)
        {
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }

            this.logger.Debug("OnCommitCompleted() [IN]");

            // The System part of the organized commit item set drives both updates below.
            ISystemChangedFileSet changedFileSet = e.OrganizedCommitItemSet.Browse.System;
            // The group version is handled before the per-project browsers. The two steps read the
            // same changed file set, and neither depends on the other's result.
            this.UpdateVPProjectGroupVersion(e.ChangeSetId, changedFileSet);
            this.UpdateVPProjectBrowserVersion(e.ChangeSetId, changedFileSet);

            this.logger.Debug("OnCommitCompleted() [OUT]");
        }
        #endregion

        #region Private Methods

        private void UpdateVPProjectBrowserVersion(ChangeSetId changeSetId, ISystemChangedFileSet changedFileSet)
        {
            // Update sysPjtId2VPPjtBrowser (because cache does not create the project which is added)
            foreach (SystemProjectChangedFileInfo info in changedFileSet.VPProject.RootFolders.Get(Revision.ChangeActionType.Delete))
            {
                // Browsers for deleted root folders are removed first, so the notification loop
                // below cannot reach a deleted project's browser.
                if (this.sysPjtId2VPPjtBrowser.ContainsKey(info.SystemProjectId))
                {
                    this.sysPjtId2VPPjtBrowser.Remove(info.SystemProjectId);
                }
            }

            // Only projects that already have a cached browser are notified; the others get fresh
            // version state when GetProjectBrowser first creates them.
            foreach (SystemProjectId sysPjtId in ChangedFileSetConfirmor.GetChangeProjectsInDisplay(SystemProjectType.VP, changedFileSet))
            {
                if (this.sysPjtId2VPPjtBrowser.ContainsKey(sysPjtId))
                {
                    this.sysPjtId2VPPjtBrowser[sysPjtId].OnCommitCompleted(changeSetId);
                }
            }
        }

        private void UpdateVPProjectGroupVersion(ChangeSetId changeSetId, ISystemChangedFileSet changedFileSet)
        {
            // Once the list is not latest, later commits no longer touch the group version.
            if (!this.versionAggregation.IsLatest)
            {
                this.logger.Debug("UpdateVPProjectGroupVersion() IsLatest == false");
                return;
            }

            this.logger.Debug("UpdateVPProjectGroupVersion() [IN]");

            // Commits that do not change the VP project group as displayed leave the version
            // untouched.
            if (!ChangedFileSetConfirmor.IsChangeProjectGroupInDisplay(SystemProjectType.VP, changedFileSet))
            {
                this.logger.Debug("UpdateVPProjectGroupVersion() isChangedInDisplay == false");
                return;
            }

            // As in VPProjectBrowser, the display version is taken from the change set before the
            // server version is fetched.
            this.versionAggregation.UpdateDisplayVersion(changeSetId);
            this.versionAggregation.UpdateServerVersion(this.GetVersion());

            this.logger.Debug("UpdateVPProjectGroupVersion() [OUT]");
        }

        private BrowseContentVersion GetVersion()
        {
            this.logger.Debug("GetVersion() [IN]");

            BrowseContentVersion version = null;
            ServiceResult result = null;

            try
            {
                // Queries the version by project type VP, covering the whole list, unlike the
                // per-id query in VPProjectBrowser.
                result = this.browseService.GetSysteProjectVersionByType(this.settings.ProjectId, SystemProjectType.VP, out version);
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
