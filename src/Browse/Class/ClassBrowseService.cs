using System;
using System.Linq;
using System.Collections.Generic;

using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.Validator;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.Package;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.ChangedFile;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class
{
    /// <summary>
    /// Browse service for class.
    /// </summary>
    internal class ClassBrowseService : IClassBrowseService
    {
        #region fields

        /// <summary>
        /// Logger.
        /// </summary>
        private readonly ILogger logger;

        /// <summary>
        /// Bottom client.
        /// </summary>
        private IBrowseService browseService;

        /// <summary>
        /// Settings used in this service.
        /// </summary>
        private BrowseServiceSettings settings;

        /// <summary>
        /// Mapping of tree type to BrowseContentVersionAggregator. 
        /// </summary>
        private IDictionary<ClassModuleTreeType, BrowseContentVersionAggregator> treeType2VersionAggregator;

        /// <summary>
        /// Obeject to create class module info.
        /// </summary>
        private IClassBrowseContentCreator moduleInfoCreator;

        /// <summary>
        /// Notifier of the end of commit.
        /// </summary>
        private ICommitEventPublisher commitEventPublisher;

        #endregion

        #region constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="settings">Settings used in this service.</param>
        /// <param name="browseService">Instance of IBrowseService.</param>
        /// <param name="moduleInfoCreator">Object to create class module info.</param>
        /// <param name="locator">Function locator.</param>
        public ClassBrowseService(BrowseServiceSettings settings, IBrowseService browseService, IClassBrowseContentCreator moduleInfoCreator, IFunctionLocator locator)
        {
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
            this.browseService = browseService;
            this.settings = settings;
            
            // Only the Modules and GroupModules trees are tracked; any other ClassModuleTreeType
            // used as a key in IsLatest or OnCommitCompleted throws KeyNotFoundException, so a new
            // tree type must be added here before it is looked up.
            this.treeType2VersionAggregator = new Dictionary<ClassModuleTreeType, BrowseContentVersionAggregator>()
            {
                { ClassModuleTreeType.Modules, new BrowseContentVersionAggregator() },
                { ClassModuleTreeType.GroupModules, new BrowseContentVersionAggregator() },
            };

            this.moduleInfoCreator = moduleInfoCreator;

            this.commitEventPublisher = locator.LookUp<ICommitEventPublisher>();
            // The handler is subscribed for the lifetime of the publisher and is never removed in
            // this class, so the publisher keeps this service alive and keeps calling it after
            // every commit.
            this.commitEventPublisher.OnCommitCompleted += OnCommitCompleted;
        }

        #endregion

        #region public method

        /// <summary>
        /// Gets all class module.
        /// </summary>
        /// <returns>Class modules.</returns>
        public IEnumerable<IClassModuleInfo> GetClassModules()
        {
            this.logger.Debug("GetClassModules()");

            bool isUpdated = false;
            // The out value is discarded; calling this overload still advances the Modules
            // version, so later IsLatest checks reflect this fetch.
            return this.GetClassModules(out isUpdated);
        }

        /// <summary>
        /// Gets all class module.
        /// </summary>
        /// <param name="isUpdated">Set true, if data were updated.</param>
        /// <returns>Class modules.</returns>
        public IEnumerable<IClassModuleInfo> GetClassModules(out bool isUpdated)
        {
            this.logger.Debug("GetClassModules(bool) [IN]");

            // send a request to server.

            IClassModuleInfoPackage modules = null;
            ServiceResult result = null;
            try
            {
                result = this.browseService.GetClassModules(this.settings.ProjectId, out modules);
            }
            catch (Exception ex)
            {
                // The handler is expected to rethrow as a communication or server exception; if it
                // returned normally, result would still be null and the next line would throw
                // NullReferenceException.
                ExceptionHandler.HandleWCFException(ex);
            }
            // This must run before modules is used, because on a server error the out package may
            // be null.
            result.ThrowExceptionIfError();

            // make class module info enumeratee using received package.

            IEnumerable<IClassModuleInfo> classModuleInfoSet = this.moduleInfoCreator.CreateClassModules(modules.ClassModuleInfoCaches);

            // update version
            isUpdated = this.treeType2VersionAggregator[ClassModuleTreeType.Modules].UpdateLatestVersion(modules.Version);

            this.logger.Debug("GetClassModules(bool) [OUT]");
            return classModuleInfoSet;
        }

        /// <summary>
        /// Gets class modules corresponding specified ClassModuleIds.
        /// </summary>
        /// <param name="ids">ClassModuleIds.</param>
        /// <returns>Key is ClassModuleId and value is ClassModuleInfo. Value may be null, when class module does not exist.</returns>
        /// <exception cref="ArgumentNullException">Set,when any(parameter/s) is null object.</exception>
        /// <exception cref="CommunicationException">Set, when communication failure.</exception>
        /// <exception cref="ServerAccessException">Set, when receive any error from Server.</exception>
        public IDictionary<ClassModuleId, IClassModuleInfo> GetClassModules(IEnumerable<ClassModuleId> ids)
        {
            // check
            ArgumentChecker.CheckNull(ids, nameof(ids));

            // An empty id set short-circuits without a server call or a debug log, and returns a
            // fresh empty dictionary that the caller may modify.
            if (ids.Any() == false)
            {
                return new Dictionary<ClassModuleId, IClassModuleInfo>();
            }

            this.logger.Debug("GetClassModules(ClassModuleIds) [IN]");

            // send a request to server.

            IDictionary<ClassModuleId, IClassModuleInfoCache> infoCaches = null;
            ServiceResult result = null;
            try
            {
                // Duplicate ids are removed before sending, so the returned dictionary has at most
                // one key per id, e.g. {A, A, B} is requested as {A, B}.
                result = this.browseService.GetClassModulesByIds(this.settings.ProjectId, ids.Distinct(), out infoCaches);
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleWCFException(ex);
            }
            result.ThrowExceptionIfError();

            // make class module info dictionary using received package.

            IDictionary<ClassModuleId, IClassModuleInfo> classModuleInfoDictionary = this.moduleInfoCreator.CreateClassModules(infoCaches);

            this.logger.Debug("GetClassModules(ClassModuleIds) [OUT]");
            return classModuleInfoDictionary;
        }

        /// <summary>
        /// Get the instance of ClassModuleInfo corresponding the ClassModuleId.
        /// </summary>
        /// <param name="id">ClassModuleId.</param>
        /// <returns>ClassModuleInfo. Returns null, when module does not exist.</returns>
        /// <exception cref="ArgumentNullException">Set, when any argument is null.</exception>
        /// <exception cref="CommunicationException">Set, when communication failure.</exception>
        /// <exception cref="ServerAccessException">Set, when receive any error from Server.</exception>
        public IClassModuleInfo GetClassModule(ClassModuleId id)
        {
            //check
            if (id == null)
            {
                throw new ArgumentNullException(nameof(id));
            }

            this.logger.Debug("GetClassModule(ClassModuleId) [IN]");

            // send a request to server.

            IClassModuleInfoCache infoCache = null;
            ServiceResult result = null;
            try
            {
                // Unlike the list lookups, a missing module is not an error here; the creator is
                // given the received cache, which may be null, and the result is then null.
                result = this.browseService.GetClassModuleById(this.settings.ProjectId, id, out infoCache);
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleWCFException(ex);
            }
            result.ThrowExceptionIfError();

            this.logger.Debug("GetClassModule(ClassModuleId) [OUT]");

            // make class module info using received cache.
            return this.moduleInfoCreator.CreateClassModule(infoCache);
        }

        /// <summary>
        /// Get the instance of ClassModuleInfo corresponding the ClassModuleName.
        /// </summary>
        /// <param name="name">ClassModuleName.</param>
        /// <returns>ClassModuleInfo. Returns null, when module does not exist.</returns>
        /// <exception cref="ArgumentNullException">Set, when any argument is null.</exception>
        /// <exception cref="CommunicationException">Set, when communication failure.</exception>
        /// <exception cref="ServerAccessException">Set, when receive any error from Server.</exception>
        public IClassModuleInfo GetClassModule(ClassModuleName name)
        {
            // check
            if (name == null)
            {
                throw new ArgumentNullException(nameof(name));
            }

            this.logger.Debug("GetClassModule(ClassModuleName) [IN]");

            // send a request to server.

            IClassModuleInfoCache infoCache = null;
            ServiceResult result = null;
            try
            {
                result = this.browseService.GetClassModuleByName(this.settings.ProjectId, name, out infoCache);
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleWCFException(ex);
            }
            result.ThrowExceptionIfError();

            this.logger.Debug("GetClassModule(ClassModuleName) [OUT]");

            // make class module info using received cache.
            return this.moduleInfoCreator.CreateClassModule(infoCache);
        }

        /// <summary>
        /// Gets all group class module.
        /// </summary>
        /// <returns>Group class module set.</returns>
        public IEnumerable<IGroupClassModuleInfo> GetAllGroupClassModules()
        {
            this.logger.Debug("GetAllGroupClassModules()");

            bool isUpdated = false;
            // The out value is discarded, but the GroupModules version is still advanced by the
            // called overload.
            return this.GetAllGroupClassModules(out isUpdated);
        }

        /// <summary>
        /// Gets all group class module.
        /// </summary>
        /// <param name="isUpdated">Set true, if data were updated.</param>
        /// <returns>Group class module set.</returns>
        public IEnumerable<IGroupClassModuleInfo> GetAllGroupClassModules(out bool isUpdated)
        {
            this.logger.Debug("GetAllGroupClassModules(bool) [IN]");

            // send a request to server.

            IGroupClassModuleInfoPackage groupClassModuleInfoPackage = null;
            // RequestToServer wraps the call and checks its result, so the package is only used
            // after a successful reply.
            ServiceAccessorHelper.RequestToServer(
                () => this.browseService.GetAllGroupClassModules(this.settings.ProjectId, out groupClassModuleInfoPackage));

            // make metadata component set using received package.

            IEnumerable<IGroupClassModuleInfo> groupClassModuleInfoSet = this.moduleInfoCreator.CreateGroupClassModules(groupClassModuleInfoPackage.GroupClassModuleInfoCaches);

            // update version
            isUpdated = this.treeType2VersionAggregator[ClassModuleTreeType.GroupModules].UpdateLatestVersion(groupClassModuleInfoPackage.Version);

            this.logger.Debug("GetAllGroupClassModules(bool) [OUT]");
            return groupClassModuleInfoSet;
        }

        /// <summary>
        /// Gets class module set that are appropriate for child of module root(FunctionModules folder).
        /// </summary>
        /// <returns>Module that are appropriate for child of module root.</returns>
        public IClassNodeSet GetModuleRootChildren()
        {
            this.logger.Debug("GetModuleRootChildren() [IN]");

            // send a request to server.

            IClassNodeSetCache classNodeSetCache = null;
            ServiceAccessorHelper.RequestToServer(
                () => this.browseService.GetClassModuleRootChildren(settings.ProjectId, out classNodeSetCache));

            // make class node set using received cache.
            IClassNodeSet classNodeSet = this.moduleInfoCreator.CreateClassNodeSet(classNodeSetCache);

            this.logger.Debug("GetModuleRootChildren() [OUT]");
            return classNodeSet;
        }

        /// <summary>
        /// Gets children model based on ClassNodeId.
        /// </summary>
        /// <param name="classNodeId">ClassNodeId.</param>
        /// <returns>Class node children.</returns>
        public IClassNodeSet GetChildren(ClassNodeId classNodeId)
        {
            // check
            ArgumentChecker.CheckNull(classNodeId, nameof(classNodeId));

            this.logger.Debug("GetChildren(ClassNodeId) [IN]");

            // send a request to server.

            IClassNodeSetCache classNodeSetCache = null;
            ServiceAccessorHelper.RequestToServer(
                () => this.browseService.GetChildrenByClassNodeId(settings.ProjectId, classNodeId, out classNodeSetCache));

            // make class node set using received cache.
            IClassNodeSet classNodeSet = this.moduleInfoCreator.CreateClassNodeSet(classNodeSetCache);

            this.logger.Debug("GetChildren(ClassNodeId) [OUT]");
            return classNodeSet;
        }

        /// <summary>
        /// Gets the group class modules corresponding the GroupClassModuleId.
        /// </summary>
        /// <param name="groupClassModuleIds">GroupClassModuleName.</param>
        /// <returns>Key is GroupClassModuleId and value is GroupClassModuleInfo. Value may be null, when group class module does not exist.</returns>
        /// <exception cref="ArgumentNullException">Set,when any(parameter/s) is null object.</exception>
        /// <exception cref="CommunicationException">Set, when communication failure.</exception>
        /// <exception cref="ServerAccessException">Set, when receive any error from Server.</exception>
        public IDictionary<GroupClassModuleId, IGroupClassModuleInfo> GetGroupClassModules(IEnumerable<GroupClassModuleId> groupClassModuleIds)
        {
            // check
            ArgumentChecker.CheckNull(groupClassModuleIds, nameof(groupClassModuleIds));

            this.logger.Debug("GetGroupClassModules(IEnumerable<GroupClassModuleId>) [IN]");

            // In the group id, group name and class node id lookups the IN log comes before the
            // empty check; in the others the empty check comes first. Either way an empty input
            // makes no server call.
            if (groupClassModuleIds.Any() == false)
            {
                return new Dictionary<GroupClassModuleId, IGroupClassModuleInfo>();
            }

            // send a request to server.

            IDictionary<GroupClassModuleId, IGroupClassModuleInfoCache> groupClassModuleInfoCaches = null;
            ServiceAccessorHelper.RequestToServer(
                () => this.browseService.GetGroupClassModulesByGroupClassModuleIds(settings.ProjectId, groupClassModuleIds.Distinct(), out groupClassModuleInfoCaches));

            // make group class module info dictionary using received cache.
            IDictionary<GroupClassModuleId, IGroupClassModuleInfo> groupClassModuleInfoDictionary = this.moduleInfoCreator.CreateGroupClassModules(groupClassModuleInfoCaches);

            this.logger.Debug("GetGroupClassModules(IEnumerable<GroupClassModuleId>) [OUT]");
            return groupClassModuleInfoDictionary;
        }

        /// <summary>
        /// Gets the group class modules corresponding the GroupClassModuleName.
        /// </summary>
        /// <param name="groupClassModuleNames">GroupClassModuleName.</param>
        /// <returns>Key is GroupClassModuleName and value is GroupClassModuleInfo. Value may be null, when group class module does not exist.</returns>
        /// <exception cref="ArgumentNullException">Set,when any(parameter/s) is null object.</exception>
        /// <exception cref="CommunicationException">Set, when communication failure.</exception>
        /// <exception cref="ServerAccessException">Set, when receive any error from Server.</exception>
        public IDictionary<GroupClassModuleName, IGroupClassModuleInfo> GetGroupClassModules(IEnumerable<GroupClassModuleName> groupClassModuleNames)
        {
            // check
            ArgumentChecker.CheckNull(groupClassModuleNames, nameof(groupClassModuleNames));

            this.logger.Debug("GetGroupClassModules(IEnumerable<GroupClassModuleName>) [IN]");

            if (groupClassModuleNames.Any() == false)
            {
                return new Dictionary<GroupClassModuleName, IGroupClassModuleInfo>();
            }

            // send a request to server.

            IDictionary<GroupClassModuleName, IGroupClassModuleInfoCache> groupClassModuleInfoCaches = null;
            ServiceAccessorHelper.RequestToServer(
                () => this.browseService.GetGroupClassModulesByGroupClassModuleNames(settings.ProjectId, groupClassModuleNames.Distinct(), out groupClassModuleInfoCaches));

            // make group class module info dictionary using received cache.
            IDictionary<GroupClassModuleName, IGroupClassModuleInfo> groupClassModuleInfoDictionary = this.moduleInfoCreator.CreateGroupClassModules(groupClassModuleInfoCaches);

            this.logger.Debug("GetGroupClassModules(IEnumerable<GroupClassModuleName>) [OUT]");
            return groupClassModuleInfoDictionary;
        }

        /// <summary>
        /// Gets the class folders corresponding the ClassNodeId.
        /// </summary>
        /// <param name="classNodeIds">ClassNodeId.</param>
        /// <returns>Key is ClassNodeId and value is ClassFolderInfo. Value may be null, when class folder does not exist.</returns>
        /// <exception cref="ArgumentNullException">Set,when any(parameter/s) is null object.</exception>
        /// <exception cref="CommunicationException">Set, when communication failure.</exception>
        /// <exception cref="ServerAccessException">Set, when receive any error from Server.</exception>
        public IDictionary<ClassNodeId, IClassFolderInfo> GetClassFolders(IEnumerable<ClassNodeId> classNodeIds)
        {
            // check
            ArgumentChecker.CheckNull(classNodeIds, nameof(classNodeIds));

            this.logger.Debug("GetClassFolders(IEnumerable<ClassNodeId>) [IN]");

            if (classNodeIds.Any() == false)
            {
                return new Dictionary<ClassNodeId, IClassFolderInfo>();
            }

            // send a request to server.

            IDictionary<ClassNodeId, IClassFolderInfoCache> classFolderInfoCaches = null;
            ServiceAccessorHelper.RequestToServer(
                () => this.browseService.GetClassFoldersByClassNodeIds(settings.ProjectId, classNodeIds.Distinct(), out classFolderInfoCaches));

            // make class folder info dictionary using received cache.
            IDictionary<ClassNodeId, IClassFolderInfo> classFolderInfoDictionary = this.moduleInfoCreator.CreateClassFolders(classFolderInfoCaches);

            this.logger.Debug("GetClassFolders(IEnumerable<ClassNodeId>) [OUT]");
            return classFolderInfoDictionary;
        }

        /// <summary>
        /// Get the class folder corresponding to the ClassFolderName.
        /// </summary>
        /// <param name="classFolderNames">Class folder names.</param>
        /// <returns>Dictionary whose key is ClassFolderName and value is IClassFolderInfo.</returns>
        public IDictionary<ClassFolderName, IClassFolderInfo> GetClassFolders(IEnumerable<ClassFolderName> classFolderNames)
        {
            // check
            ArgumentChecker.CheckNull(classFolderNames, nameof(classFolderNames));

            if (classFolderNames.Any() == false)
            {
                return new Dictionary<ClassFolderName, IClassFolderInfo>();
            }

            this.logger.Debug("GetClassFolders(IEnumerable<ClassFolderName>) [IN]");

            // send a request to server.

            IDictionary<ClassFolderName, IClassFolderInfoCache> classFolderInfoCaches = null;
            ServiceAccessorHelper.RequestToServer(
                () => this.browseService.GetClassFoldersByClassFolderNames(settings.ProjectId, classFolderNames.Distinct(), out classFolderInfoCaches));

            // make class folder info dictionary using received cache.
            IDictionary<ClassFolderName, IClassFolderInfo> classFolderInfoDictionary = this.moduleInfoCreator.CreateClassFolders(classFolderInfoCaches);

            this.logger.Debug("GetClassFolders(IEnumerable<ClassFolderName>) [OUT]");
            return classFolderInfoDictionary;
        }

        /// <summary>
        /// Get class module shortcuts in group class module.
        /// </summary>
        /// <param name="groupClassModuleIds">GroupClassModuleIds.</param>
        /// <returns>Key is group class module id and value is class module id set.</returns>
        public IDictionary<GroupClassModuleId, IEnumerable<ClassModuleId>> GetClassModuleShortcutIds(IEnumerable<GroupClassModuleId> groupClassModuleIds)
        {
            // check
            ArgumentChecker.CheckNull(groupClassModuleIds, nameof(groupClassModuleIds));

            if (groupClassModuleIds.Any() == false)
            {
                return new Dictionary<GroupClassModuleId, IEnumerable<ClassModuleId>>();
            }

            this.logger.Debug("GetClassModuleShortcutIds(IEnumerable<GroupClassModuleId>) [IN]");

            // send a request to server.

            IDictionary<GroupClassModuleId, IEnumerable<ClassModuleId>> classModuleShortcutIdsSet = null;
            ServiceAccessorHelper.RequestToServer(
                () => this.browseService.GetClassModuleShortcutIdsByGroupClassModuleId(settings.ProjectId, groupClassModuleIds.Distinct(), out classModuleShortcutIdsSet));

            this.logger.Debug("GetClassModuleShortcutIds(IEnumerable<GroupClassModuleId>) [OUT]");
            // The server's dictionary is returned as is, without going through the content
            // creator.
            return classModuleShortcutIdsSet;
        }

        /// <summary>
        /// Get class module shortcuts in group class module.
        /// </summary>
        /// <param name="classModuleIds">ClassModeleIds.</param>
        /// <returns>Key is ClassModuleId and value is its shortcut's ClassModuleId set.</returns>
        /// <remarks>If ClassModuleId does not found, its value will be empty.</remarks>
        public IDictionary<ClassModuleId, IEnumerable<ClassModuleId>> GetClassModuleShortcutIds(IEnumerable<ClassModuleId> classModuleIds)
        {
            // check
            ArgumentChecker.CheckNull(classModuleIds, nameof(classModuleIds));

            if (classModuleIds.Any() == false)
            {
                return new Dictionary<ClassModuleId, IEnumerable<ClassModuleId>>();
            }

            this.logger.Debug("GetClassModuleShortcutIds(IEnumerable<ClassModuleId>) [IN]");

            // send a request to server.

            IDictionary<ClassModuleId, IEnumerable<ClassModuleId>> classModuleShortcutIdsSet = null;
            ServiceAccessorHelper.RequestToServer(
                () => this.browseService.GetClassModuleShortcutIdsByClassModuleId(settings.ProjectId, classModuleIds.Distinct(), out classModuleShortcutIdsSet));

            this.logger.Debug("GetClassModuleShortcutIds(IEnumerable<ClassModuleId>) [OUT]");
            // Per the remarks, an id that is not found maps to an empty set rather than being left
            // out, so callers can index by every requested id.
            return classModuleShortcutIdsSet;
        }

        /// <summary>
        /// Get class folders in group class module.
        /// </summary>
        /// <param name="groupClassModuleIds">GroupClassModuleIds.</param>
        /// <returns>Key is group class module id and value is ClassNodeId set.</returns>
        public IDictionary<GroupClassModuleId, IEnumerable<ClassNodeId>> GetClassFolderIds(IEnumerable<GroupClassModuleId> groupClassModuleIds)
        {
            // check
            ArgumentChecker.CheckNull(groupClassModuleIds, nameof(groupClassModuleIds));

            if (groupClassModuleIds.Any() == false)
            {
                return new Dictionary<GroupClassModuleId, IEnumerable<ClassNodeId>>();
            }

            this.logger.Debug("GetClassFolderIds(IEnumerble<GroupClassModuleId>) [IN]");

            // send a request to server.

            IDictionary<GroupClassModuleId, IEnumerable<ClassNodeId>> classNodeIdsSet = null;
            ServiceAccessorHelper.RequestToServer(
                () => this.browseService.GetClassFolderIdsByGroupClassModuleId(settings.ProjectId, groupClassModuleIds.Distinct(), out classNodeIdsSet));

            this.logger.Debug("GetClassFolderIds(IEnumerble<GroupClassModuleId>) [OUT]");
            return classNodeIdsSet;
        }

        /// <summary>
        /// Gets class module info set corresponding specified function block types.
        /// </summary>
        /// <param name="functionBlockTypes">Function block type set.</param>
        /// <returns>Class module info set.</returns>
        public IEnumerable<IClassModuleInfo> SearchByFunctionBlockType(IEnumerable<string> functionBlockTypes)
        {
            // check
            ArgumentChecker.CheckNull(functionBlockTypes, nameof(functionBlockTypes));

            if (functionBlockTypes.Any() == false)
            {
                // An empty type list returns a new empty list, not null, without calling the
                // server.
                return new List<IClassModuleInfo>();
            }

            this.logger.Debug("SearchByFunctionBlockType [IN]");

            // send a request to server.

            IEnumerable<IClassModuleInfoCache> infoCaches = null;
            ServiceAccessorHelper.RequestToServer(
                () => this.browseService.SearchByFunctionBlockTypeForClass(settings.ProjectId, functionBlockTypes.Distinct(), out infoCaches));

            // make class module info enumerate.

            IEnumerable<IClassModuleInfo> classModuleInfoSet = this.moduleInfoCreator.CreateClassModules(infoCaches);

            this.logger.Debug("SearchByFunctionBlockType [OUT]");
            return classModuleInfoSet;
        }

        /// <summary>
        /// Judge whether data in the browse-service is latest or not.
        /// </summary>
        /// <returns>Return true when data is latest.</returns>
        public bool IsLatest()
        {
            // Plain IsLatest checks only the Modules tree; group modules need
            // IsLatestForGroupModule.
            return this.IsLatest(ClassModuleTreeType.Modules); 
        }

        /// <summary>
        /// Judge whether data for GroupModule in the browse-service is latest or not.
        /// </summary>
        /// <returns>Return true when data is latest.</returns>
        public bool IsLatestForGroupModule()
        {
            return this.IsLatest(ClassModuleTreeType.GroupModules);
        }

        /// <summary>
        /// Gets name search result corresponding specified string as ModuleName search.
        /// </summary>
        /// <param name="value">String used as the ModuleName search.</param>
        /// <returns>Name search result.</returns>
        public ModuleNameSearchResultCollection SearchModuleByName(string value)
        {
            // Both name searches share the same length check and reject a bad string before any
            // server call or log; the message states a limit of 32 characters.
            if (ClassBrowseContentValidator.ValidateForSearchByName(value) == false)
            {
                throw new OutOfRangeException(ErrorCodeDetailServerServiceBrowseService.ArgumentOutOfRangeClassModuleSearchByName,
                    "Search string length is out of range. Maximum length is 32 characters.");
            }

            this.logger.Debug("SearchModuleByName(string) [IN]");

            ModuleNameSearchResultCacheCollection cache = null;
            ServiceAccessorHelper.RequestToServer(
                () => this.browseService.SearchModuleByNameForClass(settings.ProjectId, value, out cache));

            var nameSearchResult = this.moduleInfoCreator.CreateNameSearchResultCollection(cache);

            this.logger.Debug("SearchModuleByName(string) [OUT]");
            return nameSearchResult;
        }

        /// <summary>
        /// Gets name search result corresponding specified string as GroupModuleName search.
        /// </summary>
        /// <param name="value">String used as the GroupModuleName search.</param>
        /// <returns>Name search result.</returns>
        public GroupModuleNameSearchResultCollection SearchGroupModuleByName(string value)
        {
            if (ClassBrowseContentValidator.ValidateForSearchByName(value) == false)
            {
                throw new OutOfRangeException(ErrorCodeDetailServerServiceBrowseService.ArgumentOutOfRangeGroupClassModuleSearchByName,
                    "Search string length is out of range. Maximum length is 32 characters.");
            }

            this.logger.Debug("SearchGroupModuleByName(string) [IN]");

            GroupModuleNameSearchResultCacheCollection cache = null;
            ServiceAccessorHelper.RequestToServer(
                () => this.browseService.SearchGroupModuleByNameForClass(settings.ProjectId, value, out cache));

            var nameSearchResult = this.moduleInfoCreator.CreateNameSearchResultCollection(cache);

            this.logger.Debug("SearchGroupModuleByName(string) [OUT]");
            return nameSearchResult;
        }

        #endregion

        #region private method

        /// <summary>
        /// Action invoked upon commit completion.
        /// </summary>
        /// <param name="e">Completion commit event data.</param>
        /// <remarks>When VersionEntry is up to date, update VersionEntry.</remarks>
        private void OnCommitCompleted(CommitCompletedEventArgs e)
        {
            // If it is not necessary to update, the subsequent processing is unnecessary.
            if (this.treeType2VersionAggregator.Values.All(x => x.IsLatest == false))
            {
                this.logger.Debug("OnCommitCompleted() IsLatest(ClassModuleTreeType) == false.");
                return;
            }

            this.logger.Debug("OnCommitCompleted() [IN]");

            // Acquire class metadata update status.
            var classChangedFileSet = e.OrganizedCommitItemSet.Browse.Class;

            // A commit that touched nothing shown in the browser leaves both versions alone.
            if (ChangedFileSetConfirmor.IsChangeInDisplay(classChangedFileSet) == false)
            {
                return;
            }

            // Only Add, Modify and Replace changes are looked up. Removed items cannot be fetched
            // again, so they are not used to pick the tree to refresh.
            var updateTargetFileActionTypeList = new List<ChangeActionType>()
            {
                ChangeActionType.Add,
                ChangeActionType.Modify,
                ChangeActionType.Replace,
            };

            foreach (var updatedTreeType in this.SelectUpdateTargetTreeType(classChangedFileSet, updateTargetFileActionTypeList))
            {
                // Only a tree that is still current is moved forward. A tree that was already
                // stale stays stale until it is reloaded, so this commit cannot hide an earlier
                // missed change.
                if (this.treeType2VersionAggregator[updatedTreeType].IsLatest)
                {
                    // The display version is set to this commit's change set before the server
                    // version is read again, so the two match when nothing else was committed in
                    // between.
                    this.treeType2VersionAggregator[updatedTreeType].UpdateDisplayVersion(e.ChangeSetId);
                    // This makes one server round trip per affected tree, each inside the commit
                    // event.
                    this.treeType2VersionAggregator[updatedTreeType].UpdateServerVersion(this.GetVersion(updatedTreeType));
                }
            }

            this.logger.Debug("OnCommitCompleted() [OUT]");
        }

        /// <summary>
        /// Gets BrowseContentVersion from server.
        /// </summary>
        /// <param name="classModuleTreeType">ClassModuleTreeType used to identify the tree managed by server.</param>
        /// <returns>BrowseContentVersion.</returns>
        private BrowseContentVersion GetVersion(ClassModuleTreeType classModuleTreeType)
        {
            this.logger.Debug("GetVersion() [IN]");

            // send a request to server.

            IDictionary<ClassModuleTreeType, BrowseContentVersion> typeVersionMap = null;
            ServiceResult result = null;
            try
            {
                result = this.browseService.GetClassVersionByClassModuleTreeTypeList(
                    this.settings.ProjectId,
                    new List<ClassModuleTreeType>() { classModuleTreeType },
                    out typeVersionMap);
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleWCFException(ex);
            }
            result.ThrowExceptionIfError();

            this.logger.Debug("GetVersion() [OUT]");
            // The indexer throws KeyNotFoundException if the server's map leaves out the requested
            // tree type.
            return typeVersionMap[classModuleTreeType];
        }

        /// <summary>
        /// Choice update target tree type.
        /// </summary>
        /// <param name="classChangedFileSet">Information of changed content.</param>
        /// <param name="targetChangedActionTypeList">Type of change for update.</param>
        /// <returns>ClassModuleTreeType.</returns>
        private IEnumerable<ClassModuleTreeType> SelectUpdateTargetTreeType(
            IClassChangedFileSet classChangedFileSet, 
            IEnumerable<ChangeActionType> targetChangedActionTypeList)
        {
            var moduleMetaIdList = new List<ClassModuleId>();
            var classFolderMetaIdList = new List<ClassNodeId>();

            foreach (ChangeActionType type in targetChangedActionTypeList)
            {
                // The module id is taken from a GUID inside the changed file's path, not from an
                // id field, so changes to that path layout affect which modules are looked up.
                moduleMetaIdList.AddRange(classChangedFileSet.Module.GetChangedMetaFiles(type).Select(x => new ClassModuleId(x.Path.GetContainedGuidInPath())));
                classFolderMetaIdList.AddRange(classChangedFileSet.Node.ClassFolderMetaFiles[type].Select(x => x.Id));
            }

            // These lookups go to the server with the changed ids. Modules or folders that no
            // longer exist come back as null values and are filtered out below.
            var id2ModuleInfoMap = this.GetClassModules(moduleMetaIdList);
            var id2ClassFolderInfoMap = this.GetClassFolders(classFolderMetaIdList);

            // Browser target extraction.
            return ChangedFileSetConfirmor
                .IsChangeInDisplay(
                    classChangedFileSet,
                    id2ModuleInfoMap.Where(x => x.Value != null).Select(x => x.Value.Meta),
                    id2ClassFolderInfoMap.Where(x => x.Value != null).Select(x => x.Value.Meta))
                .Where(x => x.Value)
                .Select(x => x.Key);
        }

        /// <summary>
        /// Judge whether data in the browse-service is latest or not.
        /// </summary>
        /// <param name="treeType">Specify the tree type to check the time series of server and display.</param>
        /// <returns>Return true when data is latest.</returns>
        private bool IsLatest(ClassModuleTreeType treeType)
        {
            var aggregator = this.treeType2VersionAggregator[treeType];

            // A tree already known to be stale returns false without a server round trip. Only a
            // fresh load through GetClassModules or GetAllGroupClassModules can make it current
            // again.
            if (aggregator.IsLatest == false)
            {
                this.logger.Debug("IsLatest({0}) IsLatest == false.", treeType);
                return false;
            }

            this.logger.Debug("IsLatest({0}) [IN]", treeType);

            // Get latest version from server.
            aggregator.UpdateServerVersion(this.GetVersion(treeType));

            this.logger.Debug("IsLatest({0}) IsLatest = {1} [OUT]", treeType, aggregator.IsLatest);
            return aggregator.IsLatest;
        } 
        #endregion
    }
}
