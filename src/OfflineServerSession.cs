/*
 * Provides a session for offline mode, where no server connection exists. IsConnected is always
 * false, and asking for the project explore service logs the call and throws a ServiceException.
 * CreateServiceAccessorManager checks its argument and disposal state, then builds an
 * OfflineServiceAccessorManager from the settings stored by the base constructor and an SVN client
 * wrapper. Dispose marks the session disposed once and then hands off to the base class.
 */
using System;
using SharpSvn;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.CLI;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Client;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// Offline server session class.
    /// </summary>
    internal class OfflineServerSession : ServerSessionBase, IServerSession
    {
        /// <summary>
        /// Set once in the constructor from the shared LoggerManager, keyed to this instance.
        /// </summary>
        private readonly ILogger logger;

        /// <summary>
        /// Set by Dispose and checked by CreateServiceAccessorManager before it builds anything.
        /// </summary>
        private bool isDisposed_;

        /// <summary>
        /// Gets a value indicating whether this server session is disposed.
        /// </summary>
        /// <value>
        /// <c>true</c> if this server session is disposed; otherwise, <c>false</c>.
        /// </value>
        public bool IsDisposed
        {
            get { return isDisposed_; }
        }

        /// <summary>
        /// Gets a value indicating whether this server session is connected.
        /// </summary>
        /// <value>
        /// <c>true</c> if this server session is connected; otherwise, <c>false</c>.
        /// </value>
        public bool IsConnected
        {
            // Offline sessions hold no connection, so this is constant and does not follow
            // disposal.
            get { return false; }
        }

        /// <inheritdoc/>
        public IProjectExploreServiceAccessor CreateProjectExploreServiceAccessor()
        {
            logger.Debug("CreateProjectExploreServiceAccessor()");
            // Thrown on every call, whether or not the session is disposed.
            throw new ServiceException(ErrorCodeDetailServerAccessLib.OfflineModeAccess, "The Project explore service is unavailable in offline mode.");
        }

        /// <inheritdoc/>
        public IServiceAccessorManager CreateServiceAccessorManager(IProjectDefinition projectDefinition)
        {
            // The null check runs before the disposal check, so a disposed session given null
            // still throws ArgumentNullException.
            if (projectDefinition == null)
            {
                throw new ArgumentNullException("projectDefinition");
            }

            if (isDisposed_)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }

            logger.Debug("CreateServiceAccessorManager({0})", projectDefinition.ProjectId.ToString());

            ISvnClientWrapper client = CreateSvnClients(null);

            // The configuration, folder paths, account and computer name are the values passed to
            // the base constructor.
            return new OfflineServiceAccessorManager(serviceSessionConfiguration_,
                                                     workingFolderPath_,
                                                     projectDefinition,
                                                     accountInfo_,
                                                     computerName_,
                                                     client,
                                                     localCacheFolderPath_);
        }

        internal OfflineServerSession(ServiceSessionConfiguration serviceSessionConfiguration, string workingFolderPath, string localCacheFolderPath, AccountInfo userAccount, string computerName)
            : base(serviceSessionConfiguration, workingFolderPath, localCacheFolderPath, userAccount, computerName)
        {
            logger = LoggerManager.Instance.GetLoggerByObject(this);
            logger.Debug("OfflineServerSession({0},{1},{2},{3},{4})", serviceSessionConfiguration, workingFolderPath, localCacheFolderPath, userAccount, computerName);
        }

        /// <summary>
        /// Releases the resources used by the <see cref="OfflineServerSession"/>.
        /// </summary>
        protected override void Dispose(bool isDisposing)
        {
            // Makes repeated Dispose calls no-ops, so base.Dispose runs at most once.
            if (isDisposed_)
            {
                return;
            }

            // The flag is set before base.Dispose, so if the base throws, the session still counts
            // as disposed and a later call does not retry.
            isDisposed_ = true;

            base.Dispose(isDisposing);
        }
    }
}
