/*
 * Lists the RS system projects of the configured project and hands out one RSProjectBrowser per
 * system project id, caching them in a dictionary. A group-level BrowseContentVersionAggregator
 * tracks the list itself, while each cached project browser tracks its own content. GetProjects
 * reloads the list and empties the cache, so project browsers are rebuilt on the next request.
 * OnCommitCompleted first updates the group version, then drops browsers of deleted projects and
 * notifies the remaining cached browsers whose projects changed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.ChangedFile;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Version;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    internal class RSProjectGroupBrowser : IRSProjectGroupBrowser
    {
        private readonly ILogger logger;

        private IBrowseService browseService;
        private BrowseServiceSettings settings;
        /// <summary>
        /// Filled lazily by GetProjectBrowser, emptied by GetProjects and trimmed when a commit
        /// deletes a project's root folder; keys are matched through SystemProjectId equality.
        /// </summary>
        private IDictionary<SystemProjectId, RSProjectBrowser> sysPjtId2RSPjtBrowser;
        private BrowseContentVersionAggregator versionAggregation;
        private ISystemBrowseContentCreator systemBrowseContentCreator;
                
        /// <summary>
        /// RSプロジェクトグループブラウザのコンストラクタです。
        /// </summary>
        /// <param name="settings">ブラウズサービス設定。</param>
        /// <param name="browseService">ブラウズサービス。</param>
        /// <param name="systemBrowseContentCreator">システムブラウズコンテンツジェネレータ。</param>
        public RSProjectGroupBrowser(BrowseServiceSettings settings, IBrowseService browseService, ISystemBrowseContentCreator systemBrowseContentCreator)
        {
            logger = LoggerManager.Instance.GetLoggerByObject(this);
            this.settings = settings;
            this.browseService = browseService;
            sysPjtId2RSPjtBrowser = new Dictionary<SystemProjectId, RSProjectBrowser>();
            versionAggregation = new BrowseContentVersionAggregator();
            this.systemBrowseContentCreator = systemBrowseContentCreator;
        }

        /// <summary>
        /// Overload that discards the isUpdated flag.
        /// </summary>
        public IEnumerable<IRSSystemProjectInfo> GetProjects()
        {
            logger.Debug("GetProjects()");
            bool isUpdated = false;
            return GetProjects(out isUpdated);
        }

        public IEnumerable<IRSSystemProjectInfo> GetProjects(out bool isUpdated)
        {
            logger.Debug("GetProjects(bool) [IN]");

            Package.IRSSystemProjectInfoPackage pkg = null;
            ServiceResult serviceResult = null;
            try
            {
                // The current access library version is sent along with the project id.
                serviceResult = browseService.GetRSProjects(settings.ProjectId, AccessLibVersion.CurrentAccessLibVersion, out pkg);
            }
            catch (Exception e)
            {
                ExceptionHandler.HandleWCFException(e);
            }
            serviceResult.ThrowExceptionIfError(null);

            IEnumerable<IRSSystemProjectInfo> projects = systemBrowseContentCreator.CreateSystemProjects(pkg.RSSystemProjectInfoCaches);

            // isUpdated comes from the package's version, and the cache is cleared only after the
            // list is read, so browsers requested afterwards start with a new aggregator.
            isUpdated = versionAggregation.UpdateLatestVersion(pkg.Version);
            sysPjtId2RSPjtBrowser.Clear();

            logger.Debug("GetProjects(bool) [OUT]");
            return projects;
        }

        public IRSProjectBrowser GetProjectBrowser(SystemProjectId id)
        {
            bool isUpdated = false;
            return GetProjectBrowser(id, out isUpdated);
        }

        /// <summary>
        /// A null id throws ArgumentNullException. The browser is created on first request, and on
        /// every call, new or cached, UpdateVersion queries the server and its result becomes
        /// isUpdated.
        /// </summary>
        public IRSProjectBrowser GetProjectBrowser(SystemProjectId id, out bool isUpdated)
        {
            if (id == null)
            {
                throw new ArgumentNullException("id");
            }

            if (!sysPjtId2RSPjtBrowser.ContainsKey(id))
            {
                sysPjtId2RSPjtBrowser.Add(id, new RSProjectBrowser(id, settings, browseService, systemBrowseContentCreator));
            }

            RSProjectBrowser rsPjtBrowser = sysPjtId2RSPjtBrowser[id];
            isUpdated = rsPjtBrowser.UpdateVersion();
            return rsPjtBrowser;
        }

        /// <summary>
        /// Same shortcut as the project browser: stale stays stale without a server call; otherwise
        /// the RS group version is fetched and compared again.
        /// </summary>
        public bool IsLatest()
        {
            if (!versionAggregation.IsLatest)
            {
                logger.Debug("IsLatest() IsLatest == false.");
                return false;
            }

            logger.Debug("IsLatest() [IN]");
            versionAggregation.UpdateServerVersion(GetVersion());
            logger.Debug(string.Format(CultureInfo.InvariantCulture, "IsLatest() IsLatest = {0} [OUT]", versionAggregation.IsLatest));
            return versionAggregation.IsLatest;
        }

        /// <summary>
        /// A null e throws ArgumentNullException. The group version is handled first, then the
        /// project browsers, and both read the System part of the organized commit items.
        /// </summary>
        public void OnCommitCompleted(CommitCompletedEventArgs e)
        {
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }

            logger.Debug("OnCommitCompleted() [IN]");

            ISystemChangedFileSet changedFileSet = e.OrganizedCommitItemSet.Browse.System;
            this.UpdateRSProjectGroupVersion(e.ChangeSetId, changedFileSet);
            this.UpdateRSProjectBrowserVersion(e.ChangeSetId, changedFileSet);

            logger.Debug("OnCommitCompleted() [OUT]");
        }

        private void UpdateRSProjectBrowserVersion(ChangeSetId changeSetId, ISystemChangedFileSet changedFileSet)
        {
            // Browsers of projects whose root folder was deleted are removed before the notify
            // loop, so a deleted project is never asked for its version.
            foreach (SystemProjectChangedFileInfo deletedInfo in changedFileSet.RSProject.RootFolders.Get(ChangeActionType.Delete))
            {
                if (sysPjtId2RSPjtBrowser.ContainsKey(deletedInfo.SystemProjectId))
                {
                    sysPjtId2RSPjtBrowser.Remove(deletedInfo.SystemProjectId);
                }
            }
            
            // Only projects that are both changed in display and already cached are notified;
            // projects never browsed have no browser to update.
            foreach (SystemProjectId id in ChangedFileSetConfirmor.GetChangeProjectsInDisplay(SystemProjectType.RS, changedFileSet))
            {
                if (sysPjtId2RSPjtBrowser.ContainsKey(id))
                {
                    sysPjtId2RSPjtBrowser[id].OnCommitCompleted(changeSetId);
                }
            }
        }

        private void UpdateRSProjectGroupVersion(ChangeSetId changeSetId, ISystemChangedFileSet changedFileSet)
        {
            // A stale group is left stale and no server call is made.
            if (!versionAggregation.IsLatest)
            {
                logger.Debug("UpdateRSProjectGroupVersion() IsLatest == false");
                return;
            }

            logger.Debug("UpdateRSProjectGroupVersion() [IN]");

            // If the commit did not touch the RS group as displayed, its version state is left
            // unchanged.
            if (!ChangedFileSetConfirmor.IsChangeProjectGroupInDisplay(SystemProjectType.RS, changedFileSet))
            {
                logger.Debug("UpdateRSProjectGroupVersion() isChangedInDisplay == false");
                return;
            }

            this.versionAggregation.UpdateDisplayVersion(changeSetId);
            this.versionAggregation.UpdateServerVersion(GetVersion());

            logger.Debug("UpdateRSProjectGroupVersion() [OUT]");
        }

        /// <summary>
        /// サーバからバージョン情報を取得します。
        /// </summary>
        /// <returns>サーバから取得したバージョン。</returns>
        private BrowseContentVersion GetVersion()
        {
            logger.Debug("GetVersion() [IN]");

            BrowseContentVersion version = null;
            ServiceResult serviceResult = null;
            try
            {
                // Queries by project type RS for the whole group, not by a single system project
                // id as the project browser does.
                serviceResult = browseService.GetSysteProjectVersionByType(settings.ProjectId, SystemProjectType.RS, out version);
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
