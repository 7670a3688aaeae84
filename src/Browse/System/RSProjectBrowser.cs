/*
 * Browses one RS system project and tracks whether the content shown for it is still the server's
 * current version. Each instance owns a BrowseContentVersionAggregator; GetVersion asks the browse
 * service for this project's version by its id, and IsLatest, OnCommitCompleted and UpdateVersion
 * feed that answer into the aggregator. The RS group browser creates one instance per project id
 * and calls UpdateVersion each time it hands one out. GetStationGroup exposes the SCS group
 * browser, which the constructor builds from the same settings, service and content creator.
 */
using System;
using System.Globalization;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    internal class RSProjectBrowser : IRSProjectBrowser
    {
        private readonly ILogger logger;
        private IBrowseService browseService;
        private BrowseServiceSettings settings;
        /// <summary>
        /// Per-project version state, separate from the aggregator held by the group browser.
        /// </summary>
        private BrowseContentVersionAggregator versionAggregation;
        private ISystemBrowseContentCreator systemBrowseContentCreator;

        private SCSGroupBrowser scsGroupBrowser;
        private StationGroupCommonBrowser stnGroupCommonBrowser;
        public SystemProjectId SystemProjectId { get; private set; }

        /// <summary>
        /// RSプロジェクトブラウザのコンストラクタです。
        /// </summary>
        /// <param name="systemProjectId">システムプロジェクトID。</param>
        /// <param name="settings">ブラウズサービス設定。</param>
        /// <param name="browseService">ブラウズサービス。</param>
        /// <param name="systemBrowseContentCreator">システムブラウズコンテンツジェネレータ。</param>
        public RSProjectBrowser(SystemProjectId systemProjectId, BrowseServiceSettings settings, IBrowseService browseService, ISystemBrowseContentCreator systemBrowseContentCreator)
        {
            logger = LoggerManager.Instance.GetLoggerByObject(this);
            this.SystemProjectId = systemProjectId;
            this.settings = settings;
            this.browseService = browseService;
            versionAggregation = new BrowseContentVersionAggregator();
            this.systemBrowseContentCreator = systemBrowseContentCreator;

            scsGroupBrowser = new SCSGroupBrowser(this.SystemProjectId, this.settings, this.browseService, this.systemBrowseContentCreator);
            stnGroupCommonBrowser = new StationGroupCommonBrowser(this.SystemProjectId, this.settings, this.browseService, this.systemBrowseContentCreator);
        }

        /// <summary>
        /// Only a type argument exactly equal to ISCSGroupBrowser is accepted; any other T throws
        /// ArgumentException carrying that type's full name.
        /// </summary>
        public T GetStationGroup<T>()
            where T : class
        {
            T result = null;
            if (typeof(T) == typeof(ISCSGroupBrowser))
            {
                result = scsGroupBrowser as T;
            }
            else
            {
                throw new ArgumentException("That interface is not supported. " + typeof(T).FullName);
            }

            return result;
        }

        /// <summary>
        /// Once the aggregator reports stale, this returns false without contacting the server;
        /// only while it is still latest does each call fetch the server version and evaluate
        /// again.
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
        /// Does nothing once the view is stale; otherwise the committed change set is recorded as
        /// the display version before the server version is fetched, so both sides are updated from
        /// this commit.
        /// </summary>
        public void OnCommitCompleted(ChangeSetId changeSetId)
        {
            if (!versionAggregation.IsLatest)
            {
                logger.Debug("OnCommitCompleted(ChangeSetId) IsLatest == false.");
                return;
            }

            logger.Debug("OnCommitCompleted(ChangeSetId) [IN]");
            versionAggregation.UpdateDisplayVersion(changeSetId);
            versionAggregation.UpdateServerVersion(GetVersion());
            logger.Debug("OnCommitCompleted(ChangeSetId) [OUT]");
        }

        /// <summary>
        /// Returns the result of UpdateLatestVersion for a freshly fetched server version; the
        /// group browser passes it on as isUpdated.
        /// </summary>
        public bool UpdateVersion()
        {
            return versionAggregation.UpdateLatestVersion(GetVersion());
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
                // Exceptions from the service call are handed to HandleWCFException, and an error
                // result is turned into an exception by ThrowExceptionIfError below.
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
