/*
 * Base for server sessions that checks and stores the session settings, then tracks disposable
 * helpers so they are released together with the session. Derived sessions call CreateSvnClients,
 * which builds a retrying client wrapper from the stored account and the session's shared client
 * configuration, and registers it. Other disposables can be registered directly. Disposing the
 * session disposes each registered object in registration order, and later Dispose calls do
 * nothing.
 */
using System;
using System.Collections.Generic;

using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Channels;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Client;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    internal abstract class ServerSessionBase : IDisposable
    {
        #region variables

        private bool isDisposed_ = false;

        protected readonly ServiceSessionConfiguration serviceSessionConfiguration_;

        protected readonly string workingFolderPath_;

        protected readonly string localCacheFolderPath_;

        protected readonly AccountInfo accountInfo_;

        protected readonly string computerName_;

        protected readonly SvnClientWrapperConfiguration svnClientConfiguration_;

        /// <summary>
        /// IDisposableを実装するオブジェクトの参照を保持する。
        /// </summary>
        private IList<IDisposable> possessingObjects;

        #endregion

        #region inner functions

        /// <summary>
        /// workingFolderPath is not checked, so it may be null or empty. The cache path must be
        /// non-empty, but computerName only has to be non-null, so an empty name is accepted.
        /// </summary>
        protected internal ServerSessionBase(ServiceSessionConfiguration serviceSessionConfiguration,
                                            string workingFolderPath,
                                            string localCacheFolderPath,
                                            AccountInfo userAccount,
                                            string computerName)
        {
            if (null == serviceSessionConfiguration)
                throw new ArgumentNullException("serviceSessionConfiguration");
            if (string.IsNullOrEmpty(localCacheFolderPath))
                throw new ArgumentException("local cache folder is not specified.", "localCacheFolderPath");
            if (null == userAccount)
                throw new ArgumentNullException("userAccount");
            if (null == computerName)
                throw new ArgumentNullException("computerName");

            this.serviceSessionConfiguration_ = serviceSessionConfiguration;
            this.workingFolderPath_ = workingFolderPath;
            this.localCacheFolderPath_ = localCacheFolderPath;
            this.accountInfo_ = userAccount;
            this.computerName_ = computerName;
            // One configuration instance is created per session and passed to every wrapper
            // CreateSvnClients builds, so they all share it.
            this.svnClientConfiguration_ = new SvnClientWrapperConfiguration();

            this.possessingObjects = new List<IDisposable>();
        }

        #endregion

        #region IDisposable members

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        /// <summary>
        /// ISvnClientWrapper を生成し，Disposeが必要なオブジェクトへの参照を可能とする。
        /// </summary>
        protected ISvnClientWrapper CreateSvnClients(IRevisionCommunicationServiceBroker broker)
        {
            var vc = new SvnClientWrapperWithRetry(this.accountInfo_, broker, this.svnClientConfiguration_);

            this.RegisterPossessingObjects(vc);

            return vc;
        }

        /// <summary>
        /// Call this only before Dispose; Dispose sets the list to null, after which Add throws
        /// NullReferenceException.
        /// </summary>
        protected void RegisterPossessingObjects(IDisposable obj)
        {
            this.possessingObjects.Add(obj);
        }

        // Disposeパターン(.Net Frameworkガイドライン準拠)
        protected virtual void Dispose(bool isDisposing)
        {
            // Repeated Dispose calls return here, so registered objects are not disposed a second
            // time through this session.
            if (this.isDisposed_)
                return;

            if (isDisposing)
            {
                // 保持しているリソースを開放
                foreach (var f in this.possessingObjects)
                {
                    f.Dispose();
                }

                // Dropping the list releases the session's references to the objects it has just
                // disposed.
                this.possessingObjects = null;
            }

            this.isDisposed_ = true;
        }
    }
}
