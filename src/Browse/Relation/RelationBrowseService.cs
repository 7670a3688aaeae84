/*
 * Answers reference queries for the current project by forwarding each request to a remote
 * IBrowseService and reshaping its replies into the interface types callers use. Most methods
 * follow the same path: check arguments, log entry, call the service with settings.ProjectId and
 * their own arguments, surface failures, log exit, and return. The older methods wrap the call in
 * try/catch, hand any exception to ExceptionHandler.HandleWCFException, and then call
 * ThrowExceptionIfError on the returned ServiceResult. The others route the call through
 * ServiceAccessorHelper.RequestToServer. Replies come back as cache or transfer types and are
 * returned unchanged, rebuilt inline, or converted by the injected IRelationBrowseContentCreator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.ControlLogic;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation.Package;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;
using Welbetor.IA.daltaRix.ChronusENG.Services.Version;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation
{
    /// <summary>
    /// RelationBrowseService.
    /// </summary>
    internal class RelationBrowseService : IRelationBrowseService
    {
        #region fields
        /// <summary>
        /// Per-instance logger, taken from LoggerManager in the constructor; every method logs its
        /// entry and exit at Debug level.
        /// </summary>
        private ILogger logger;

        /// <summary>
        /// Remote service that performs every query; this class only validates, forwards and
        /// converts.
        /// </summary>
        private IBrowseService browseService;

        /// <summary>
        /// Supplies ProjectId, which is the first argument of every service call, and UrpHelper,
        /// which turns relative paths back into Urp keys for the IO signal queries.
        /// </summary>
        private BrowseServiceSettings settings;
        /// <summary>
        /// Converts cache-shaped replies into caller-facing interface types for the message,
        /// sequence library and Safety I/O profile queries.
        /// </summary>
        private IRelationBrowseContentCreator creator;
        #endregion

        #region Constructor

        /// <summary>
        /// Constructor of RelationBrowseService.
        /// </summary>
        public RelationBrowseService(BrowseServiceSettings settings, IBrowseService browseService, IRelationBrowseContentCreator creator)
        {
            // The arguments are stored without null checks, so a null dependency only shows up
            // when a method first uses it.
            this.browseService = browseService;
            this.settings = settings;
            this.creator = creator;
            // The logger is obtained with this instance, so log entries are attributed to
            // RelationBrowseService.
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
        }

        #endregion

        #region API

        /// <summary>
        /// 全アプリケーションモジュールとアラームプロファイルの参照関係を取得する。
        /// </summary>
        /// <returns><see cref="IAlarmProfileInfo"/>のディクショナリ</returns>
        public IDictionary<AlarmProfileId, IEnumerable<IAlarmProfileInfo>> GetAllModulesReferringAlarmProfile()
        {
            // Takes no arguments because the project comes from settings.ProjectId; the reply maps
            // each alarm profile ID to the module-side cache entries that refer to it.
            logger.Debug("GetAllModulesReferringAlarmProfile() [IN]");
            IDictionary<AlarmProfileId, IEnumerable<IAlarmProfileInfoCache>> dic = null;
            ServiceResult result = null;
            try
            {
                // dic is filled only through the out parameter, so it is read only after the call
                // returns and the result has been checked.
                result = this.browseService.GetAllModulesReferringAlarmProfile(this.settings.ProjectId, out dic);
            }
            catch (Exception ex)
            {
                // Any exception from the remote call, including transport exceptions, is passed to
                // the shared handler rather than handled here.
                ExceptionHandler.HandleWCFException(ex);
            }
            // A service-side error reported inside ServiceResult is turned into an exception here,
            // before dic is touched.
            result.ThrowExceptionIfError();

            // Createメソッドがないため、ここで作る
            IDictionary<AlarmProfileId, IEnumerable<IAlarmProfileInfo>> resultDic = new Dictionary<AlarmProfileId, IEnumerable<IAlarmProfileInfo>>();
            // Each cache entry is rebuilt as an AlarmProfileInfo with a new ModuleCollection made
            // from the cached class and application module lists. An alarm profile key with no
            // entries ends up with an empty list, not a missing key.
            foreach (var item in dic)
            {
                if (!resultDic.ContainsKey(item.Key))
                {
                    // Ensures the key exists; the value placed here is replaced by the filled list
                    // a few lines below.
                    resultDic.Add(item.Key, new List<IAlarmProfileInfo>());
                }
                IList<IAlarmProfileInfo> list = new List<IAlarmProfileInfo>();
                // The loop variable is the concrete AlarmProfileInfoCache, so the foreach casts
                // each element; an element of any other IAlarmProfileInfoCache implementation
                // would raise InvalidCastException.
                foreach (AlarmProfileInfoCache cache in item.Value)
                {
                    list.Add(new AlarmProfileInfo(cache.Id, cache.Revision, new ModuleCollection(cache.ModuleCollection.ClassModules, cache.ModuleCollection.ApplicationModules)));
                }
                // Assigning through the indexer overwrites the placeholder list, so each key ends
                // with exactly the entries from its own cache sequence.
                resultDic[item.Key] = list;
            }
            logger.Debug("GetAllModulesReferringAlarmProfile() [OUT]");
            return resultDic;
        }

        /// <summary>
        /// 全通信メッセージとアラームプロファイルの参照関係を取得する。
        /// </summary>
        /// <returns>{<see cref="AlarmProfileId"/>: {<see cref="IAlarmProfileInfoForMessage"/>, ...}, ...} の形式の辞書</returns>
        public IDictionary<AlarmProfileId, IEnumerable<IAlarmProfileInfoForMessage>> GetAllMessagesReferringAlarmProfile()
        {
            // Same query shape as the module version, but here the conversion from cache to
            // IAlarmProfileInfoForMessage is left to the creator instead of being done inline.
            logger.Debug("GetAllMessagesReferringAlarmProfile() [IN]");
            IDictionary<AlarmProfileId, IEnumerable<IAlarmProfileInfoForMessageCache>> dic = null;
            ServiceResult result = null;
            try
            {
                // The cache dictionary arrives only through the out parameter and is read only
                // after the result check below.
                result = this.browseService.GetAllMessagesReferringAlarmProfile(this.settings.ProjectId, out dic);
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleWCFException(ex);
            }
            result.ThrowExceptionIfError();
            logger.Debug("GetAllMessagesReferringAlarmProfile() [OUT]");
            // The exit log is written before the conversion runs, so an exception from the creator
            // appears after the [OUT] entry in the log.
            return this.creator.CreateMessageReferringAlarmProfile(dic);
        }

        /// <summary>
        /// クラスモジュールを参照しているインスタンス化されたアプリケーションモジュールのリストを取得する。
        /// </summary>
        /// <param name="id">リンク情報を取得するクラスモジュールのID</param>
        /// <returns>アプリケーションモジュールのリンクのリスト</returns>
        public IEnumerable<ApplicationModuleId> GetLinkingModules(ClassModuleId id)
        {
            // The null check comes before logging, so a rejected call leaves no [IN] entry.
            if (id == null)
            {
                throw new ArgumentNullException("id");
            }
            logger.Debug("GetLinkingModules(ClassModuleId) [IN]");
            IEnumerable<ApplicationModuleId> applicationModuleIds = null;
            ServiceResult result = null;
            try
            {
                // The service method name is singular, but it returns every application module ID
                // linked to the class module through applicationModuleIds.
                result = this.browseService.GetLinkingModule(this.settings.ProjectId, id, out applicationModuleIds);
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleWCFException(ex);
            }
            result.ThrowExceptionIfError();
            logger.Debug("GetLinkingModules(ClassModuleId) [OUT]");
            // The sequence from the service is returned as received, without copying or filtering.
            return applicationModuleIds;
        }

        /// <summary>
        /// 指定されたクラスモジュールのショートカットが参照しているインスタンス化されたアプリケーションモジュールのリストを取得する。
        /// </summary>
        /// <param name="id">リンク情報を取得するクラスモジュールのID</param>
        /// <returns>アプリケーションモジュールのリンクのリスト</returns>
        public IEnumerable<ApplicationModuleId> GetLinkingModulesFromShortcut(ClassModuleId id)
        {
            // The argument is checked before anything is logged or requested.
            ArgumentChecker.CheckNull(id, "id");
            logger.Debug("GetLinkingModulesFromShortcut(ClassModuleId) [IN]");
            IEnumerable<ApplicationModuleId> ids = null;
            // The delegate returns the service's ServiceResult to the helper; ids is captured by
            // the lambda and assigned through out, so it is read only after RequestToServer
            // returns.
            ServiceAccessorHelper.RequestToServer(() =>
            {
                return this.browseService.GetLinkingModulesFromShortcut(this.settings.ProjectId, id, out ids);
            });
            logger.Debug("GetLinkingModulesFromShortcut(ClassModuleId) [OUT]");
            return ids;
        }

        /// <summary>
        /// グループモジュールを参照しているインスタンス化されたアプリケーションモジュールのリストを取得する。
        /// </summary>
        /// <param name="id">GRPモジュールのClassModuleId</param>
        /// <returns>アプリケーションモジュールのリンクのリスト(GRPモジュール一覧, 機能モジュール一覧(単位パネルの子モジュールを含む))</returns>
        public IEnumerable<ApplicationModuleId> GetLinkingChildModulesForGroupModule(ClassModuleId id)
        {
            // According to the return documentation, the result includes group modules and
            // function modules, including child modules of unit panels.
            ArgumentChecker.CheckNull(id, "id");
            logger.Debug("GetLinkingChildModulesForGroupModule(ClassModuleId) [IN]");
            IEnumerable<ApplicationModuleId> ids = null;
            // Same capture-and-out pattern as the shortcut query: ids is filled by the delegate
            // and read only after the helper returns.
            ServiceAccessorHelper.RequestToServer(() =>
            {
                return this.browseService.GetLinkingChildModulesForGroupModule(this.settings.ProjectId, id, out ids);
            });
            logger.Debug("GetLinkingChildModulesForGroupModule(ClassModuleId) [OUT]");
            return ids;
        }

        /// <summary>
        ///  SetValue送信元（このクラスモジュール内に記載されているタグに対してSetValue代入文を使って値代入している）機能モジュールが
        ///  インスタンス化されていない場合、このメソッドを使用する
        ///    
        /// 指定ClassModuleのグループモジュールをインスタンス化したグループ化モジュールにインスタンス化されているアプリケーションモジュール(AM)群の整合性チェックする。
        /// (GroupApplicationModuleIdに紐付くワークスペースチェック)
        /// </summary>
        /// <param name="groupClassModuleId"></param>
        /// <returns></returns>
        public IEnumerable<GroupApplicationModuleId> GetLinkingGroupModules(GroupClassModuleId groupClassModuleId)
        {
            // Takes a GroupClassModuleId rather than a ClassModuleId, and returns the
            // GroupApplicationModuleIds built from that group class.
            ArgumentChecker.CheckNull(groupClassModuleId, "groupClassModuleId");
            logger.Debug("GetLinkingGroupModules(GroupClassModuleId) [IN]");
            IEnumerable<GroupApplicationModuleId> ids = null;
            // ids is filled through out inside the delegate and read only after the helper
            // returns.
            ServiceAccessorHelper.RequestToServer(() =>
            {
                return this.browseService.GetLinkingGroupModules(this.settings.ProjectId, groupClassModuleId, out ids);
            });
            logger.Debug("GetLinkingGroupModules(GroupClassModuleId) [OUT]");
            return ids;
        }

        /// <summary>
        /// 描画モジュールとのバインディング情報を取得する。
        /// </summary>
        /// <param name="ids">バインディング情報を取得するアプリケーションモジュールのIDリスト</param>
        /// <returns>対象のアプリケーションモジュールIDをキー、バインディング情報を値としたディクショナリ</returns>
        public IDictionary<ApplicationModuleId, IBindingInfo> GetBindingDrawingModule(IList<ApplicationModuleId> ids)
        {
            // A null list is rejected; an empty list still makes the service call and yields an
            // empty dictionary.
            if (ids == null) { throw new ArgumentNullException("ids"); }
            logger.Debug("GetBindingDrawingModule(ApplicationModuleIds) [IN]");
            IDictionary<ApplicationModuleId, IBindingInfoCache> cacheDictionary = null;
            ServiceResult result = null;
            try
            {
                // キャッシュごと取得して渡す
                result = this.browseService.GetBindingDrawingModule(this.settings.ProjectId, ids, out cacheDictionary);

            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleWCFException(ex);
            }
            // cacheDictionary is read only after this check, since it is populated solely by the
            // service call.
            result.ThrowExceptionIfError();
            IDictionary<ApplicationModuleId, IBindingInfo> returnDictionary = new Dictionary<ApplicationModuleId, IBindingInfo>();
            // Iterates the caller's list rather than the reply, so the output keys follow the
            // request. For example, a request of [A, B, A] produces keys A and B, and the second A
            // is skipped by the ContainsKey test.
            foreach (ApplicationModuleId appModuleId in ids)
            {
                if (!returnDictionary.ContainsKey(appModuleId))
                {
                    // The indexer requires every requested ID to be present in the reply; a
                    // missing key raises KeyNotFoundException. A key mapped to null (no binding)
                    // is kept as a null value.
                    if (cacheDictionary[appModuleId] == null)
                    {
                        returnDictionary.Add(appModuleId, null);
                    }
                    else
                    {
                        // Rebuilds each cache entry as a BindingInfo carrying the VP project ID,
                        // station name, drawing module and bound flag.
                        returnDictionary.Add(appModuleId,
                            new BindingInfo(cacheDictionary[appModuleId].VPProjectId, 
                            cacheDictionary[appModuleId].StationName, 
                            cacheDictionary[appModuleId].DrawingModule, 
                            cacheDictionary[appModuleId].IsBounden));
                    }
                }

            }
            logger.Debug("GetBindingDrawingModule(ApplicationModuleIds) [OUT]");
            return returnDictionary;
        }

        /// <summary>
        /// 指定の画面定義ファイル、コンポーネント名と一致する描求モジュールのID列挙を取得する。
        /// </summary>
        /// <param name="sysProjectId">システムプロジェクトのID</param>
        /// <param name="stnName">CPS名</param>
        /// <param name="dmName">FD名</param>
        /// <returns>描求モジュールのID列挙</returns>
        public IEnumerable<ApplicationModuleId> GetBoundModule(SystemProjectId sysProjectId, StationName stnName, DrawingModuleName dmName)
        {
            // All three arguments must be non-null; each is checked before logging, so failures
            // name the offending parameter.
            if (sysProjectId == null) { throw new ArgumentNullException("sysProjectId"); }
            if (stnName == null) { throw new ArgumentNullException("stnName"); }
            if (dmName == null) { throw new ArgumentNullException("dmName"); }
            logger.Debug("GetBoundModule(SystemProjectId, StationName, DrawingModuleName) [IN]");
            IEnumerable<ApplicationModuleId> ids = null;
            ServiceResult result = null;
            try
            {
                // Sends the engineering project (settings.ProjectId) together with the separately
                // given system project, station and drawing module name.
                result = this.browseService.GetBoundModule(this.settings.ProjectId, sysProjectId, stnName, dmName, out ids);

            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleWCFException(ex);
            }
            result.ThrowExceptionIfError();
            logger.Debug("GetBoundModule(SystemProjectId, StationName, DrawingModuleName) [OUT]");
            return ids;
        }

        /// <summary>
        /// 指定のCPS名と一致する描求モジュールのID列挙を取得する。
        /// </summary>
        /// <param name="sysProjectId">システムプロジェクトのID</param>
        /// <param name="stnName">CPS名</param>
        /// <returns>描求モジュールのID列挙</returns>
        public IEnumerable<ApplicationModuleId> GetBoundModule(SystemProjectId sysProjectId, StationName stnName)
        {
            // The two-argument overload matches by station only and uses a separate service
            // method, GetBoundModuleByStation.
            ArgumentChecker.CheckNull(sysProjectId, "sysProjectId");
            ArgumentChecker.CheckNull(stnName, "stnName");
            logger.Debug("GetBoundModule(SystemProjectId, StationName) [IN]");
            IEnumerable<ApplicationModuleId> ids = null;
            ServiceResult result = null;
            try
            {
                // With no drawing module name, all modules bound anywhere on the given station are
                // returned.
                result = this.browseService.GetBoundModuleByStation(this.settings.ProjectId, sysProjectId, stnName, out ids);

            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleWCFException(ex);
            }
            result.ThrowExceptionIfError();
            logger.Debug("GetBoundModule(SystemProjectId, StationName) [OUT]");
            return ids;
        }

        /// <summary>
        /// 指定の論理グループ名、I/Oタグ名を参照しているアプリケーションモジュール(ベースモジュール)の列挙を取得する。
        /// ※Ruleタブで指定する：同一のFCSを指定していることを前提とする
        /// </summary>
        /// <param name="logicalGroup">論理グループ名</param>
        /// <param name="ioTagName">I/Oタグ名</param>
        /// <returns>アプリケーションモジュールID(ベース)の一覧</returns>
        public IEnumerable<ApplicationModuleId> GetReferringModulesInRule(LogicalGroupName logicalGroup, IOTagName ioTagName)
        {
            // Both names must be non-null; the query is scoped to settings.ProjectId with no
            // station argument.
            if (logicalGroup == null) { throw new ArgumentNullException("logicalGroup"); }
            if (ioTagName == null) { throw new ArgumentNullException("ioTagName"); }
            logger.Debug("GetReferringModulesInRule(LogicalGroupName, IOTagName) [IN]");
            IEnumerable<ApplicationModuleId> applicationModuleIds = null;
            ServiceResult result = null;
            try
            {
                // applicationModuleIds comes only from the out parameter and is returned after the
                // result check.
                result = this.browseService.GetReferringModuleInRule(this.settings.ProjectId, logicalGroup, ioTagName, out applicationModuleIds);
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleWCFException(ex);
            }
            result.ThrowExceptionIfError();
            logger.Debug("GetReferringModulesInRule(LogicalGroupName, IOTagName) [OUT]");
            return applicationModuleIds;
        }

        /// <summary>
        /// 指定プロジェクトの保有している「論理グループ名」の一覧を取得する。
        /// </summary>
        /// <returns>プロジェクトの保有している「論理グループ名」の一覧</returns>
        public IEnumerable<LogicalGroupName> GetLogicalGroupList()
        {
            // Takes no arguments; the logical groups listed are those of settings.ProjectId.
            logger.Debug("GetLogicalGroupList() [IN]");
            IEnumerable<LogicalGroupName> ids = null;
            ServiceResult result = null;
            try
            {
                // ids is filled through out and returned unchanged after the error check.
                result = this.browseService.GetLogicalGroupList(this.settings.ProjectId, out ids);

            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleWCFException(ex);
            }
            result.ThrowExceptionIfError();
            logger.Debug("GetLogicalGroupList() [OUT]");
            return ids;
        }

        /// <summary>
        /// プロジェクトに存在しているグループモジュールに対し
        /// インスタンス化されているアプリケーションモジュールをリストで返却する。
        /// </summary>
        /// <returns>アプリケーションモジュール名(ベース以外にもgrpモジュールも含む)の一覧</returns>
        public IEnumerable<IInstantiationEntry> GetInstantiationList()
        {
            logger.Debug("GetInstantiationList() starts.");
            IEnumerable<IInstantiationEntry> instantiationEntries = null;
            ServiceResult result = null;
            try
            {
                // Unfiltered counterpart of the overload below; it covers every logical group in
                // the project.
                result = this.browseService.GetInstantiationList(this.settings.ProjectId, out instantiationEntries);
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleWCFException(ex);
            }
            result.ThrowExceptionIfError();
            // The count is obtained by materializing the sequence with ToList, which enumerates it
            // once; the original sequence, not that list, is returned.
            logger.Debug("GetInstantiationList() ends. InstantiationEntries count is " + instantiationEntries.ToList().Count + ".");
            return instantiationEntries;
        }

        /// <summary>
        /// プロジェクトに存在している論理グループ上に配置されている
        /// グループモジュールに対しインスタンス化されているアプリケーションモジュールをリストで返却する。
        /// </summary>
        /// <param name="logicalGroup">フィルタリングする論理グループ</param>
        /// <returns>アプリケーションモジュール名(ベース以外にもgrpモジュールも含む)の一覧</returns>
        public IEnumerable<IInstantiationEntry> GetInstantiationList(LogicalGroupName logicalGroup)
        {
            // Here the start message is logged before the null check, unlike most methods in this
            // class.
            logger.Debug("GetInstantiationList(LogicalGroupName logicalGroup) starts.");
            if (logicalGroup == null) { throw new ArgumentNullException("logicalGroup"); }
            // logicalGroup.Name is logged only after the null check, so this line cannot
            // dereference null.
            logger.Debug("logicalGroup#Name == " + logicalGroup.Name);
            IEnumerable<IInstantiationEntry> instantiationEntries = null;
            ServiceResult result = null;
            try
            {
                // Only instantiation entries on the given logical group are returned, through
                // GetInstantiationListByLogicalGroupName.
                result = this.browseService.GetInstantiationListByLogicalGroupName(this.settings.ProjectId, logicalGroup, out instantiationEntries);
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleWCFException(ex);
            }
            result.ThrowExceptionIfError();
            // Enumerates the returned sequence once to count it for the log, then returns the
            // sequence itself.
            logger.Debug("GetInstantiationList() ends. InstantiationEntries count is " + instantiationEntries.ToList().Count + ".");
            return instantiationEntries;
        }

        /// <summary>
        /// 指定のアプリケーションモジュールに存在しているIOタグ名の一覧を取得する。
        /// ※最終導通点、インストラメント前のみ対象
        /// </summary>
        /// <param name="id">アプリケーションモジュールID</param>
        /// <returns>IOタグ名の一覧が格納されたList</returns>
        public IEnumerable<IOTagName> GetDefinedIOTagList(ApplicationModuleId id)
        {
            // Application module overload; the class module overload below uses a different
            // service method.
            if (id == null) { throw new ArgumentNullException("id"); }

            logger.Debug("GetDefinedIOTagList(ApplicationModuleId) [IN]");
            IEnumerable<IOTagName> tagNames = null;
            ServiceResult result = null;
            try
            {
                // The application-side variant, GetDefinedIOTagListForApp, is chosen by the
                // parameter type of this overload.
                result = this.browseService.GetDefinedIOTagListForApp(this.settings.ProjectId, id, out tagNames);
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleWCFException(ex);
            }
            result.ThrowExceptionIfError();

            logger.Debug("GetDefinedIOTagList(ApplicationModuleId) [OUT]");
            return tagNames;
        }

        /// <summary>
        /// 指定のクラスモジュールに存在しているIOタグ名の一覧を取得する。
        /// ※最終導通点、インストラメント前のみ対象、およびこのクラスから派生したアプリケーションに存在するも対象。
        /// </summary>
        /// <param name="id">クラスモジュールID</param>
        /// <returns>IOタグ名の一覧が格納されたList</returns>
        public IEnumerable<IOTagName> GetDefinedIOTagList(ClassModuleId id)
        {
            // Class module overload; per its summary, it also covers tags in applications derived
            // from the class.
            if (id == null) { throw new ArgumentNullException("id"); }
            logger.Debug("GetDefinedIOTagList(ClassModuleId) [IN]");
            IEnumerable<IOTagName> ioTagList = null;
            ServiceResult result = null;
            try
            {
                // The class-side variant, GetDefinedIOTagListForClass, is chosen by the
                // ClassModuleId parameter.
                result = this.browseService.GetDefinedIOTagListForClass(this.settings.ProjectId, id, out ioTagList);
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleWCFException(ex);
            }
            result.ThrowExceptionIfError();
            logger.Debug("GetDefinedIOTagList(ClassModuleId) [OUT]");
            return ioTagList;
        }
        
        /// <summary>
        /// 指定したアプリケーションモジュール内の接続ポイントを含むタグの
        /// 総数を返す
        /// </summary>
        /// <exception cref="System.ArgumentNullException">ArgumentNullException</exception>
        /// <param name="id">タグ総数を求めるアプリケーションモジュールのID</param>
        /// <returns>指定したアプリケーションモジュール内の接続ポイントを含むタグの総数</returns>
        public long GetTotalTagsInModule(ApplicationModuleId id)
        {
            // Only a null id is rejected. This method makes no service call and returns 0 for
            // every non-null id; per-module counts from the server come from
            // GetTotalTagsInModules.
            if (id == null) { throw new ArgumentNullException("id"); }

            return 0;
        }

        /// <summary>
        /// 複数のアプリケーションモジュールに対し、内部タグ数の一括取得を行う。
        /// </summary>
        /// <exception cref="System.ArgumentNullException">引数が無いとき</exception>
        /// <param name="ids">取得対象のアプリケーションモジュールID</param>
        /// <returns>タグ数</returns>
        public IDictionary<ApplicationModuleId, long> GetTotalTagsInModules(IList<ApplicationModuleId> ids)
        {
            // A null list is rejected; the whole list is sent in one request.
            if (ids == null) { throw new ArgumentNullException("ids"); }
            logger.Debug("GetTotalTagsInModules(ApplicationModuleIds) [IN]");

            IDictionary<ApplicationModuleId, long> tagsCount = null;
            ServiceResult result = null;
            try
            {
                // The reply maps module IDs to tag counts and is returned as received, so its keys
                // are whatever the service returned.
                result = this.browseService.GetTotalTagsInModules(this.settings.ProjectId, ids, out tagsCount);

            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleWCFException(ex);
            }
            result.ThrowExceptionIfError();


            logger.Debug("GetTotalTagsInModules(ApplicationModuleIds) [OUT]");
            return tagsCount;
        }

        /// <summary>
        /// 他のFCSから参照されているタグ名一覧を返す。
        /// </summary>
        /// <param name="projectId">システムプロジェクトのID</param>
        /// <param name="fcsId">CPS名</param>
        /// <param name="tagType">参照の種類</param>
        /// <returns>引数で指定されたCPS内のタグ名一覧</returns>
        public List<string> GetReferringTagNames(SystemProjectId projectId, StationName fcsId, ReferenceTagTypeDefinitions tagType)
        {
            // The arguments are checked in order, and ReferenceTagTypeDefinitions.None is rejected
            // as an ArgumentException before any logging or service call.
            if (projectId == null) { throw new ArgumentNullException("projectId"); }
            if (fcsId == null) { throw new ArgumentNullException("fcsId"); }
            if(tagType == ReferenceTagTypeDefinitions.None) { throw new ArgumentException("tagType is ReferenceTagTypeDefinitions.None."); }
            logger.Debug("GetReferringTagNames(SystemProjectId, StationName, ReferenceTagTypeDefinitions) [IN]");
            List<string> tagNames = null;
            ServiceResult result = null;
            try
            {
                // settings.ProjectId is the engineering project, and projectId is the system
                // project that contains the station fcsId.
                result = this.browseService.GetReferringTagNames(this.settings.ProjectId, projectId, fcsId, tagType, out tagNames);
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleWCFException(ex);
            }
            result.ThrowExceptionIfError();
            logger.Debug("GetReferringTagNames(SystemProjectId, StationName, ReferenceTagTypeDefinitions) [OUT]");
            return tagNames;
        }

        /// <summary>
        /// 他のFCSから参照されているタグ情報リストを返す。
        /// </summary>
        /// <param name="systemProjectId">システムプロジェクトのID</param>
        /// <param name="stationName">CPS名</param>
        /// <param name="tagType">参照の種類</param>
        /// <returns>引数で指定されたCPS内のタグ情報のリスト</returns>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="CommunicationException"></exception>
        /// <exception cref="TimeoutException"></exception>
        /// <exception cref="ApplicationCommunicationException"></exception>
        /// <exception cref="EntityNotFoundException"></exception>
        /// <exception cref="UnexpectedAccessLibException"></exception>
        /// <exception cref="AccessLibException"></exception>
        /// <exception cref="ApplicationException"></exception>
        public IList<IReferenceTagInfo> GetReferringTagInfoList(SystemProjectId systemProjectId, StationName stationName, ReferenceTagTypeDefinitions tagType)
        {
            // Same preconditions as GetReferringTagNames: non-null system project and station, and
            // a tag type other than None.
            ArgumentChecker.CheckNull(systemProjectId, "systemProjectId");
            ArgumentChecker.CheckNull(stationName, "stationName");
            if (tagType == ReferenceTagTypeDefinitions.None) { throw new ArgumentException("tagType is ReferenceTagTypeDefinitions.None."); }
            logger.Debug("GetReferringTagInfoList(SystemProjectId, StationName, ReferenceTagTypeDefinitions) [IN]");
            IList<ReferenceTagInfo> referenceTagInfoList = null;
            ServiceResult result = null;
            try
            {
                // The reply is a list of concrete ReferenceTagInfo objects, each of which is
                // rebuilt below.
                result = this.browseService.GetReferringTagInfoList(this.settings.ProjectId, systemProjectId, stationName, tagType, out referenceTagInfoList);
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleWCFException(ex);
            }
            result.ThrowExceptionIfError();

            IList<IReferenceTagInfo> returnInfoList = new List<IReferenceTagInfo>();
            // Each entry is copied into a new ReferenceTagInfo with the same module, name, tag and
            // function block values, but with its property map filtered.
            foreach (ReferenceTagInfo referenceInfo in referenceTagInfoList)
            {
                // Properties whose SourceType is ClassModuleProperty are dropped. For example,
                // {P1: ClassModuleProperty, P2: any other source} keeps only P2. The filtered
                // pairs are copied into a new dictionary with the same keys.
                returnInfoList.Add(new ReferenceTagInfo(referenceInfo.ApplicationModuleId, referenceInfo.ApplicationModuleName, referenceInfo.TagName, referenceInfo.FunctionBlockId,
                    referenceInfo.TagProperties.Where(x => x.Value.SourceType!=Enums.SourceType.ClassModuleProperty).ToDictionary(x=>x.Key,x=>x.Value)));
            }
            logger.Debug("GetReferringTagInfoList(SystemProjectId, StationName, ReferenceTagTypeDefinitions) [OUT]");
            return returnInfoList;
        }

        /// <summary>
        /// モジュールのリビジョン情報を取得します。<br/>
        /// </summary>
        /// <param name="regisionInfoGetArgs">モジュールのリビジョン情報取得用引数 <see cref="ModuleRevisionInfoGetArgs"/></param>
        /// <returns>モジュールのリビジョン情報セット <see cref="ModuleRevisionInfoContainer"/></returns>
        public ModuleRevisionInfoContainer GetModuleRevisionInfo(ModuleRevisionInfoGetArgs regisionInfoGetArgs)
        {
            // The argument object is checked before logging; its contents are passed to the
            // service unchanged.
            ArgumentChecker.CheckNull(regisionInfoGetArgs, "regisionInfoGetArgs");
            logger.Debug("GetModuleRevisionInfo [IN]");
            ModuleRevisionInfoContainer container = null;
            ServiceResult result = null;
            try
            {
                // Besides the project and arguments, the client's
                // AccessLibVersion.CurrentAccessLibVersion is sent with the request.
                result = this.browseService.GetModuleRevisionInfo(this.settings.ProjectId, AccessLibVersion.CurrentAccessLibVersion, regisionInfoGetArgs, out container);
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleWCFException(ex);
            }
            result.ThrowExceptionIfError();

            logger.Debug("GetModuleRevisionInfo [OUT]");
            return container;
        }

        /// <summary>
        /// Returns, for each requested sequence library name and type pair, the assignments the
        /// service reports, converted by the creator.
        /// </summary>
        public IDictionary<SequenceLibraryNameTypePair, IEnumerable<ISequenceLibraryAssignment>> GetSequenceLibraryAssignments(IEnumerable<SequenceLibraryNameTypePair> sequenceLibraries)
        {
            ArgumentChecker.CheckNull(sequenceLibraries, "sequenceLibraries");
            // An empty input returns an empty dictionary without logging or contacting the server.
            if (!sequenceLibraries.Any())
            {
                return new Dictionary<SequenceLibraryNameTypePair, IEnumerable<ISequenceLibraryAssignment>>();
            }

            logger.Debug("GetSequenceLibraryAssignments [IN]");
            IDictionary<SequenceLibraryNameTypePair, IEnumerable<SequenceLibraryAssignmentCache>> caches = null;
            ServiceAccessorHelper.RequestToServer(() =>
            {
                // Duplicate pairs are removed with Distinct before sending, so each pair appears
                // in the request at most once.
                return this.browseService.GetSequenceLibraryAssignments(this.settings.ProjectId, sequenceLibraries.Distinct(), out caches);
            });
            this.creator.CreateSequenceLibraryAssignments(caches);
            // The creator converts the cache entries into ISequenceLibraryAssignment values, keyed
            // by the same pairs.
            var result = this.creator.CreateSequenceLibraryAssignments(caches);
            logger.Debug("GetSequenceLibraryAssignments [OUT]");
            return result;
        }

        /// <summary>
        /// Safety I/O;のPROFILEの更新情報を取得する
        /// </summary>
        /// <param name="profileId2Token">PROFILE ID/Modified Token情報</param>
        /// <returns>Safety I/O;のPROFILEの更新情報</returns>
        public IEnumerable<IIOParameterProfileUpdateInfo> GetSafetyIOParameterProfileUpdateInfo(IDictionary<IOParameterProfileId, IOParameterProfileModifiedToken> profileId2Token)
        {
            // The map pairs each profile ID with its modified token; a null map is rejected.
            ArgumentChecker.CheckNull(profileId2Token, "profileId2Token");
            // An empty map returns an empty list immediately, with no server call or log entry.
            if (!profileId2Token.Any())
            {
                return new List<IIOParameterProfileUpdateInfo>();
            }
            logger.Debug("GetSafetyIOParameterProfileUpdateInfo [IN]");
            IIOParameterProfileUpdateInfoPackage package = null;
            ServiceAccessorHelper.RequestToServer(() =>
            {
                // package is filled through out inside the delegate and handed to the creator only
                // after RequestToServer returns.
                return this.browseService.GetSafetyIOParameterProfileUpdateInfo(this.settings.ProjectId, profileId2Token, out package);
            });

            // The creator expands the package into the update-info list returned to the caller.
            var result = this.creator.CreateIOParameterProfileUpdateInfoList(package);
            logger.Debug("GetSafetyIOParameterProfileUpdateInfo [OUT]");
            return result;
        }

        /// <summary>
        /// 指定されたIO SIGNAL一覧で，アプリケーションモジュールのモジュールルール再実行が必要なIO SIGNALを返す
        /// </summary>
        /// <param name="ioLists">IO Listsのアドレス</param>
        /// <returns>key: IO List, value: IOSignalの名称一覧}</returns>
        public IDictionary<Urp, IEnumerable<IOSignalId>> GetProcessIOSignalsRequiringModuleRuleExecution(IEnumerable<Urp> ioLists)
        {
            // A null sequence is rejected; an empty one returns an empty dictionary without a
            // server call.
            ArgumentChecker.CheckNull(ioLists, "ioLists");
            if (!ioLists.Any())
            {
                return new Dictionary<Urp, IEnumerable<IOSignalId>>();
            }
            logger.Debug("GetProcessIOSignalsRequiringModuleRuleExecution [IN]");
            IDictionary<Rpr, IEnumerable<IOSignalId>> ret = null;
            ServiceAccessorHelper.RequestToServer(()=>
            {
                // Each distinct Urp is wrapped in an Rpr for the request. The reply is keyed by
                // Rpr, so the keys have to be converted back.
                return browseService.GetProcessIOSignalsRequiringModuleRuleExecution(settings.ProjectId, ioLists.Distinct().Select(urp => new Rpr(urp)), out ret);
            });
            logger.Debug("GetProcessIOSignalsRequiringModuleRuleExecution [OUT]");
            // Each Rpr key is rebuilt into a Urp from its RelativePath through settings.UrpHelper.
            // If two keys produce equal Urps, ToDictionary throws ArgumentException.
            return ret.ToDictionary(kvp=>settings.UrpHelper.CreateUrp(kvp.Key.RelativePath), kvp=>kvp.Value);
        }

        /// <summary>
        /// 指定されたIO SIGNAL一覧で，アプリケーションモジュールのモジュールルール再実行が必要なIO SIGNALを返す
        /// </summary>
        /// <param name="ioLists">IO Listのアドレス</param>
        /// <returns>key: IO List, value: IOSignalの名称一覧}</returns>
        public IDictionary<Urp, IEnumerable<IOSignalId>> GetCommIOSignalsRequiringModuleRuleExecution(IEnumerable<Urp> ioLists)
        {
            // Same contract as the process IO variant: null rejected, empty input answered locally
            // with an empty dictionary.
            ArgumentChecker.CheckNull(ioLists, "ioLists");
            if (!ioLists.Any())
            {
                return new Dictionary<Urp, IEnumerable<IOSignalId>>();
            }
            logger.Debug("GetCommIOSignalsRequiringModuleRuleExecution [IN]");
            IDictionary<Rpr, IEnumerable<IOSignalId>> ret = null;
            ServiceAccessorHelper.RequestToServer(() =>
            {
                // Only the service method differs from the process variant; the IO list addresses
                // are again de-duplicated and wrapped in Rpr.
                return browseService.GetCommIOSignalsRequiringModuleRuleExecution(settings.ProjectId, ioLists.Distinct().Select(urp => new Rpr(urp)), out ret);
            });
            logger.Debug("GetCommIOSignalsRequiringModuleRuleExecution [OUT]");
            // Keys go back from Rpr to Urp through the same UrpHelper conversion as the process
            // variant.
            return ret.ToDictionary(kvp => settings.UrpHelper.CreateUrp(kvp.Key.RelativePath), kvp => kvp.Value);
        }

        /// <summary>
        /// 指定対象のプロファイルが正しいかを確認する
        /// ※プロファイル内に存在するが他のプロファイルで指定されていない、かつRSプロジェクトに存在しないモジュールがあるかを検査する
        /// ※但し、プロファイル内に存在しないがRSプロジェクトに存在するモジュールは特に指摘しない
        /// </summary>
        /// <param name="rsProject">RSプロジェクト名</param>
        /// <param name="scs">SCS名</param>
        /// <returns>
        /// true: Obsoleteモジュールが存在している
        /// false: 存在していない
        ///</returns>
        public bool ExistObsoleteSafetyIOParameterProfile(string rsProject, string scs)
        {
            // Both names must be non-null and non-empty strings; the project scope still comes
            // from settings.ProjectId.
            ArgumentChecker.CheckNullOrEmpty(rsProject, "rsProject");
            ArgumentChecker.CheckNullOrEmpty(scs, "scs");
            logger.Debug("ExistObsoleteProfile [IN]");
            // Starts as false and is replaced only by the service's out value once the delegate
            // has run.
            bool result = false;
            ServiceAccessorHelper.RequestToServer(() =>
            {
                return browseService.ExistObsoleteSafetyIOParameterProfile(settings.ProjectId, rsProject, scs, out result);
            });
            logger.Debug("ExistObsoleteProfile [OUT]");
            return result;
        }

        #endregion
    }
}
