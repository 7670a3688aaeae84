/*
 * Builds the offline service accessor manager. The constructor checks its inputs, and only when a
 * working folder path is given does it create a path holder, a URP helper and a synchronized
 * revision accessor that gets a reader/writer lock creator built on the working copy path.
 * GetServiceAccessor hands out only that revision accessor. CreateSystemServiceAccessorManager
 * builds new VP or RS project managers from the same stored configuration, account, computer name,
 * SVN client and cache folder. A null working folder path leaves these objects unset, and each
 * request that needs them throws a ServiceException instead.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Client;
using Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// Service accessor manager
    /// </summary>
    /// <remarks>
    /// This class provides IRevisionServiceAccessor only in this time.
    /// </remarks>
    public class OfflineServiceAccessorManager : IServiceAccessorManager
    {
        // Logger
        readonly ILogger logger;
        // System service configuration
        readonly ServiceSessionConfiguration serviceSessionConfiguration;
        /// <summary>
        /// May be null. It decides whether the path holder, URP helper and revision accessor exist,
        /// and both public methods check it before they hand anything out.
        /// </summary>
        readonly string workingFolderPath;
        readonly IProjectDefinition projectDefinition;

        /// <summary>
        /// Set only when workingFolderPath is not null. It combines the project definition and the
        /// working folder into the paths that the URP helper, the lock creator and the revision
        /// accessor all receive.
        /// </summary>
        readonly IPathHolder chronusPathHolder;
        readonly AccountInfo accountInfo_;
        readonly string computerName_;
        readonly ISvnClientWrapper svnClient_;
        readonly string localCacheFolderPath_;

        /// <summary>
        /// Stays null when there is no working folder path, and GetServiceAccessor throws before it
        /// would return it in that case.
        /// </summary>
        IRevisionServiceAccessor revisionServiceAccessor;
        IUrpHelper urpHelper_;
        public IUrpHelper UrpHelper
        {
            get
            {
                // Throws instead of returning null, so a manager built without a working folder
                // fails here with a ServiceException rather than with a later null reference in
                // the caller.
                if (urpHelper_ == null)
                {
                    logger.Debug("UrpHelper()");
                    throw new ServiceException(
                        ErrorCodeDetailServerAccessLib.TypeIsNotAccessorInterface,
                        "UrpHelper is null.");
                }
                return urpHelper_;
            }

            // Private, so only the constructor assigns the helper. It writes the same field that
            // the getter checks for null.
            private set
            {
                urpHelper_ = value;
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="serviceSessionConfiguration">
        /// 企画設計/エンジニアリング/マスター構成/ファイル共有サービスリストの設定情報
        /// </param>
        /// <param name="workingFolderPath">root path of working copy.</param>
        internal OfflineServiceAccessorManager(ServiceSessionConfiguration serviceSessionConfiguration, string workingFolderPath,
            IProjectDefinition projectDefinition, AccountInfo accountInfo, string computerName, ISvnClientWrapper svnClient, string localCacheFolderPath)
        {
            logger = LoggerManager.Instance.GetLoggerByObject(this);
            logger.Debug("OfflineServiceAccessorManager constructor.");

            // The working folder path and the computer name are not checked. A null working folder
            // is a supported mode, and the computer name is passed on as given.
            if (serviceSessionConfiguration == null)
            {
                throw new System.ArgumentNullException("serviceSessionConfiguration");
            }
            if (projectDefinition == null)
            {
                throw new System.ArgumentNullException("projectDefinition");
            }
            if (accountInfo == null)
            {
                throw new System.ArgumentNullException("accountInfo");
            }
            if (svnClient == null)
            {
                throw new System.ArgumentNullException("svnClient");
            }
            // The cache folder must be non-empty as well as non-null. It goes to the revision
            // accessor and to each system project manager this instance creates.
            if (string.IsNullOrEmpty(localCacheFolderPath))
            {
                throw new System.ArgumentException("empty local cache folder", "localCacheFolderPath");
            }

            this.serviceSessionConfiguration = serviceSessionConfiguration;
            this.workingFolderPath = workingFolderPath;
            this.projectDefinition = projectDefinition;
            accountInfo_ = accountInfo;
            computerName_ = computerName;
            svnClient_ = svnClient;
            localCacheFolderPath_ = localCacheFolderPath;

            // Without a working folder there is no path holder to build from, so the revision
            // accessor field also stays null.
            if (this.workingFolderPath == null)
            {
                chronusPathHolder = null;
                // This goes through the private setter, so urpHelper_ is null and any later read
                // of UrpHelper throws.
                UrpHelper = null;
            }
            else
            {
                chronusPathHolder = new ChronusPathHolder(this.projectDefinition, this.workingFolderPath);
                UrpHelper = new UrpHelper(chronusPathHolder);
                // The lock creator is built from the working copy path of the same path holder
                // that the revision accessor receives.
                var phrwlc = new GlobalInterProcessReaderWriterLockCreator(
                                                            chronusPathHolder.WorkingCopyPath);
                // Unlike the online manager, this call passes no commit event publisher,
                // repository operation service, session id or product versions. The accessor type
                // is Chronus.
                revisionServiceAccessor = new SynchronizedRevisionServiceAccessor(
                                                chronusPathHolder, UrpHelper,
                                                this.projectDefinition, svnClient_, phrwlc,
                                                this.serviceSessionConfiguration,
                                                accountInfo_, computerName_, localCacheFolderPath, RevisionServiceAccessorType.Chronus);
            }
        }

        #region Implementation of IServiceAccessorManager

        public T GetServiceAccessor<T>()
                    where T : class
        {
            // Only IRevisionServiceAccessor is served here. Every other interface, including the
            // ones the online manager provides, falls through to the Bad T type exception.
            if (typeof(T) == typeof(IRevisionServiceAccessor))
            {
                if (workingFolderPath == null)
                {
                    logger.Debug(
                        "GetServiceAccessor() : " + typeof(T) + " must have working folder path.");
                    throw new ServiceException(
                        ErrorCodeDetailServerAccessLib.TypeIsNotAccessorInterface,
                        typeof(T) + " must have working folder path.");
                }
                
                // The as cast cannot produce null from a wrong type here, because T is exactly
                // IRevisionServiceAccessor. The result is the single instance built in the
                // constructor.
                return revisionServiceAccessor as T;
            }

            logger.Debug("Bad T type. T type is " + typeof(T) + ".");
            throw new ServiceException(
                ErrorCodeDetailServerAccessLib.TypeIsNotAccessorInterface,
                "Bad T type. T type is " + typeof(T) + ".");
        }

        /// <returns>システム化プロジェクト編集サービスアクセス・マネージャの良いインタフェイス。</returns>
        public T CreateSystemServiceAccessorManager<T>(string systemWorkingCopyPath, SystemProjectId systemProjectId)
            where T : class
        {
            var t = typeof(T);

            // Both supported types need the working folder path, and each call builds a new
            // manager instead of reusing one.
            if (t == typeof(IVPProjectServiceAccessorManager))
            {
                if (workingFolderPath == null)
                {
                    logger.Debug("CreateSystemServiceAccessorManager() : " + typeof(T) + " must have working folder path.");
                    throw new ServiceException(
                        ErrorCodeDetailServerAccessLib.TypeIsNotSystemProjectServiceAccessorManager,
                        typeof(T) + " must have working folder path.");
                }
                return new VPProjectServiceAccessorManager(projectDefinition, workingFolderPath, systemProjectId, systemWorkingCopyPath, serviceSessionConfiguration,
                accountInfo_, computerName_, svnClient_, localCacheFolderPath_) as T;
            }

            if (t == typeof(IRSProjectServiceAccessorManager))
            {
                if (workingFolderPath == null)
                {
                    logger.Debug("CreateSystemServiceAccessorManager() : " + typeof(T) + " must have working folder path.");
                    throw new ServiceException(
                        ErrorCodeDetailServerAccessLib.TypeIsNotSystemProjectServiceAccessorManager,
                        typeof(T) + " must have working folder path.");
                }
                return new RSProjectServiceAccessorManager(projectDefinition, workingFolderPath, systemProjectId, systemWorkingCopyPath, serviceSessionConfiguration,
                accountInfo_, computerName_, svnClient_, localCacheFolderPath_) as T;
            }

            // Any other T is rejected with the system-project error code. Because the checks
            // compare types exactly, this includes the concrete manager classes themselves.
            logger.Debug("Bad T type. T is " + typeof(T) + ".");
            throw new ServiceException(
                ErrorCodeDetailServerAccessLib.TypeIsNotSystemProjectServiceAccessorManager,
                "Bad T type. T type is " + typeof(T) + ".");
        }

        #endregion
    }
}
