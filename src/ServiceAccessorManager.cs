/*
 * Builds the online service accessor manager, which owns one accessor per service area and hands
 * them out by interface type. The constructor rejects null services and registers a new commit
 * event publisher in a function locator. It then creates the revision, browse and engineered
 * accessors only when a working folder path is given, and the mastered and file sync accessors
 * always. The same publisher reaches the revision accessor directly, reaches the browse and
 * engineered accessors through the locator, and is passed to every VP or RS project manager this
 * instance creates. GetServiceAccessor refuses the working-folder-only types when the path is
 * null.
 */
using System;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.FileSync;
using Welbetor.IA.daltaRix.ChronusENG.Services.Mastered;
using Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Channels;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Client;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
using Welbetor.IA.daltaRix.ChronusENG.Services.Version;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// Service accessor manager
    /// </summary>
    /// <remarks>
    /// It will manage service accessor, IRevisionServiceAccessor,IBrowseServiceAccessor and IEngineeredServiceAccessor.
    /// </remarks>
    public class ServiceAccessorManager : IServiceAccessorManager
    {
        readonly ILogger logger;
        readonly ServiceSessionConfiguration serviceSessionConfiguration;
        readonly AccountInfo userAccount_;
        readonly string computerName_;
        /// <summary>
        /// Null is allowed. It selects a reduced mode in which only the mastered and file sync
        /// accessors are created.
        /// </summary>
        readonly string workingFolderPath;
        readonly IProjectDefinition projectDefinition;

        /// <summary>
        /// Created only when workingFolderPath is set. CreateRevisionServiceAccessor reads its
        /// WorkingCopyPath, so that method can run only after this is assigned.
        /// </summary>
        readonly IPathHolder chronusPathHolder;

        IRevisionServiceAccessor revisionServiceAccessor;

        IBrowseServiceAccessor browseServiceAccessor;

        /// <summary>
        /// Both counts are 5, and they are used only as arguments to the file sync accessor
        /// constructor.
        /// </summary>
        readonly int UPLOAD_FILES_ATONCE_COUNT = 5;
        readonly int DOWNLOAD_FILES_ATONCE_COUNT = 5;
        IEngineeredServiceAccessor engineeredServiceAccessor;

        IMasteredServiceAccessor masteredServiceAccessor;

        IFileSyncServiceAccessor fileSyncServiceAccessor;

        /// <summary>
        /// Holds the commit event publisher under ICommitEventPublisher. The browse and engineered
        /// accessors receive this locator rather than the publisher itself.
        /// </summary>
        readonly IFunctionLocator locator;

        /// <summary>
        /// There is one publisher per manager instance. It is shared by the revision accessor and
        /// by every system project manager this instance creates.
        /// </summary>
        readonly CommitEventPublisher commitEventPublisher;

        readonly ISvnClientWrapper svnClientWrapper_;
        readonly string localCacheFolderPath_;
        readonly SessionId revisionCommunicationServiceSessionId_;
        readonly ProductVersions productVersions_;
        readonly IRepositoryOperationService repositoryOperationService_;
        /// <summary>
        /// Null exactly when workingFolderPath is null. The UrpHelper property throws instead of
        /// returning that null.
        /// </summary>
        IUrpHelper urpHelper_;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="serviceSessionConfiguration">a settings of service.</param>
        /// <param name="workingFolderPath">root path of working copy.</param>
        /// <param name="userAccount">user AccountInfo</param>
        /// <param name="computerName">client(user)'s computer name</param>
        /// <param name="projectDefinition">a project data</param>
        /// <param name="svnClient">a svnClient</param>
        /// <param name="localCacheFolderPath">Local cache folder path</param>
        internal ServiceAccessorManager(ServiceSessionConfiguration serviceSessionConfiguration, string workingFolderPath, AccountInfo userAccount, string computerName, IProjectDefinition projectDefinition, ISvnClientWrapper svnClient, string localCacheFolderPath, SessionId revisionCommunicationServiceSessionId, ProductVersions productVersions, IRepositoryOperationService repositoryOperationService, IBrowseService browseService, IEngineeredService engineeredService, IMasteredService masteredService, IFileSyncService fileSyncService)
        {
            logger = LoggerManager.Instance.GetLoggerByObject(this);
            logger.Debug("ServiceAccessorManager constructor.");

            // The services, configuration, project definition, SVN client, session id and product
            // versions are checked. userAccount, computerName and localCacheFolderPath are stored
            // as given.
            if (serviceSessionConfiguration == null)
            {
                throw new ArgumentNullException("serviceSessionConfiguration");
            }
            if (projectDefinition == null)
            {
                throw new ArgumentNullException("projectDefinition");
            }
            if (svnClient == null)
            {
                throw new ArgumentNullException("svnClient");
            }
            if (revisionCommunicationServiceSessionId == null)
            {
                throw new ArgumentNullException("revisionCommunicationServiceSessionId");
            }
            ArgumentChecker.CheckNull(productVersions, "productVersions");
            if (repositoryOperationService == null)
            {
                throw new ArgumentNullException("repositoryOperationService");
            }
            if (browseService == null)
            {
                throw new ArgumentNullException("browseService");
            }
            if (engineeredService == null)
            {
                throw new ArgumentNullException("engineeredService");
            }
            if (masteredService == null)
            {
                throw new ArgumentNullException("masteredService");
            }
            if (fileSyncService == null)
            {
                throw new ArgumentNullException("fileSyncService");
            }

            this.serviceSessionConfiguration = serviceSessionConfiguration;
            this.workingFolderPath = workingFolderPath;
            this.projectDefinition = projectDefinition;

            // The locator and publisher are created before any accessor, because the revision,
            // browse and engineered accessors are built with them.
            locator = new FunctionLocator();

            commitEventPublisher = new CommitEventPublisher();

            locator.Register<ICommitEventPublisher>(commitEventPublisher);

            userAccount_ = userAccount;
            computerName_ = computerName;
            repositoryOperationService_ = repositoryOperationService;
            svnClientWrapper_ = svnClient;
            localCacheFolderPath_ = localCacheFolderPath;
            revisionCommunicationServiceSessionId_ = revisionCommunicationServiceSessionId;
            productVersions_ = productVersions;

            if (this.workingFolderPath == null)
            {
                chronusPathHolder = null;
                urpHelper_ = null;
            }
            else
            {
                chronusPathHolder = new ChronusPathHolder(this.projectDefinition, this.workingFolderPath);
                urpHelper_ = new UrpHelper(chronusPathHolder);
                // These three calls read chronusPathHolder and the UrpHelper property, which are
                // assigned just above. Calling them earlier, or in the null-path branch, would
                // fail.
                CreateRevisionServiceAccessor(svnClient, repositoryOperationService);
                CreateBrowseServiceAccessor(browseService);
                CreateEngineeredServiceAccessor(engineeredService);
            }

            // These two run in both modes, which is why the mastered and file sync accessors are
            // the only ones available without a working folder.
            CreateMasteredServiceAccessor(masteredService);
            CreateFileSyncServiceAccessor(fileSyncService);

        }

        /// <summary>
        /// 設計変更管理機能にアクセスするサービスアクセサを作成します。
        /// </summary>
        /// <param name="svnClient"></param>
        /// <param name="repositoryOperationService"></param>
        void CreateRevisionServiceAccessor(ISvnClientWrapper svnClient, IRepositoryOperationService repositoryOperationService)
        {
            // The lock creator is built from the same path holder's working copy path and handed
            // to the synchronized revision accessor together with the shared publisher.
            var phrwlc = new GlobalInterProcessReaderWriterLockCreator(
                                                            chronusPathHolder.WorkingCopyPath);
            revisionServiceAccessor = new SynchronizedRevisionServiceAccessor(
                                        chronusPathHolder, UrpHelper, projectDefinition,
                                        svnClient, phrwlc, serviceSessionConfiguration,
                                        userAccount_, computerName_, localCacheFolderPath_,
                                        commitEventPublisher, repositoryOperationService, RevisionServiceAccessorType.Chronus,
                                        revisionCommunicationServiceSessionId_, productVersions_);
        }

        /// <summary>
        /// 企画設計管理機能にアクセスするサービスアクセサを作成します。
        /// </summary>
        /// <param name="browseService"></param>
        void CreateBrowseServiceAccessor(IBrowseService browseService)
        {
            browseServiceAccessor = new BrowseServiceAccessor(
                browseService, serviceSessionConfiguration, projectDefinition,
                workingFolderPath, UrpHelper, locator);
        }

        /// <summary>
        /// エンジニアリング管理機能にアクセスするサービスアクセサを作成します。
        /// </summary>
        /// <param name="engineeredService"></param>
        void CreateEngineeredServiceAccessor(IEngineeredService engineeredService)
        {
            engineeredServiceAccessor = new EngineeredServiceAccessor(
                engineeredService, serviceSessionConfiguration, projectDefinition,
                workingFolderPath, UrpHelper,
                DataSetConfigurationHolderCommonage.Commonage, locator);
        }

        /// <summary>
        /// マスタ構成管理機能にアクセスするサービスアクセサを作成します。
        /// </summary>
        /// <param name="masteredService"></param>
        void CreateMasteredServiceAccessor(IMasteredService masteredService)
        {
            if (workingFolderPath == null)
            {
                masteredServiceAccessor = new MasteredServiceAccessor(masteredService, serviceSessionConfiguration, projectDefinition);
            }
            else
            {
                masteredServiceAccessor = new MasteredServiceAccessor(
                    masteredService, serviceSessionConfiguration, projectDefinition);
            }
        }

        void CreateFileSyncServiceAccessor(IFileSyncService fileSyncService)
        {
            // The helper is read through the property only when a working folder exists, because
            // the getter throws on null. Otherwise the file sync accessor receives a null helper.
            IUrpHelper urpHelper = null;
            if (workingFolderPath != null)
            {
                urpHelper = UrpHelper;
            }

            // The same workingFolderPath, which may be null, is passed through together with the
            // two at-once counts.
            fileSyncServiceAccessor = new FileSyncServiceAccessor(
                fileSyncService, serviceSessionConfiguration, projectDefinition,
                workingFolderPath, urpHelper, UPLOAD_FILES_ATONCE_COUNT, DOWNLOAD_FILES_ATONCE_COUNT);
        }


        /// <summary>
        /// Urp_ ヘルパクラスを取得します。
        /// </summary>
        public IUrpHelper UrpHelper
        {
            get
            {
                // Throws a ServiceException rather than returning null. Code that can run without
                // a working folder must check workingFolderPath first, as
                // CreateFileSyncServiceAccessor does.
                if (urpHelper_ == null)
                {
                    logger.Debug("UrpHelper()");
                    throw new ServiceException(
                        ErrorCodeDetailServerAccessLib.TypeIsNotAccessorInterface,
                        "UrpHelper is null.");
                }
                return urpHelper_;
            }

            private set
            {
                urpHelper_ = value;
            }
        }

        #region Implementation of IServiceAccessorManager

        public T GetServiceAccessor<T>()
                    where T : class
        {
            var t = typeof(T);

            // The three working-folder accessors are rejected up front when there is no path.
            // Their fields were never assigned, so they would otherwise come back as null.
            if (workingFolderPath == null)
            {
                if (t == typeof(IRevisionServiceAccessor)
                    || t == typeof(IBrowseServiceAccessor)
                    || t == typeof(IEngineeredServiceAccessor))
                {
                    logger.Debug(
                        "GetServiceAccessor() : " + typeof(T) + " must have working folder path.");
                    throw new ServiceException(
                        ErrorCodeDetailServerAccessLib.TypeIsNotAccessorInterface,
                        typeof(T) + " must have working folder path.");
                }
            }

            // The exact type comparisons mean T must be the interface itself, and asking for a
            // concrete accessor class ends in the Bad T type exception. Each accessor returned is
            // the single instance created in the constructor, not a new one.
            if (t == typeof(IRevisionServiceAccessor))
            {
                return revisionServiceAccessor as T;
            }
            if (t == typeof(IBrowseServiceAccessor))
            {
                return browseServiceAccessor as T;
            }
            if (t == typeof(IEngineeredServiceAccessor))
            {
                return engineeredServiceAccessor as T;
            }
            if (t == typeof(IMasteredServiceAccessor))
            {
                return masteredServiceAccessor as T;
            }
            if (t == typeof(IFileSyncServiceAccessor))
            {
                return fileSyncServiceAccessor as T;
            }

            logger.Debug("GetServiceAccessor() : Bad T type. T type is " + typeof(T) + ".");
            throw new ServiceException(
                        ErrorCodeDetailServerAccessLib.TypeIsNotAccessorInterface,
                        "Bad T type. T type is " + typeof(T) + ".");
        }

        /// <returns>システム化プロジェクト編集サービスアクセス・マネージャの良いインタフェイス。</returns>
        public T CreateSystemServiceAccessorManager<T>(string systemWorkingCopyPath, SystemProjectId systemProjectId)
            where T : class
        {
            var t = typeof(T);

            // Unlike the offline manager, these system managers also receive the commit event
            // publisher, the repository operation service, the session id and the product
            // versions.
            if (t == typeof(IVPProjectServiceAccessorManager))
            {
                if (workingFolderPath == null)
                {
                    logger.Debug("CreateSystemServiceAccessorManager() : " + typeof(T) + " must have working folder path.");
                    throw new ServiceException(
                        ErrorCodeDetailServerAccessLib.TypeIsNotSystemProjectServiceAccessorManager,
                        typeof(T) + " must have working folder path.");
                }
                return new VPProjectServiceAccessorManager(projectDefinition, workingFolderPath, systemProjectId, systemWorkingCopyPath,
                    serviceSessionConfiguration, userAccount_, computerName_, commitEventPublisher, svnClientWrapper_, localCacheFolderPath_,
                    repositoryOperationService_,
                    revisionCommunicationServiceSessionId_, productVersions_) as T;
            }

            // Same guard as the VP branch. A new RS manager is built on every call and is not kept
            // by this instance.
            if (t == typeof(IRSProjectServiceAccessorManager))
            {
                if (workingFolderPath == null)
                {
                    logger.Debug("CreateSystemServiceAccessorManager() : " + typeof(T) + " must have working folder path.");
                    throw new ServiceException(
                        ErrorCodeDetailServerAccessLib.TypeIsNotSystemProjectServiceAccessorManager,
                        typeof(T) + " must have working folder path.");
                }
                return new RSProjectServiceAccessorManager(projectDefinition, workingFolderPath, systemProjectId, systemWorkingCopyPath,
                    serviceSessionConfiguration, userAccount_, computerName_, commitEventPublisher, svnClientWrapper_, localCacheFolderPath_,
                    repositoryOperationService_,
                    revisionCommunicationServiceSessionId_, productVersions_) as T;
            }

            logger.Debug("Bad T type. T is " + typeof(T) + ".");
            throw new ServiceException(
                ErrorCodeDetailServerAccessLib.TypeIsNotSystemProjectServiceAccessorManager,
                "Bad T type. T type is " + typeof(T) + ".");
        }

        #endregion
    }
}
