/*
 * Builds the per-project set of services for one VP working copy: a path holder, a URP helper on
 * top of it, and a revision service accessor. Two internal constructors cover online and offline
 * sessions. Both chain first to the private constructor, which validates the common arguments and
 * creates the path holder and helper. Each then creates an inter-process occupation lock creator
 * for the working copy and wraps a SynchronizedRevisionServiceAccessor in a
 * RevisionServiceAccessorLazyInitialized. The online form also takes a commit event notifier, a
 * repository operation service, a session ID and product versions.
 */
using Welbetor.IA.daltaRix.ChronusENG.DataModel.RS;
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
    class VPProjectServiceAccessorManager : IVPProjectServiceAccessorManager
    {
        private readonly ILogger logger;
        /// <summary>
        /// Set once by the private constructor and shared by the URP helper, the lock creator's
        /// path and both accessor layers.
        /// </summary>
        private readonly IPathHolder vpPathHolder_;
        /// <summary>
        /// Recorded from the chaining constructor; in the code shown it is only written to the
        /// debug log.
        /// </summary>
        private readonly SessionType sessionType_;

        public IVPUrpHelper UrpHelper { get; private set; }

        public IRevisionServiceAccessor RevisionServiceAccessor { get; private set; }

        internal VPProjectServiceAccessorManager(IProjectDefinition projectDefinition, string workingFolderPath, SystemProjectId vpProjectId, string vpWorkingCopyPath,
            ServiceSessionConfiguration serviceSessionConfiguration, AccountInfo accountInfo, string computerName,
            ICommitEventNotifier commitEventNotifier, ISvnClientWrapper svnClient,
            string localCacheFolder, IRepositoryOperationService repositoryOperationService, SessionId revisionCommunicationServiceSessionId,
            ProductVersions productVersions)
            : this(SessionType.Online, projectDefinition, workingFolderPath, vpProjectId, vpWorkingCopyPath)
        {
            // These online-only checks run after the private constructor has already validated the
            // common arguments and built the path holder, so a null here is rejected only after
            // that work is done.
            if (commitEventNotifier == null)
            {
                throw new System.ArgumentNullException("commitEventNotifier");
            }
            if (repositoryOperationService == null)
            {
                throw new System.ArgumentNullException("repositoryOperationService");
            }
            if (revisionCommunicationServiceSessionId == null)
            {
                throw new System.ArgumentNullException("revisionCommunicationServiceSessionId");
            }
            ArgumentChecker.CheckNull(productVersions, "productVersions");

            GlobalInterProcessOccupationLockCreator lockCreator;
            System.TimeSpan intervalWaitForOccupationLockAcquisition;
            System.TimeSpan timeoutWaitForOccupationLockAcquisition;
            // When TryGetParameters yields an interval and a timeout for this working copy, the
            // lock creator uses them; otherwise it is built with the working copy path alone.
            if (GlobalInterProcessOccupationLockCreator.TryGetParameters(vpPathHolder_.WorkingCopyPath, out intervalWaitForOccupationLockAcquisition, out timeoutWaitForOccupationLockAcquisition))
            {
                lockCreator = new GlobalInterProcessOccupationLockCreator(vpPathHolder_.WorkingCopyPath, intervalWaitForOccupationLockAcquisition, timeoutWaitForOccupationLockAcquisition);
            }
            else
            {
                lockCreator = new GlobalInterProcessOccupationLockCreator(vpPathHolder_.WorkingCopyPath);
            }

            // Both vpPathHolder_ and UrpHelper are already set here because the chained
            // constructor ran first; without that order these arguments would be null.
            IRevisionServiceAccessor lazy = new SynchronizedRevisionServiceAccessor(vpPathHolder_, UrpHelper, projectDefinition, svnClient, lockCreator, serviceSessionConfiguration, accountInfo, computerName,
                localCacheFolder, commitEventNotifier, repositoryOperationService,
                RevisionServiceAccessorType.VP, revisionCommunicationServiceSessionId, productVersions);

            // Callers see only the lazily initialized wrapper around the synchronized accessor,
            // built with the same path holder.
            this.RevisionServiceAccessor = new RevisionServiceAccessorLazyInitialized(lazy, vpPathHolder_);
        }

        /// <summary>
        /// The offline form takes no notifier, repository operation service, session ID or product
        /// versions, and checks none of them.
        /// </summary>
        internal VPProjectServiceAccessorManager(IProjectDefinition projectDefinition, string workingFolderPath, SystemProjectId vpProjectId, string vpWorkingCopyPath,
            ServiceSessionConfiguration serviceSessionConfiguration, AccountInfo accountInfo, string computerName, ISvnClientWrapper svnClient,
            string localCacheFolder)
            : this(SessionType.Offline, projectDefinition, workingFolderPath, vpProjectId, vpWorkingCopyPath)
        {
            GlobalInterProcessOccupationLockCreator lockCreator;
            System.TimeSpan intervalWaitForOccupationLockAcquisition;
            System.TimeSpan timeoutWaitForOccupationLockAcquisition;
            if (GlobalInterProcessOccupationLockCreator.TryGetParameters(vpPathHolder_.WorkingCopyPath, out intervalWaitForOccupationLockAcquisition, out timeoutWaitForOccupationLockAcquisition))
            {
                lockCreator = new GlobalInterProcessOccupationLockCreator(vpPathHolder_.WorkingCopyPath, intervalWaitForOccupationLockAcquisition, timeoutWaitForOccupationLockAcquisition);
            }
            else
            {
                lockCreator = new GlobalInterProcessOccupationLockCreator(vpPathHolder_.WorkingCopyPath);
            }

            // The offline accessor gets the same path holder, helper, client and lock creator, but
            // none of the online collaborators.
            IRevisionServiceAccessor lazy = new SynchronizedRevisionServiceAccessor(vpPathHolder_, UrpHelper, projectDefinition, svnClient, lockCreator, serviceSessionConfiguration, accountInfo, computerName,
                localCacheFolder, RevisionServiceAccessorType.VP);

            this.RevisionServiceAccessor = new RevisionServiceAccessorLazyInitialized(lazy, vpPathHolder_);
        }

        private VPProjectServiceAccessorManager(SessionType sessionType, IProjectDefinition projectDefinition, string workingFolderPath, SystemProjectId vpProjectId, string vpWorkingCopyPath)
        {
            // The logger is obtained before validation, so the mode is logged even when a check
            // below throws.
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);

            sessionType_ = sessionType;
            logger.Debug("VPProjectServiceAccessorManager constructor {0} mode.", sessionType_);

            if (projectDefinition == null)
            {
                throw new System.ArgumentNullException("projectDefinition");
            }
            if (workingFolderPath == null)
            {
                throw new System.ArgumentNullException("workingFolderPath");
            }
            if (vpProjectId == null)
            {
                throw new System.ArgumentNullException("vpProjectId");
            }
            if (vpWorkingCopyPath == null)
            {
                throw new System.ArgumentNullException("vpWorkingCopyPath");
            }

            // The path holder is built only after all four arguments pass their null checks, and
            // the helper is then created from it.
            vpPathHolder_ = new VPPathHolder(projectDefinition, workingFolderPath, vpProjectId, vpWorkingCopyPath);

            this.UrpHelper = new VPUrpHelper(vpPathHolder_);
        }
    }
}
