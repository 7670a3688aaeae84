/*
 * Builds the revision-service accessor stack for an RS project in online or offline mode. Each
 * internal constructor first chains to the private one. That constructor logs the mode, rejects
 * null core arguments, and creates the shared RSPathHolder and RSUrpHelper. Each body then picks a
 * GlobalInterProcessOccupationLockCreator for the working copy and builds a
 * SynchronizedRevisionServiceAccessor from the path holder, helper, client and lock creator. It
 * exposes that accessor through RevisionServiceAccessorLazyInitialized. Only the online path also
 * passes commit notification, repository operation, session id and product version inputs.
 */
using System;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Channels;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Client;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;
using Welbetor.IA.daltaRix.ChronusENG.Services.Version;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    internal class RSProjectServiceAccessorManager : IRSProjectServiceAccessorManager
    {
        /// <summary>
        /// Obtained in the private constructor before any argument check, so the mode is logged
        /// even when construction then throws.
        /// </summary>
        private readonly ILogger logger;

        /// <summary>
        /// Set once in the private constructor and handed to the accessor core. The private setter
        /// keeps callers from replacing it.
        /// </summary>
        public IRSUrpHelper UrpHelper { get; private set; }
        /// <summary>
        /// Assigned last in each internal constructor body. It exposes the lazy wrapper, not the
        /// synchronized core directly.
        /// </summary>
        public IRevisionServiceAccessor RevisionServiceAccessor { get; private set; }
        /// <summary>
        /// Shared by UrpHelper, the accessor core and the lazy wrapper, so all of them resolve the
        /// same working folder and working copy.
        /// </summary>
        private readonly IPathHolder rsPathHolder_;

        //----------------------------------------------------------
        // ProjectServiceManager ‚Ì‰Šú‰»—pData
        //----------------------------------------------------------
        private readonly SessionType sessionType_;

        //----------------------------------------------------------
        // Functions
        //----------------------------------------------------------

        internal RSProjectServiceAccessorManager(IProjectDefinition projectDefinition, string workingFolderPath,
      SystemProjectId rsProjectId, string rsWorkingCopyPath,
      ServiceSessionConfiguration serviceSessionConfiguration, AccountInfo accountInfo,
      string computerName, ICommitEventNotifier commitEventNotifier,
      ISvnClientWrapper svnClient,
      string localCacheFolder, IRepositoryOperationService repositoryOperationService,
       SessionId revisionCommunicationServiceSessionId, ProductVersions productVersions)
      : this(SessionType.Online, projectDefinition, workingFolderPath, rsProjectId, rsWorkingCopyPath)
        {
            // These online-only dependencies are checked after the chained constructor has already
            // run. A null here therefore throws after the path holder and helper exist.
            if (commitEventNotifier == null)
            {
                throw new ArgumentNullException("commitEventNotifier");
            }

            if (repositoryOperationService == null)
            {
                throw new ArgumentNullException("repositoryOperationService");
            }
            ArgumentChecker.CheckNull(productVersions, nameof(productVersions));

            TimeSpan acquireLockTimeOut;
            TimeSpan exitProcessTimeOut;

            // Uses the timeouts TryGetParameters finds for this working copy when it succeeds.
            // Otherwise it falls back to the single-argument constructor.
            var lockCreator =
               GlobalInterProcessOccupationLockCreator.TryGetParameters(rsPathHolder_.WorkingCopyPath,
                   out acquireLockTimeOut, out exitProcessTimeOut)
                   ? new GlobalInterProcessOccupationLockCreator(
                       rsPathHolder_.WorkingCopyPath, acquireLockTimeOut, exitProcessTimeOut)
                   : new GlobalInterProcessOccupationLockCreator(rsPathHolder_.WorkingCopyPath);

            // rsPathHolder_ and UrpHelper are already set here because the private constructor
            // runs before this body.
            var accessorCore =
               new SynchronizedRevisionServiceAccessor(
                   rsPathHolder_, UrpHelper, projectDefinition, svnClient, lockCreator,
                   serviceSessionConfiguration, accountInfo, computerName, localCacheFolder,
                   commitEventNotifier, repositoryOperationService,
                   RevisionServiceAccessorType.RS, revisionCommunicationServiceSessionId,
                   productVersions);

            // The wrapper receives the same path holder as the core it wraps.
            RevisionServiceAccessor = new RevisionServiceAccessorLazyInitialized(accessorCore, rsPathHolder_);
        }
        /// <summary>
        /// Offline variant, which takes none of the online-only inputs. Its own extra arguments are
        /// not null-checked here.
        /// </summary>
        internal RSProjectServiceAccessorManager(IProjectDefinition projectDefinition, string workingFolderPath,
      SystemProjectId rsProjectId, string rsWorkingCopyPath,
      ServiceSessionConfiguration serviceSessionConfiguration, AccountInfo accountInfo,
      string computerName, ISvnClientWrapper svnClient, string localCacheFolder)
      : this(SessionType.Offline, projectDefinition, workingFolderPath, rsProjectId, rsWorkingCopyPath)
        {
            TimeSpan acquireLockTimeOut;
            TimeSpan exitProcessTimeOut;

            var lockCreator =
               GlobalInterProcessOccupationLockCreator.TryGetParameters(rsPathHolder_.WorkingCopyPath,
                   out acquireLockTimeOut, out exitProcessTimeOut)
                   ? new GlobalInterProcessOccupationLockCreator(
                       rsPathHolder_.WorkingCopyPath, acquireLockTimeOut, exitProcessTimeOut)
                   : new GlobalInterProcessOccupationLockCreator(rsPathHolder_.WorkingCopyPath);

            // Builds the same core as the online constructor, through the overload without the
            // online-only inputs.
            var accessorCore =
               new SynchronizedRevisionServiceAccessor(
                   rsPathHolder_, UrpHelper, projectDefinition, svnClient, lockCreator,
                   serviceSessionConfiguration, accountInfo, computerName, localCacheFolder,
                   RevisionServiceAccessorType.RS);

            RevisionServiceAccessor = new RevisionServiceAccessorLazyInitialized(accessorCore, rsPathHolder_);
        }

        /// <summary>
        /// Common setup for both internal constructors. It must finish before their bodies, because
        /// they read rsPathHolder_ and UrpHelper.
        /// </summary>
        private RSProjectServiceAccessorManager(SessionType sessionType, IProjectDefinition projectDefinition,
      string workingFolderPath, SystemProjectId rsProjectId, string rsWorkingCopyPath)
        {
            logger = LoggerManager.Instance.GetLoggerByObject(this);

            sessionType_ = sessionType;
            logger.Debug("RSProjectServiceAccessorManager constructor {0} mode.", sessionType_);

            if (projectDefinition == null)
            {
                throw new ArgumentNullException("projectDefinition");
            }

            if (workingFolderPath == null)
            {
                throw new ArgumentNullException("workingFolderPath");
            }

            if (rsProjectId == null)
            {
                throw new ArgumentNullException("rsProjectId");
            }

            if (rsWorkingCopyPath == null)
            {
                throw new ArgumentNullException("rsWorkingCopyPath");
            }

            // Built only after all four arguments pass their null checks.
            rsPathHolder_ = new RSPathHolder(projectDefinition, workingFolderPath, rsProjectId, rsWorkingCopyPath);

            // Created from the path holder, so it has to follow the previous step.
            UrpHelper = new RSUrpHelper(rsPathHolder_);
        }
    }
}
