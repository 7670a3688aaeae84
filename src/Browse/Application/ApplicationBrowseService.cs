/*
 * Exposes a client-side browse view of one project's application tree. Each public query calls the
 * injected IBrowseService with settings.ProjectId and checks the returned ServiceResult. It then
 * passes the raw cache payload to the IApplicationBrowseContentCreator, which builds the node
 * objects that callers receive. Single-item lookups wrap their argument in a one-element list,
 * call the matching batch method, and turn a null entry into a NotFoundException. Freshness lives
 * in one shared BrowseContentVersionAggregator: GetRootChildren records the version it loaded,
 * OnCommitCompleted reacts to published commits, and IsLatest checks both against the server
 * version that GetVersion fetches.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.ServiceModel;
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application.Package;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application.Validator;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Module;
using ModuleAllocationInfo = Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Module.ModuleAllocationInfo;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;
using Welbetor.IA.daltaRix.ChronusENG.Services.Version;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application
{
    /// <summary>
    /// Keeps no node data between calls, so every query goes to the service afresh. The version
    /// aggregator is the only state carried from one call to the next.
    /// </summary>
    internal class ApplicationBrowseService : IApplicationBrowseService
    {
        #region Private Membesrs

        private readonly ILogger logger;
        /// <summary>
        /// Supplies the ProjectId passed as the first argument of every service request, including
        /// GetVersion.
        /// </summary>
        private BrowseServiceSettings settings;
        private IBrowseService browseService;
        /// <summary>
        /// Shared freshness state. GetRootChildren writes the latest loaded version,
        /// OnCommitCompleted writes the display and server versions, and IsLatest reads and
        /// refreshes it. It is created per instance, so two services track freshness independently.
        /// </summary>
        private BrowseContentVersionAggregator versionAggregation;
        /// <summary>
        /// Turns the cache objects returned by the service into the node, folder and search-result
        /// objects handed back to callers.
        /// </summary>
        private IApplicationBrowseContentCreator creator;
        /// <summary>
        /// Source of commit notifications. It is resolved once in the constructor and subscribed to
        /// immediately.
        /// </summary>
        private ICommitEventPublisher commitEventPublisher;

        #endregion

        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary> 
        /// <param name="settings">BrowseServiceSettings</param>
        /// <param name="browseService">BrowseService</param>
        /// <param name="creator">IApplicationBrowseContentCreator</param>
        /// <param name="locator">IFunctionLocator</param>
        public ApplicationBrowseService(
            BrowseServiceSettings settings, IBrowseService browseService, IApplicationBrowseContentCreator creator, IFunctionLocator locator)
        {
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
            this.settings = settings;
            this.browseService = browseService;
            this.versionAggregation = new BrowseContentVersionAggregator();
            this.creator = creator;
            // The locator must be able to supply an ICommitEventPublisher, because the
            // subscription on the next line is made on whatever it returns.
            this.commitEventPublisher = locator.LookUp<ICommitEventPublisher>();
            // Ties version tracking to commits from construction onward. Because the event holds a
            // delegate to this instance, the instance stays reachable for as long as the publisher
            // does.
            this.commitEventPublisher.OnCommitCompleted += new CommitCompletedEventHandler(OnCommitCompleted);
        }

        #endregion

        #region Interface Method

        #region Get

        /// <summary>
        /// Ruleを取得する
        /// </summary>
        /// <returns>Rule</returns>
        public IApplicationNodeSet GetRootChildren()
        {
            // Convenience overload: it runs the full root load, including the version update, and
            // throws away the update flag.
            bool isUpdated = false;
            return GetRootChildren(out isUpdated);
        }

        /// <summary>
        /// Ruleを取得する
        /// </summary>
        /// <param name="isUpdated">true:アップデートあり, false:アップデートなし</param>
        /// <returns>Rule</returns>
        public IApplicationNodeSet GetRootChildren(out bool isUpdated)
        {
            this.logger.Debug("GetRootChildren(bool) [IN]");

            IApplicationNodeSetPackage resultPack = null;
            ServiceResult result = null;
            try
            {
                // The package arrives through the out parameter. It is read only after the result
                // check below.
                result = this.browseService.GetRootChildren(this.settings.ProjectId, out resultPack);
            }
            catch (Exception e)
            {
                // Any exception thrown by the service call goes to HandleWCFException instead of
                // propagating directly from this method.
                ExceptionHandler.HandleWCFException(e);
            }

            // The ServiceResult is checked before resultPack is touched, so an error reported by
            // the service surfaces here and not when the package contents are read.
            result.ThrowExceptionIfError();

            // Nodes are built before the version is recorded. If the creator throws, the
            // aggregator keeps the version from the previous successful root load.
            IApplicationNodeSet appNodeset = this.creator.CreateRootChildren(resultPack.ApplicationNodeSetCache);
            // The package version is stored as the latest loaded one, and the boolean that
            // UpdateLatestVersion returns is passed straight out as isUpdated.
            isUpdated = this.versionAggregation.UpdateLatestVersion(resultPack.Version);

            this.logger.Debug("GetRootChildren(bool) [OUT]");

            return appNodeset;
        }

        /// <summary>
        /// IApplicationNodeを取得する
        /// </summary>
        /// <param name="nodeId">Id</param>
        /// <returns>IApplicationNode</returns>
        public IApplicationNodeSet GetChildren(NodeId nodeId)
        {
            // Validation happens before logging or any service call, so a null id costs no round
            // trip.
            if ((GuidBase)nodeId == null)
            {
                throw new ArgumentNullException("nodeId");
            }

            this.logger.Debug("GetChildren(NodeId) [IN]");

            IApplicationNodeSetPackage resultPack = null;
            ServiceResult result = null;
            try
            {
                result = this.browseService.GetChildren(this.settings.ProjectId, nodeId, out resultPack);
            }
            catch (Exception e)
            {
                ExceptionHandler.HandleWCFException(e);
            }

            result.ThrowExceptionIfError();

            this.logger.Debug("GetChildren(NodeId) [OUT]");

            // Unlike the root load, a child load leaves the version aggregator untouched, so
            // IsLatest is unaffected by GetChildren.
            return this.creator.CreateChildren(resultPack.ApplicationNodeSetCache);
        }

        /// <summary>
        /// 全Moduleを取得する
        /// </summary>
        /// <returns>Module IDの一覧</returns>
        public IEnumerable<ApplicationModuleId> GetAllModules()
        {
            this.logger.Debug("GetAllModules() [IN]");

            IEnumerable<ApplicationModuleId> result = null;
            ServiceResult res = null;
            try
            {
                // The module ID sequence from the service is returned as is. No creator step is
                // involved.
                res = this.browseService.GetAllModules(this.settings.ProjectId, out result);
            }
            catch (Exception e)
            {
                ExceptionHandler.HandleWCFException(e);
            }

            res.ThrowExceptionIfError();

            this.logger.Debug("GetAllModules() [OUT]");

            return result;
        }

        /// <summary>
        /// 指定NodeIdに紐づくModuleを取得する
        /// </summary>
        /// <param name="id">NodeId</param>
        /// <returns>Module IDの一覧</returns>
        public IEnumerable<ApplicationModuleId> GetAllModules(NodeId id)
        {
            if ((GuidBase)id == null)
            {
                throw new ArgumentNullException("id");
            }

            this.logger.Debug("GetAllModules(NodeId) [IN]");

            IEnumerable<ApplicationModuleId> result = null;
            ServiceResult res = null;
            try
            {
                // Same request pattern as the project-wide overload, scoped to the given node.
                res = this.browseService.GetAllModulesByNodeId(this.settings.ProjectId, id, out result);
            }
            catch (Exception e)
            {
                ExceptionHandler.HandleWCFException(e);
            }

            res.ThrowExceptionIfError();

            this.logger.Debug("GetAllModules(NodeId) [OUT]");

            return result;
        }

        /// <summary>
        /// 指定NodeIdの一覧に紐づくModuleを取得する
        /// </summary>
        /// <param name="nodeIds">NodeIdの一覧</param>
        /// <returns>Key=NodeId, Value=Module IDの一覧の辞書</returns>
        public IDictionary<NodeId, IEnumerable<ApplicationModuleId>> GetAllModules(IEnumerable<NodeId> nodeIds)
        {
            ArgumentChecker.CheckNull(nodeIds, "nodeIds");
            // Every element is cast to GuidBase and compared with null. One null element fails the
            // whole call before anything is sent.
            ArgumentChecker.CheckValue(!nodeIds.Any(x => (GuidBase)x == null), "nodeIds");

            // An empty input returns a fresh empty dictionary without contacting the server. The
            // sequence is enumerated again by Count and by Distinct, so it must yield the same
            // items each time.
            if (nodeIds.Count() == 0)
            {
                return new Dictionary<NodeId, IEnumerable<ApplicationModuleId>>();
            }

            this.logger.Debug("GetAllModules(NodeIds) [IN]");

            IDictionary<NodeId, IEnumerable<ApplicationModuleId>> result = null;
            ServiceResult res = null;
            try
            {
                // Duplicates are removed before sending. For example, the input [A, B, A] is
                // requested as [A, B]. The dictionary that comes back is the service's own, keyed
                // by whatever the server returns.
                res = this.browseService.GetAllModulesByNodeIds(this.settings.ProjectId, nodeIds.Distinct(), out result);
            }
            catch (Exception e)
            {
                ExceptionHandler.HandleWCFException(e);
            }

            res.ThrowExceptionIfError();

            this.logger.Debug("GetAllModules(NodeIds) [OUT]");

            return result;
        }

        /// <summary>
        /// NodeIdに紐づくApplicationFolderを取得する
        /// </summary>
        /// <param name="id">NodeId</param>
        /// <returns>ApplicationFolderの一覧</returns>
        public IEnumerable<IApplicationFolderNode> GetAllFolderNodes(NodeId id)
        {
            if ((GuidBase)id == null)
            {
                throw new ArgumentNullException("id");
            }

            this.logger.Debug("GetAllFolderNodes(NodeId) [IN]");

            IEnumerable<IApplicationFolderNodeCache> result = null;
            ServiceResult res = null;
            try
            {
                // The folder caches are collected through the out parameter and converted by the
                // creator once the result check passes.
                res = this.browseService.GetAllFolderNodes(this.settings.ProjectId, id, out result);
            }
            catch (Exception e)
            {
                ExceptionHandler.HandleWCFException(e);
            }

            res.ThrowExceptionIfError();

            this.logger.Debug("GetAllFolderNodes(NodeId) [OUT]");

            return this.creator.CreateAllFolderNodes(result);
        }

        #endregion

        #region Search

        /// <summary>
        /// IDで指定したModuleにアクセスする
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>Module</returns>
        public IApplicationModuleNode GetModuleNode(ApplicationModuleId id)
        {
            if ((GuidBase)id == null)
            {
                throw new ArgumentNullException("id");
            }

            this.logger.Debug("GetModuleNode(ApplicationModuleId) [IN]");

            // Single-ID lookup reuses the batch path. The returned map is indexed by the same id,
            // so the creator's dictionary must contain that key.
            IList<ApplicationModuleId> ids = new List<ApplicationModuleId>() { id };
            IApplicationModuleNode result = this.GetModuleNodes(ids)[id];
            // A null value for the requested id means the module was not found. This becomes a
            // NotFoundException with the NotFoundApplicationModule code and the id in the message.
            if (result == null)
            {
                throw new NotFoundException(ErrorCodeDetailServerInternalBrowseService.NotFoundApplicationModule, string.Format(CultureInfo.InvariantCulture, "Module not found. ModuleId = {0}", id.ToString()));
            }

            this.logger.Debug("GetModuleNode(ApplicationModuleId) [OUT]");

            return result;
        }

        /// <summary>
        /// Nameで指定したModuleにアクセスする
        /// </summary>
        /// <param name="name">Name</param>
        /// <returns>Module</returns>
        public IApplicationModuleNode GetModuleNode(ApplicationModuleName name)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }

            this.logger.Debug("GetModuleNode(ApplicationModuleName) [IN]");

            IList<ApplicationModuleName> names = new List<ApplicationModuleName>() { name };
            // The name object itself is the lookup key into the batch result, so the match relies
            // on ApplicationModuleName's equality.
            IApplicationModuleNode result = this.GetModuleNodes(names)[name];
            if (result == null)
            {
                // The not-found message reports name.FullName, while the id overload reports
                // id.ToString().
                throw new NotFoundException(ErrorCodeDetailServerInternalBrowseService.NotFoundApplicationModule, string.Format(CultureInfo.InvariantCulture, "Module not found. Name = {0}", name.FullName));
            }

            this.logger.Debug("GetModuleNode(ApplicationModuleName) [OUT]");

            return result;
        }

        /// <summary>
        /// IDで指定したModuleにアクセスする
        /// </summary>
        /// <param name="ids">ID</param>
        /// <returns>Key=ID, Value=Moduleの辞書</returns>
        public IDictionary<ApplicationModuleId, IApplicationModuleNode> GetModuleNodes(IEnumerable<ApplicationModuleId> ids)
        {
            if (ids == null)
            {
                throw new ArgumentNullException("ids");
            }

            // Count forces a full enumeration. An empty input returns an empty dictionary and
            // makes no server call.
            if (ids.Count() == 0)
            {
                return new Dictionary<ApplicationModuleId, IApplicationModuleNode>();
            }

            this.logger.Debug("GetModuleNodes(ApplicationModuleIds) [IN]");

            IDictionary<ApplicationModuleId, IApplicationModuleNodeCache> result = null;
            ServiceResult res = null;
            try
            {
                // Distinct relies on ApplicationModuleId's equality, so equal IDs are requested
                // only once and the creator receives one entry per distinct key.
                res = this.browseService.GetModuleNodesByIds(this.settings.ProjectId, ids.Distinct(), out result);
            }
            catch (Exception e)
            {
                ExceptionHandler.HandleWCFException(e);
            }

            res.ThrowExceptionIfError();

            this.logger.Debug("GetModuleNodes(ApplicationModuleIds) [OUT]");

            // The caller receives the creator's dictionary, not the service's cache dictionary.
            return this.creator.CreateModuleNodesByIds(result);
        }

        /// <summary>
        /// Nameで指定したModuleにアクセスする
        /// </summary>
        /// <param name="names">ID</param>
        /// <returns>Key=ID, Value=Moduleの辞書</returns>
        public IDictionary<ApplicationModuleName, IApplicationModuleNode> GetModuleNodes(IEnumerable<ApplicationModuleName> names)
        {
            if (names == null)
            {
                throw new ArgumentNullException("names");
            }

            if (names.Count() == 0)
            {
                return new Dictionary<ApplicationModuleName, IApplicationModuleNode>();
            }

            this.logger.Debug("GetModuleNodes(ApplicationModuleNames) [IN]");

            IDictionary<ApplicationModuleName, IApplicationModuleNodeCache> result = null;
            ServiceResult res = null;
            try
            {
                // Names are deduplicated with ApplicationModuleName's equality before the request.
                res = this.browseService.GetModuleNodesByNames(this.settings.ProjectId, names.Distinct(), out result);
            }
            catch (Exception e)
            {
                ExceptionHandler.HandleWCFException(e);
            }

            res.ThrowExceptionIfError();

            this.logger.Debug("GetModuleNodes(ApplicationModuleNames) [OUT]");

            return this.creator.CreateModuleNodesByNames(result);
        }

        /// <summary>
        /// FolderNode IDで指定した任意のApplicationFolderNode
        /// </summary>
        /// <param name="folderNodeId">ApplicationFolderNodeのId</param>
        /// <returns>ApplicationFolderNode</returns>
        public IApplicationFolderNode GetFolderNode(NodeId folderNodeId)
        {
            if ((GuidBase)folderNodeId == null)
            {
                throw new ArgumentNullException("folderNodeId");
            }

            this.logger.Debug("GetFolderNode(NodeId) [IN]");

            IList<NodeId> folderNodeIds = new List<NodeId> { folderNodeId };
            // Delegates to the NodeId batch overload and indexes the map by the same folderNodeId.
            IApplicationFolderNode result = this.GetFolderNodes(folderNodeIds)[folderNodeId];

            if (result == null)
            {
                // The message reports folderNodeId.Id, and the error code is
                // NotFoundApplicationNode, not the module code.
                throw new NotFoundException(ErrorCodeDetailServerInternalBrowseService.NotFoundApplicationNode, string.Format(CultureInfo.InvariantCulture, "Folder not found. NodeId = {0}", folderNodeId.Id.ToString()));
            }

            this.logger.Debug("GetFolderNode(NodeId) [OUT]");

            return result;
        }

        /// <summary>
        /// FolderNode Idで指定した任意のApplicationFolderNode
        /// </summary>
        /// <param name="folderNodeIds">ApplicationFolderNodeのIdを指定したリスト</param>
        /// <returns>ApplicationFolderNode</returns>
        public IDictionary<NodeId, IApplicationFolderNode> GetFolderNodes(IEnumerable<NodeId> folderNodeIds)
        {
            if (folderNodeIds == null)
            {
                throw new ArgumentNullException("folderNodeIds");
            }

            if (folderNodeIds.Count() == 0)
            {
                return new Dictionary<NodeId, IApplicationFolderNode>();
            }

            this.logger.Debug("GetFolderNodes(NodeIds) [IN]");

            IDictionary<NodeId, IApplicationFolderNodeCache> result = null;
            ServiceResult res = null;
            try
            {
                // Same empty check, deduplication and creator conversion as the module ID batch.
                res = this.browseService.GetFolderNodesByIds(this.settings.ProjectId, folderNodeIds.Distinct(), out result);
            }
            catch (Exception e)
            {
                ExceptionHandler.HandleWCFException(e);
            }

            res.ThrowExceptionIfError();

            this.logger.Debug("GetFolderNodes(NodeIds) [OUT]");

            return this.creator.CreateFolderNodesByIds(result);
        }

        /// <summary>
        /// FolderHierarchyPath で指定した任意のApplicationFolderNode
        /// </summary>
        /// <param name="folderHierarchyPath">ApplicationFolderNodeのPath</param>
        /// <returns>ApplicationFolderNode</returns>
        public IApplicationFolderNode GetFolderNode(string folderHierarchyPath)
        {
            if (folderHierarchyPath == null)
            {
                throw new ArgumentNullException("folderHierarchyPath");
            }

            this.logger.Debug("GetFolderNode(string) [IN]");

            IList<string> folderHierarchyPaths = new List<string>() { folderHierarchyPath };
            // The path string is used unchanged as the lookup key into the batch result.
            IApplicationFolderNode result = this.GetFolderNodes(folderHierarchyPaths)[folderHierarchyPath];
            if (result == null)
            {
                throw new NotFoundException(ErrorCodeDetailServerInternalBrowseService.NotFoundApplicationNode, string.Format(CultureInfo.InvariantCulture, "Folder not found. Path = {0}", folderHierarchyPath));
            }

            this.logger.Debug("GetFolderNode(string) [OUT]");

            return result;
        }

        /// <summary>
        /// FolderHierarchyPath で指定した任意のApplicationFolderNode
        /// </summary>
        /// <param name="folderHierarchyPaths">ApplicationFolderNodeのPathを指定したリスト</param>
        /// <returns>ApplicationFolderNode</returns>
        public IDictionary<string, IApplicationFolderNode> GetFolderNodes(IEnumerable<string> folderHierarchyPaths)
        {
            if (folderHierarchyPaths == null)
            {
                throw new ArgumentNullException("folderHierarchyPaths");
            }

            if (folderHierarchyPaths.Count() == 0)
            {
                return new Dictionary<string, IApplicationFolderNode>();
            }

            this.logger.Debug("GetFolderNodes(strings) [IN]");

            IDictionary<string, IApplicationFolderNodeCache> result = null;
            ServiceResult res = null;
            try
            {
                // Distinct on strings uses default ordinal, case-sensitive equality. For example,
                // "A/B" and "a/b" are both sent as separate paths.
                res = this.browseService.GetFolderNodesByHierarchyPaths(this.settings.ProjectId, folderHierarchyPaths.Distinct(), out result);
            }
            catch (Exception e)
            {
                ExceptionHandler.HandleWCFException(e);
            }

            res.ThrowExceptionIfError();

            this.logger.Debug("GetFolderNodes(strings) [OUT]");

            return this.creator.CreateFolderNodesByHierarchyPaths(result);
        }

        #endregion

        #region version
        /// <summary>
        /// 表示していじるデータが最新か返します
        /// </summary>
        /// <returns>true:最新　false:最新ではない</returns>
        public bool IsLatest()
        {
            // Once the aggregator reports that the data is not latest, the answer is false without
            // a server round trip. Only while it still reports latest is the server version
            // fetched.
            if (!this.versionAggregation.IsLatest)
            {
                this.logger.Debug("IsLatest() IsLatest == false.");

                return false;
            }

            this.logger.Debug("IsLatest() [IN]");

            // The server version is fetched and recorded here. IsLatest is read again afterwards,
            // so the value returned reflects the version just obtained.
            this.versionAggregation.UpdateServerVersion(this.GetVersion());

            this.logger.Debug(string.Format(CultureInfo.InvariantCulture, "IsLatest() IsLatest = {0} [OUT]", this.versionAggregation.IsLatest));

            return this.versionAggregation.IsLatest;
        }
        #endregion

        #region Search
        /// <summary>
        /// Application全体からNameが指定の文字列が含まれるかで検索する
        /// </summary>
        /// <param name="value">Nameに指定する部分文字列</param>
        /// <returns>ApplicationNodeとnameの一致した位置をkey=開始位置、value=文字数としてもつCollection</returns>
        public ApplicationNameSearchResultCollection SearchByName(string value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            // The validator is applied before logging or any request. A rejected string raises
            // OutOfRangeException with the SearchByName error code.
            if (ApplicationBrowseContentValidator.ValidateForSearchByName(value) == false)
            {
                throw new OutOfRangeException(
                    ErrorCodeDetailServerServiceBrowseService.ArgumentOutOfRangeApplicationSearchByName,
                    "Search string length is out of range. Maximum length is 32 characters.");
            }

            this.logger.Debug("SearchByName(string) [IN]");

            ApplicationNameSearchResultCacheCollection result = null;
            ServiceResult res = null;
            try
            {
                // The whole application is searched by name for this project, and the matches come
                // back as a cache collection.
                res = this.browseService.SearchByNameForApplication(this.settings.ProjectId, value, out result);
            }
            catch (Exception e)
            {
                ExceptionHandler.HandleWCFException(e);
            }

            res.ThrowExceptionIfError();

            this.logger.Debug("SearchByName(string) [OUT]");

            // Each result, per the doc comment, carries the matched node plus the match positions
            // as start and length pairs, built by the creator.
            return this.creator.CreateNameSearchResultCollection(result);
        }
        /// <summary>
        /// Application全体からTag Nameが指定の文字列が含まれるかで検索する
        /// </summary>
        /// <param name="tagName">指定のTag Name</param>
        /// <returns>ITagNameSearchResultのインスタンスを返します。</returns>
        /// <remarks>返却していただいたITagNameSearchResult（有効）はルール検索で使用されます。</remarks>
        public ITagNameSearchResult SearchByTagName(string tagName)
        {
            // Null tag names are rejected through ArgumentChecker instead of an explicit throw,
            // unlike SearchByName.
            ArgumentChecker.CheckNull(tagName, "tagName");

            // Uses its own validator and its own error code, distinct from the name search.
            if (ApplicationBrowseContentValidator.ValidateForSearchByTagName(tagName) == false)
            {
                throw new OutOfRangeException(
                    ErrorCodeDetailServerServiceBrowseService.ArgumentOutOfRangeApplicationSearchByTagName,
                    "Tag name search characters length is out of range. Maximum length is 32 characters.");
            }

            this.logger.Debug("SearchByTagName(string) [IN]");

            TagNameSearchResultCache searchResult = null;
            ServiceResult res = null;
            try
            {
                // The current AccessLibVersion is sent with the tag name. This is the only request
                // in this class that includes it.
                res = this.browseService.SearchByTagNameForApplication(this.settings.ProjectId, AccessLibVersion.CurrentAccessLibVersion, tagName, out searchResult);
            }
            catch (Exception e)
            {
                ExceptionHandler.HandleWCFException(e);
            }

            res.ThrowExceptionIfError();

            this.logger.Debug("SearchByTagName(string) [OUT]");

            // The creator wraps the cache result in an ITagNameSearchResult, which, per the
            // remarks, is later used by rule search.
            return this.creator.CreateTagNameSearchResult(searchResult);

        }
        /// <summary>
        /// Application全体からFunctionBlockTypeが指定の文字列が含まれるかで検索する
        /// </summary>
        /// <param name="functionBlockTypes">検索するFunctionBlockTypeの一覧</param>
        /// <returns>IApplicationModuleNodeを返します。</returns>
        public IEnumerable<IApplicationModuleNode> SearchByFunctionBlockType(IEnumerable<string> functionBlockTypes)
        {
            ArgumentChecker.CheckNull(functionBlockTypes, "functionBlockTypes");

            // An empty type list returns a new empty list without a request. Any returns after
            // reading the first element.
            if (functionBlockTypes.Any() == false)
            {
                return new List<IApplicationModuleNode>();
            }

            this.logger.Debug("SearchByFunctionBlockType [IN]");

            IEnumerable<IApplicationModuleNodeCache> moduleNodeCache = null;
            // This call goes through ServiceAccessorHelper.RequestToServer, which receives the
            // whole service call as a lambda. The out variable is assigned inside the lambda and
            // read only after RequestToServer returns.
            ServiceAccessorHelper.RequestToServer(() => this.browseService.SearchByFunctionBlockTypeForApplication(this.settings.ProjectId, functionBlockTypes.Distinct(), out moduleNodeCache));

            // The module caches found by type are converted one for one into module nodes by the
            // creator.
            IEnumerable<IApplicationModuleNode> result = this.creator.CreateModuleNodes(moduleNodeCache);

            this.logger.Debug("SearchByFunctionBlockType [OUT]");

            return result;
        }
        #endregion

        #region Reference

        /// <summary>
        /// グループモジュールIDから基となったモジュールIDを取得する
        /// </summary>
        /// <param name="groupApplicationModuleIds">グループモジュールID</param>
        /// <returns>グループモジュールIDと基となったモジュールIDの辞書</returns>
        public IDictionary<GroupApplicationModuleId, IEnumerable<ApplicationModuleId>> GetApplicationModuleIds(IEnumerable<GroupApplicationModuleId> groupApplicationModuleIds)
        {
            ArgumentChecker.CheckNull(groupApplicationModuleIds, "groupApplicationModuleIds");

            // An empty input returns an empty dictionary without contacting the server.
            if (groupApplicationModuleIds.Any() == false)
            {
                return new Dictionary<GroupApplicationModuleId, IEnumerable<ApplicationModuleId>>();
            }

            this.logger.Debug("GetApplicationModuleIds(IEnumerable<GroupApplicationModuleId>) [IN]");

            // Filled inside the RequestToServer lambda below through the captured out variable,
            // then returned without a creator step.
            IDictionary<GroupApplicationModuleId, IEnumerable<ApplicationModuleId>> result = null;

            // Getにしているが、ファイルシステムから取得しない(NameでDB引くだけ)のでサービスアクセスの方が適切
            ServiceAccessorHelper.RequestToServer(() => this.browseService.GetApplicationModuleIdsByGroupApplicationModuleIds(this.settings.ProjectId, groupApplicationModuleIds.Distinct(), out result));

            this.logger.Debug("GetApplicationModuleIds(IEnumerable<GroupApplicationModuleId>) [OUT]");

            return result;
        }

        /// <summary>
        /// グループモジュールIDから各ノードへの割り付け情報を取得する
        /// </summary>
        /// <param name="groupApplicationModuleIds">グループモジュールID</param>
        /// <returns>グループモジュールID果各ノードへの割り付け情報の辞書</returns>
        public IDictionary<GroupApplicationModuleId, ModuleAllocationInfo> GetGroupModuleAllocation(IEnumerable<GroupApplicationModuleId> groupApplicationModuleIds)
        {
            ArgumentChecker.CheckNull(groupApplicationModuleIds, "groupApplicationModuleIds");

            // An empty input returns an empty dictionary and makes no request.
            if (groupApplicationModuleIds.Any() == false)
            {
                return new Dictionary<GroupApplicationModuleId, ModuleAllocationInfo>();
            }

            this.logger.Debug("GetGroupModuleAllocation(IEnumerable<GroupApplicationModuleId>) [IN]");

            // The allocation dictionary is returned exactly as the service produced it.
            IDictionary<GroupApplicationModuleId, ModuleAllocationInfo> result = null;

            // Getにしているが、ファイルシステムから取得しない(NameでDB引くだけ)のでサービスアクセスの方が適切
            ServiceAccessorHelper.RequestToServer(() => this.browseService.GetGroupModuleAllocationByGroupAppModuleIds(this.settings.ProjectId, groupApplicationModuleIds.Distinct(), out result));

            this.logger.Debug("GetGroupModuleAllocation(IEnumerable<GroupApplicationModuleId>) [OUT]");

            return result;
        }

        /// <summary>
        /// グループモジュールIDからグループモジュールノードを取得する
        /// </summary>
        /// <param name="groupApplicationModuleIds">グループモジュールID</param>
        /// <returns>グループモジュールID果各ノードへの割り付け情報の辞書</returns>
        public IDictionary<GroupApplicationModuleId, IGroupApplicationModuleNode> GetGroupApplicationModuleNodes(IEnumerable<GroupApplicationModuleId> groupApplicationModuleIds)
        {
            ArgumentChecker.CheckNull(groupApplicationModuleIds, "groupApplicationModuleIds");

            // An empty input returns an empty dictionary and makes no request.
            if (groupApplicationModuleIds.Any() == false)
            {
                return new Dictionary<GroupApplicationModuleId, IGroupApplicationModuleNode>();
            }

            this.logger.Debug("GetGroupApplicationModuleNodes(IEnumerable<GroupApplicationModuleId>) [IN]");

            IDictionary<GroupApplicationModuleId, IGroupApplicationModuleNodeCache> result = null;

            // IDs are deduplicated before sending, as in the other group module queries.
            ServiceAccessorHelper.RequestToServer(() => this.browseService.GetGroupApplicationModuleNodesByGroupAppModuleIds(this.settings.ProjectId, groupApplicationModuleIds.Distinct(), out result));

            // Keys are copied unchanged. Each non-null cache value becomes a node through
            // CreateGroupApplicationModuleNode, so a key the server returned with a null value
            // stays in the map with a null node instead of being dropped.
            Dictionary<GroupApplicationModuleId, IGroupApplicationModuleNode> convertedResult = result.ToDictionary(
                                kvp => kvp.Key,
                                kvp =>
                                {
                                    if (kvp.Value == null)
                                    {
                                        return null;
                                    }

                                    return this.creator.CreateGroupApplicationModuleNode(kvp.Value);
                                }
                            );

            this.logger.Debug("GetGroupApplicationModuleNodes(IEnumerable<GroupApplicationModuleId>) [OUT]");

            return convertedResult;
        }
        #endregion

        #endregion

        #region Private Methods

        /// <summary>
        /// Commitイベントが発生した時に実行される
        /// </summary>
        /// <param name="e">CommitCompletedEventArgs</param> 
        private void OnCommitCompleted(CommitCompletedEventArgs e)
        {
            // Because this runs as an event handler, a null argument throws back into the
            // publisher's raising code.
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }

            // 現在のバージョンが古い場合は何もしない
            if (!versionAggregation.IsLatest)
            {
                // Once the data is already stale, later commits add nothing, so no version is
                // recorded here.
                this.logger.Debug("OnCommitCompleted() IsLatest == false.");

                return;
            }

            this.logger.Debug("OnCommitCompleted() [IN]");

            // Two independent triggers are checked: changes to the application browse items shown
            // in the display, and binding changes in the FCS system browse set. Either one alone
            // is enough to update the versions.
            bool isChangedInDisplay = ChangedFileSetConfirmor.IsChangeInDisplay(e.OrganizedCommitItemSet.Browse.Application);

            bool isChangedBinding = ChangedFileSetConfirmor.IsChangedBinding(e.OrganizedCommitItemSet.Browse.System.FCS);

            // A commit that touches neither leaves the aggregator as it was, so IsLatest keeps its
            // current answer.
            if (!isChangedInDisplay && !isChangedBinding)
            {
                this.logger.Debug(
                    string.Format(CultureInfo.InvariantCulture, "OnCommitCompleted() isChangedInDisplay == {0}. isChangedBinding == {1}.", isChangedInDisplay, isChangedBinding));

                return;
            }

            // The commit's ChangeSetId is recorded as the display version before the server
            // version is fetched, so both values are set when IsLatest is next evaluated.
            this.versionAggregation.UpdateDisplayVersion(e.ChangeSetId);

            // An exception from GetVersion here propagates out of the event handler to the code
            // that raised OnCommitCompleted.
            this.versionAggregation.UpdateServerVersion(this.GetVersion());

            this.logger.Debug("OnCommitCompleted() [OUT]");
        }

        /// <summary>
        /// サーバからバージョンを取得します。
        /// </summary>
        /// <returns>BrowseContentVersion</returns>
        private BrowseContentVersion GetVersion()
        {
            // Fetches the current application version for the project. It is used both by IsLatest
            // and by the commit handler.
            this.logger.Debug("GetVersion() [IN]");

            BrowseContentVersion version = null;
            ServiceResult result = null;
            try
            {
                result = this.browseService.GetApplicationVersion(this.settings.ProjectId, out version);
            }
            catch (Exception e)
            {
                ExceptionHandler.HandleWCFException(e);
            }

            // The result is checked before the version is returned, so a service error never
            // reaches the aggregator as a null version.
            result.ThrowExceptionIfError();

            this.logger.Debug("GetVersion() [OUT]");

            return version;
        }

        #endregion
    }
}
