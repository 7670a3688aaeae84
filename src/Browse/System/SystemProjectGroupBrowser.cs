/*
 * Lists the SCS system projects of the configured project and hands out one SystemProjectBrowser
 * per system project id, cached in a dictionary. It follows the same scheme as the RS group
 * browser: a group-level BrowseContentVersionAggregator tracks the project list, and GetProjects
 * reloads it and empties the cache. A commit first updates the group version, then drops browsers
 * of deleted projects and notifies cached browsers of changed ones. Every interface member is
 * implemented explicitly, so callers must go through ISystemProjectGroupBrowser and the class
 * casts itself to reach its own overloads.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;
using Welbetor.IA.daltaRix.ChronusENG.Services.Version;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    /// <summary>
    /// システムプロジェクトグループブラウザクラスです。
    /// </summary>
    internal class SystemProjectGroupBrowser : ISystemProjectGroupBrowser
    {
        /// <summary>
        /// ロガーを取得します。
        /// </summary>
        private readonly ILogger logger;

        /// <summary>
        /// ブラウズサービスを取得、または設定します。
        /// </summary>
        private IBrowseService browseService;

        /// <summary>
        /// ブラウズサービス設定を取得、または設定します。
        /// </summary>
        private BrowseServiceSettings settings;

        /// <summary>
        /// システムプロジェクトIDとシステムプロジェクトブラウザのマップを取得、または設定します。
        /// </summary>
        private IDictionary<SystemProjectId, SystemProjectBrowser> sysPjtId2SysPjtBrowser;

        /// <summary>
        /// システムプロジェクトグループのバージョン情報を取得、または設定します。
        /// </summary>
        private BrowseContentVersionAggregator versionAggregation;

        /// <summary>
        /// システムブラウズコンテンツジェネレータを取得、または設定します。
        /// </summary>
        private Cache.ISystemBrowseContentCreator systemBrowseContentCreator;

        /// <summary>
        /// システムプロジェクトグループブラウザのコンストラクタです。
        /// </summary>
        /// <param name="settings">ブラウズサービス設定。</param>
        /// <param name="browseService">ブラウズサービス。</param>
        /// <param name="systemBrowseContentCreator">システムブラウズコンテンツジェネレータ。</param>
        public SystemProjectGroupBrowser(BrowseServiceSettings settings, IBrowseService browseService, Cache.ISystemBrowseContentCreator systemBrowseContentCreator)
        {
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
            this.settings = settings;
            this.browseService = browseService;
            // Filled lazily in GetProjectBrowser, cleared in GetProjects and trimmed on deleted
            // root folders; lookups rely on SystemProjectId equality.
            this.sysPjtId2SysPjtBrowser = new Dictionary<SystemProjectId, SystemProjectBrowser>();
            // Tracks the project list as a whole; each SystemProjectBrowser keeps its own version
            // state.
            this.versionAggregation = new BrowseContentVersionAggregator();
            this.systemBrowseContentCreator = systemBrowseContentCreator;
        }

        /// <summary>
        /// プロジェクト一覧を取得します。
        /// </summary>
        /// <returns>プロジェクトのコレクション。</returns>
        IEnumerable<ISystemProjectInfo> ISystemProjectGroupBrowser.GetProjects()
        {
            logger.Debug("GetProjects()");

            bool isUpdated = false;
            // The cast is needed because the overload is an explicit interface member; the flag is
            // discarded.
            return ((ISystemProjectGroupBrowser)this).GetProjects(out isUpdated);
        }

        /// <summary>
        /// プロジェクト一覧を取得します。
        /// </summary>
        /// <param name="isUpdated">更新されたかどうか。</param>
        /// <returns>プロジェクトのコレクション。</returns>
        IEnumerable<ISystemProjectInfo> ISystemProjectGroupBrowser.GetProjects(out bool isUpdated)
        {
            logger.Debug("GetProjects(bool) [IN]");

            Package.ISystemProjectInfoPackage pkg = null;
            ServiceResult serviceResult = null;
            try
            {
                // Sends the current access library version with the project id; exceptions from
                // the service call go to HandleWCFException.
                serviceResult = this.browseService.GetSystemProjects(this.settings.ProjectId, AccessLibVersion.CurrentAccessLibVersion, out pkg);
            }
            catch (Exception e)
            {
                ExceptionHandler.HandleWCFException(e);
            }
            // An error result from the service becomes an exception here, before the package is
            // read.
            serviceResult.ThrowExceptionIfError(null);

            // Project infos are built from the caches carried in the package.
            IEnumerable<ISystemProjectInfo> projects = this.systemBrowseContentCreator.CreateSystemProjects(pkg.SystemProjectInfoCaches);

            // isUpdated is whatever UpdateLatestVersion returns for the package's version.
            isUpdated = this.versionAggregation.UpdateLatestVersion(pkg.Version);
            // Clearing after each reload means browsers handed out later are new instances with
            // fresh version state, and earlier instances are no longer notified of commits.
            this.sysPjtId2SysPjtBrowser.Clear();

            logger.Debug("GetProjects(bool) [OUT]");
            return projects;
        }

        /// <summary>
        /// プロジェクトブラウザを取得します。
        /// </summary>
        /// <param name="id">プロジェクトのID。</param>
        /// <returns>プロジェクトブラウザ。</returns>
        ISystemProjectBrowser ISystemProjectGroupBrowser.GetProjectBrowser(SystemProjectId id)
        {
            bool isUpdated = false;
            return ((ISystemProjectGroupBrowser)this).GetProjectBrowser(id, out isUpdated);
        }

        /// <summary>
        /// プロジェクトブラウザを取得します。
        /// </summary>
        /// <param name="id">プロジェクトのID。</param>
        /// <param name="isUpdated">プロジェクトが更新されたかどうか。</param>
        /// <returns>プロジェクトブラウザ。</returns>
        ISystemProjectBrowser ISystemProjectGroupBrowser.GetProjectBrowser(SystemProjectId id, out bool isUpdated)
        {
            // A null id throws ArgumentNullException before the cache is touched.
            if (id == null)
            {
                throw new ArgumentNullException("id");
            }

            if (!this.sysPjtId2SysPjtBrowser.ContainsKey(id))
            {
                // Created only on the first request for this id since the last reload.
                this.sysPjtId2SysPjtBrowser.Add(id, new SystemProjectBrowser(id, this.settings, this.browseService, this.systemBrowseContentCreator));
            }

            SystemProjectBrowser sysPjtBrowser = this.sysPjtId2SysPjtBrowser[id];
            // Runs on every call, cached or new, so each request costs one server version query.
            isUpdated = sysPjtBrowser.UpdateVersion();
            return sysPjtBrowser;
        }

        /// <summary>
        /// SCT での表示が最新かどうかを確認します。
        /// </summary>
        /// <returns>表示が最新であれば true、最新でなければ false。</returns>
        bool ISystemProjectGroupBrowser.IsLatest()
        {
            // Once the aggregator is stale it stays reported as stale, without a server call.
            if (!this.versionAggregation.IsLatest)
            {
                logger.Debug("IsLatest() IsLatest == false.");
                return false;
            }

            logger.Debug("IsLatest() [IN]");
            // Only while the display is still latest is the SCS group version fetched and compared
            // again.
            this.versionAggregation.UpdateServerVersion(this.GetVersion());
            logger.Debug(string.Format(CultureInfo.InvariantCulture, "IsLatest() IsLatest = {0} [OUT]", this.versionAggregation.IsLatest));
            return this.versionAggregation.IsLatest;
        }

        /// <summary>
        /// コミットが完了した事を通知します。
        /// </summary>
        /// <param name="e">コミット完了イベント引数。</param>
        void ISystemProjectGroupBrowser.OnCommitCompleted(CommitCompletedEventArgs e)
        {
            // A null e throws through ArgumentChecker.
            ArgumentChecker.CheckNull(e, "e");
            logger.Debug("OnCommitCompleted() [IN]");

            Browse.System.ChangedFile.ISystemChangedFileSet changedFileSet = e.OrganizedCommitItemSet.Browse.System;
            // The group version is handled before the project browsers.
            this.UpdateSystemProjectGroupVersion(e.ChangeSetId, changedFileSet);
            this.UpdateSystemProjectBrowserVersion(e.ChangeSetId, changedFileSet);

            logger.Debug("OnCommitCompleted() [OUT]");
        }

        /// <summary>
        /// 指定した変更ファイルセットの SCS プロジェクトのバージョン情報を更新します。
        /// </summary>
        /// <param name="changeSetId">変更セット ID。</param>
        /// <param name="changedFileSet">変更ファイルセット。</param>
        private void UpdateSystemProjectBrowserVersion(ChangeSetId changeSetId, Browse.System.ChangedFile.ISystemChangedFileSet changedFileSet)
        {
            // Removal happens before notification, so a browser for a project deleted in this
            // commit is dropped rather than asked for its version.
            foreach (Browse.System.ChangedFile.SystemProjectChangedFileInfo deletedInfo in changedFileSet.SCSProject.RootFolders.Get(ChangeActionType.Delete))
            {
                if (this.sysPjtId2SysPjtBrowser.ContainsKey(deletedInfo.SystemProjectId))
                {
                    this.sysPjtId2SysPjtBrowser.Remove(deletedInfo.SystemProjectId);
                }
            }
            
            // Projects changed in display but not browsed since the last reload have no browser
            // and are skipped.
            foreach (SystemProjectId id in ChangedFileSetConfirmor.GetChangeProjectsInDisplay(SystemProjectType.SCS, changedFileSet))
            {
                if (this.sysPjtId2SysPjtBrowser.ContainsKey(id))
                {
                    this.sysPjtId2SysPjtBrowser[id].OnCommitCompleted(changeSetId);
                }
            }
        }

        /// <summary>
        /// 指定した変更ファイルセットの SCS プロジェクトグループのバージョン情報を更新します。
        /// </summary>
        /// <param name="changeSetId">変更セット ID。</param>
        /// <param name="changedFileSet">変更ファイルセット。</param>
        private void UpdateSystemProjectGroupVersion(ChangeSetId changeSetId, Browse.System.ChangedFile.ISystemChangedFileSet changedFileSet)
        {
            // A stale group is left stale, with no server call.
            if (!this.versionAggregation.IsLatest)
            {
                logger.Debug("UpdateSystemProjectGroupVersion() IsLatest == false");
                return;
            }

            logger.Debug("UpdateSystemProjectGroupVersion() [IN]");

            // A commit that does not touch the SCS group as displayed leaves the group version
            // untouched.
            if (!ChangedFileSetConfirmor.IsChangeProjectGroupInDisplay(SystemProjectType.SCS, changedFileSet))
            {
                logger.Debug("UpdateSystemProjectGroupVersion() isChangedInDisplay == false");
                return;
            }

            // The change set is recorded as the display version before the server version is
            // fetched.
            this.versionAggregation.UpdateDisplayVersion(changeSetId);
            this.versionAggregation.UpdateServerVersion(this.GetVersion());

            logger.Debug("UpdateSystemProjectGroupVersion() [OUT]");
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
                // Queries by project type SCS for the whole group.
                serviceResult = this.browseService.GetSysteProjectVersionByType(this.settings.ProjectId, SystemProjectType.SCS, out version);
            }
            catch (Exception e)
            {
                ExceptionHandler.HandleWCFException(e);
            }
            // An error result from the service is thrown here as an exception.
            serviceResult.ThrowExceptionIfError(null);

            logger.Debug("GetVersion() [OUT]");
            return version;
        }
    }
}
