/*
 * Opens and owns a client session with the server. Connect dials eight service channels in
 * parallel on thread-pool workers, using either the account info or a user credential, and waits
 * for all of them. It then checks version compatibility through the user-authentication channel
 * and hands every channel to a keep-alive keeper and to a session-state tracker. The channel
 * fields are shared state: the workers write them during Connect, and the accessor factories read
 * them afterwards, so Connect must finish before either Create method is used. Dispose(true) stops
 * the keeper and the tracker, closes or disposes each channel, and marks the session disposed,
 * after which both Create methods throw ObjectDisposedException.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security.Principal;
using System.ServiceModel;
using System.Threading;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered;
using Welbetor.IA.daltaRix.ChronusENG.Services.FileSync;
using Welbetor.IA.daltaRix.ChronusENG.Services.Mastered;
using Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Channels;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Client;
using Welbetor.IA.daltaRix.ChronusENG.Services.UserAuthenticater;
using Welbetor.IA.daltaRix.ChronusENG.Services.Version;
using Welbetor.IA.daltaRix.ChronusENG.Services.WCF.KeepAlive;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// Server通信セッション
    /// </summary>
    internal class ServerSession : ServerSessionBase, IServerSession
    {
        #region Fields

        /// <summary>
        /// Obtained per instance in both constructors; it records each public entry point, every
        /// per-service connect failure and each step of the teardown in Dispose.
        /// </summary>
        private readonly Welbetor.IA.daltaRix.ChronusENG.Log.ILogger logger;
        /// <summary>
        /// Set once at the end of Dispose(bool) and never cleared; it makes a repeated Dispose
        /// return at once and makes both Create methods throw.
        /// </summary>
        private bool isDisposed_;
        /// <summary>
        /// Null when the first constructor is used, which makes Connect take the account-info path;
        /// when non-null it selects the credential path for all eight channels, including the
        /// revision channel.
        /// </summary>
        private readonly UserCredential userCredential_;

        #region ProjectExplore

        /// <summary>
        /// PRJサービスインスタンス
        /// </summary>
        private IProjectExploreService projectExploreService = null;
        /// <summary>
        /// PRJサービスのChannelFactory
        /// </summary>
        private ChannelFactory<IProjectExploreService> projectExploreServiceChannelFactory = null;

        #endregion

        #region Revision

        /// <summary>
        /// リポジトリオペレーションサービスインスタンス
        /// </summary>
        private IRepositoryOperationService repositoryOperationService = null;
        /// <summary>
        /// リポジトリオペレーションサービスのChannelFactory
        /// </summary>
        private ChannelFactory<IRepositoryOperationService> repositoryOperationServiceFactory = null;
        /// <summary>
        /// リビジョン通信コネクション
        /// </summary>
        private RevisionCommunicationServiceChannel revisionCommunicationChannel_ = null;

        #endregion

        #region Browse

        /// <summary>
        /// ブラウズサービスインスタンス
        /// </summary>
        private IBrowseService browseService = null;

        /// <summary>
        /// ブラウズサービスのChannelFactory
        /// </summary>
        private ChannelFactory<IBrowseService> browseServiceChannelFactory = null;

        #endregion

        #region Engineered

        /// <summary>
        /// エンジニアリング環境サービスインスタンス
        /// </summary>
        private IEngineeredService engineeredService = null;

        /// <summary>
        /// エンジニアリング環境サービスのChannelFactory
        /// </summary>
        private ChannelFactory<IEngineeredService> engineeredServiceChannelFactory = null;

        #endregion

        #region FileSync

        /// <summary>
        /// ファイル同期サーバサービスインスタンス
        /// </summary>
        private IFileSyncService fileSyncService = null;

        /// <summary>
        /// ファイル同期サーバサービスのChannelFactory
        /// </summary>
        private ChannelFactory<IFileSyncService> fileSyncServiceChannelFactory = null;

        #endregion

        #region Mastered

        /// <summary>
        /// マスタ環境サービスインスタンス
        /// </summary>
        private IMasteredService masteredService = null;

        /// <summary>
        /// マスタ環境サービスのChannelFactory
        /// </summary>
        private ChannelFactory<IMasteredService> masteredServiceChannelFactory = null;

        #endregion

        #region UserAuthenticater

        /// <summary>
        /// ユーザー認証ユースケースインスタンス
        /// </summary>
        private IUserAuthenticaterService userAuthenticaterService_ = null;

        /// <summary>
        /// Factory that produced userAuthenticaterService_; it is kept alongside the channel so
        /// DisconnectService can close the pair together in Dispose.
        /// </summary>
        private ChannelFactory<IUserAuthenticaterService> userAuthenticaterServiceChannelFactory_ = null;

        /// <summary>
        /// ユーザー認証ユースケース用の通信サービスのアクセサ
        /// </summary>
        private IUserAuthenticaterServiceAccessor userAuthenticateServiceAccessor_ = null;
        
        #endregion

        #region Common

        /// <summary>
        /// セッション維持を管理するクラス
        /// </summary>
        private ISessionKeeper sessionKeeper = null;

        /// <summary>
        /// サーバセッション状態
        /// </summary>
        private ServerSessionState serverSessionState_;

        /// <summary>
        /// 製品バージョンに関する情報
        /// </summary>
        private readonly ProductVersions productVersions;

        #endregion

        #endregion

        #region プロパティ

        /// <summary>
        /// リソースの破棄が実施されたかどうか
        /// </summary>
        public bool IsDisposed
        {
            get
            {
                // Dispose sets this flag even when it is called with isDisposing false, so it can
                // be true while channels were never closed by this class.
                return this.isDisposed_;
            }
        }

        /// <summary>
        /// Serverとの接続状態か
        /// </summary>
        public bool IsConnected
        {
            // False until Connect has built serverSessionState_ near its end, false after Dispose,
            // and otherwise whatever the state tracker reports for the registered channels; the
            // null check also covers a session whose Connect failed before the tracker existed.
            get { return ! this.IsDisposed && serverSessionState_ != null && serverSessionState_.IsConnected; }
        }
        #endregion

        #region public

        /// <summary>
        /// ProjectExploreServiceへのアクセサを生成する
        /// </summary>
        /// <returns>Projectサービスが提供するアプリケーションサービスへのAPIインターフェース</returns>
        public IProjectExploreServiceAccessor CreateProjectExploreServiceAccessor()
        {
            // Requires a successful Connect, because projectExploreService is only assigned there;
            // before that, the accessor would be built around a null channel.
            this.logger.Debug("CreateProjectExploreServiceAccessor()");
            if (this.IsDisposed)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }
            // The same channel object held by this session is handed over, not a new connection,
            // so closing it in Dispose affects this accessor too.
            return new ProjectExploreServiceAccessor(this.serviceSessionConfiguration_, this.projectExploreService);
        }

        /// <summary>
        /// 各種のServiceAccessorを管理するインスタンスを作成する
        /// </summary>
        /// <param name="projectDefinition">指定したプロジェクト情報</param>
        /// <returns>プロジェクトサービスが提供するオペレーションのアクセッサへのインターフェース</returns>
        public IServiceAccessorManager CreateServiceAccessorManager(IProjectDefinition projectDefinition)
        {
            this.logger.Debug("CreateServiceAccessorManager(IProjectDefinition projectDefinition)");

            // The checks run in a fixed order: disposed state, then the null argument, then a
            // server round trip for authentication, so a bad argument is rejected without
            // contacting the server.
            if (this.IsDisposed)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }
            if (projectDefinition == null)
            {
                throw new ArgumentNullException("projectDefinition");
            }

            // Asks the server, through the accessor created in Connect, whether the current user
            // may use this project; a false answer becomes AuthenticationFailException and no
            // manager is built. The accessor field is null until Connect has run, so this call
            // needs a connected session.
            if (!this.userAuthenticateServiceAccessor_.Authenticate(projectDefinition.ProjectId))
            {
                throw new AuthenticationFailException(ErrorCodeDetailServerSecurity.UserAuthenticaterFailure, "User authentication fails.");
            }

            // Reads the session id from the revision channel opened during Connect; the same id is
            // logged and then passed to the manager.
            var sessionId = this.revisionCommunicationChannel_.GetSessionId();
            this.logger.Info("Get RevisionCommunicationService SessionId = {0}", sessionId);
            // Called once per invocation with the shared revision channel, so each manager gets
            // the wrapper built for it while all of them use this session's single revision
            // channel.
            ISvnClientWrapper revisionControlClientWrapper = CreateSvnClients(this.revisionCommunicationChannel_);

            // Passes every channel opened in Connect except the project-explore and
            // user-authentication ones, together with the base class's configuration, folder
            // paths, account and computer name, the chosen project and the product versions. The
            // manager therefore depends on this session staying undisposed while it is used.
            return new ServiceAccessorManager(this.serviceSessionConfiguration_, this.workingFolderPath_, this.accountInfo_, this.computerName_, projectDefinition, revisionControlClientWrapper, this.localCacheFolderPath_, sessionId, this.productVersions, this.repositoryOperationService, this.browseService, this.engineeredService, this.masteredService, this.fileSyncService);
        }

        #endregion

        #region internal
        /// <summary>
        /// ServerSession constructor
        /// </summary>
        /// <param name="serviceSessionConfiguration">サーバ通信の設定</param>
        /// <param name="workingFolderPath">ワーキングフォルダパス</param>
        /// <param name="localCacheFolderPath">ローカルキャッシュフォルダパス</param>
        /// <param name="userAccount">アカウント情報</param>
        /// <param name="computerName">コンピュータ名</param>
        /// <param name="productVersions">製品バージョンに関する情報</param>
        internal ServerSession(ServiceSessionConfiguration serviceSessionConfiguration, string workingFolderPath, string localCacheFolderPath, AccountInfo userAccount, string computerName, ProductVersions productVersions)
            : base(serviceSessionConfiguration, workingFolderPath, localCacheFolderPath, userAccount, computerName)
        {
            // Both constructors only record their inputs and create the logger; no connection is
            // made until Connect is called.
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
            this.logger.Info("ServerSession({0},{1},{2},{3},{4},[{5}])", serviceSessionConfiguration, workingFolderPath, localCacheFolderPath, userAccount, computerName, productVersions);
            this.productVersions = productVersions;
        }

        /// <summary>
        /// ServerSession constructor
        /// </summary>
        /// <param name="serviceSessionConfiguration">サーバ通信の設定</param>
        /// <param name="workingFolderPath">ワーキングフォルダパス</param>
        /// <param name="localCacheFolderPath">ローカルキャッシュフォルダパス</param>
        /// <param name="userAccount">アカウント情報</param>
        /// <param name="userCredential">ユーザー認証情報</param>
        /// <param name="computerName">コンピュータ名</param>
        /// <param name="productVersions">製品バージョンに関する情報</param>
        internal ServerSession(ServiceSessionConfiguration serviceSessionConfiguration, string workingFolderPath, string localCacheFolderPath, AccountInfo userAccount, UserCredential userCredential, string computerName, ProductVersions productVersions)
            : base(serviceSessionConfiguration, workingFolderPath, localCacheFolderPath, userAccount, computerName)
        {
            // Same as the first constructor except that it stores the credential, which later
            // switches Connect and every channel to the credential path.
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
            this.logger.Info("ServerSession({0},{1},{2},{3},{4},{5},[{6}])", serviceSessionConfiguration, workingFolderPath, localCacheFolderPath, userAccount, userCredential, computerName, productVersions);
            this.userCredential_ = userCredential;
            this.productVersions = productVersions;
        }

        /// <summary>
        /// ユーザー認証ユースケースのサービスに接続する
        /// </summary>
        internal void Connect()
        {
            this.logger.Debug("Connect()");

            // Any failure below disposes the session before it is rethrown, except the two
            // incompatibility cases handled first, which leave disposal to the caller.
            try
            {
                // Both connect routines fill the same eight fields; the only difference is whether
                // the account info or the stored credential is sent with each connection.
                if (this.userCredential_ == null)
                {
                    ConnectWithoutUserCredential();
                }
                else
                {
                    ConnectWithUserCredential();
                }

                // バージョンチェックがNGだった場合IncompatibleAccessLibVersionExceptionを投げる
                if (this.CheckCompatibilityWithServer() == false)
                {
                    // Compatibility is checked right after all channels open and before the
                    // keep-alive starts, using the user-authentication channel; a false answer
                    // leaves Connect through the rethrow handler below, which does not call
                    // Dispose.
                    throw new IncompatibleAccessLibVersionException(ErrorCodeDetailServerAccessLib.AccessIncompatibleServer, "Connection is regected by server due to incompatibility");
                }

                // The keeper is built only after all channels are open and the server has accepted
                // the version. All eight channels are registered before Start is called; for
                // revision, the Sender of the channel object is registered rather than the object
                // itself. The user-authentication accessor needed by CreateServiceAccessorManager
                // is created after the keeper starts.
                this.sessionKeeper = new SessionKeeper();
                this.sessionKeeper.AddChannel(this.repositoryOperationService);
                this.sessionKeeper.AddChannel(this.revisionCommunicationChannel_.Sender);
                this.sessionKeeper.AddChannel(this.browseService);
                this.sessionKeeper.AddChannel(this.engineeredService);
                this.sessionKeeper.AddChannel(this.fileSyncService);
                this.sessionKeeper.AddChannel(this.masteredService);
                this.sessionKeeper.AddChannel(this.projectExploreService);
                this.sessionKeeper.AddChannel(this.userAuthenticaterService_);
                this.sessionKeeper.Start();

                // Userアカウントアクセサのインスタンスを生成する
                this.CreateUserAuthenticaterServiceAccessor(this.userAuthenticaterService_);

                // サーバセッション状態の作成
                this.serverSessionState_ = new ServerSessionState();
                // The tracker receives the same eight channels, viewed as IContextChannel through
                // an as-cast. IsConnected reads from it, and because it is assigned at the very
                // end of Connect, IsConnected stays false until this point.
                this.serverSessionState_.AddChannel(this.repositoryOperationService as System.ServiceModel.IContextChannel);
                this.serverSessionState_.AddChannel(this.revisionCommunicationChannel_.Sender as System.ServiceModel.IContextChannel);
                this.serverSessionState_.AddChannel(this.browseService as System.ServiceModel.IContextChannel);
                this.serverSessionState_.AddChannel(this.engineeredService as System.ServiceModel.IContextChannel);
                this.serverSessionState_.AddChannel(this.fileSyncService as System.ServiceModel.IContextChannel);
                this.serverSessionState_.AddChannel(this.masteredService as System.ServiceModel.IContextChannel);
                this.serverSessionState_.AddChannel(this.projectExploreService as System.ServiceModel.IContextChannel);
                this.serverSessionState_.AddChannel(this.userAuthenticaterService_ as System.ServiceModel.IContextChannel);
            }
            catch (IncompatibleAccessLibVersionException)
            {
                // Raised by the compatibility check above; it is passed through unchanged so that
                // the general handler neither wraps it nor disposes the session.
                throw;
            }
            catch (ActionNotSupportedException ex)
            {
                // In WCF, ActionNotSupportedException means the server had no operation matching
                // the call, so it is reported as the same incompatibility error, with the original
                // kept as the inner exception.
                throw new IncompatibleAccessLibVersionException(ErrorCodeDetailServerAccessLib.AccessIncompatibleServer, "Connection is regected by server due to incompatibility", ex);
            }
            catch (Exception ex)
            {
                // サービスに接続できなかった場合はDisposeして例外を返す
                this.logger.Debug("Exception happens in Connect(). Exception message is " + ex.Message);
                // Closes whichever channels did open. Failed ones left their fields null, and
                // DisconnectService and the null checks in Dispose handle that. Afterwards
                // IsDisposed is true and both Create methods refuse to work.
                this.Dispose();
                // The handler sees the original exception only after the session is disposed; if
                // it returns without throwing, the bare throw rethrows the original with its stack
                // trace intact.
                ExceptionHandler.HandleWCFException(ex);
                throw;
            }
        }

        /// <summary>
        /// Worker body for the account-info path. It attempts one service connection and records
        /// any exception in the shared collection rather than letting it escape, because an
        /// unhandled exception on a thread-pool thread ends the process. It always signals the done
        /// event. The out targets are this session's fields, so the worker writes the factory and
        /// channel straight into the session.
        /// </summary>
        private void HandleConnectService<T>(out ChannelFactory<T> serviceChannelFactory, out T channel, string serviceName, ManualResetEvent connectDoneEvent, SynchronizedCollection<Exception> exceptionHolder)
            where T : class
        {
            // The outputs are cleared first, so a service that fails to connect leaves its factory
            // and channel fields null instead of holding a previous value.
            serviceChannelFactory = null;
            channel = default(T);

            try
            {
                ConnectService<T>(out serviceChannelFactory, out channel, serviceName);
            }
            catch (Exception ex)
            {
                this.logger.Debug("failed to connect. (" + serviceName + ")", ex);
                // The collection is shared by all eight workers; only the first entry is thrown
                // later, and the rest survive only in this debug log line.
                exceptionHolder.Add(ex);
            }
            finally
            {
                // Set in finally so the event fires on success and on failure alike; otherwise the
                // wait loop in the connect routine would block forever on a failed service.
                connectDoneEvent.Set();
            }
        }

        /// <summary>
        /// Same as the overload above but connects with the supplied user credential; only
        /// ConnectWithUserCredential uses it.
        /// </summary>
        private void HandleConnectService<T>(out ChannelFactory<T> serviceChannelFactory, out T channel, string serviceName, ManualResetEvent connectDoneEvent, SynchronizedCollection<Exception> exceptionHolder, UserCredential userCredential)
            where T : class
        {
            serviceChannelFactory = null;
            channel = default(T);

            try
            {
                ConnectService<T>(out serviceChannelFactory, out channel, serviceName, userCredential);
            }
            catch (Exception ex)
            {
                this.logger.Debug("failed to connect. (" + serviceName + ")", ex);
                exceptionHolder.Add(ex);
            }
            finally
            {
                connectDoneEvent.Set();
            }
        }

        /// <summary>
        /// ユーザー認証情報なしで接続する
        /// </summary>
        private void ConnectWithoutUserCredential()
        {
            // Starts all eight connections at once, one thread-pool work item each, then blocks
            // the calling thread until every work item has signalled. The total wait is set by the
            // slowest connection, not the sum of all eight.
            var connectDoneEvents = new List<ManualResetEvent>();
            // A synchronized collection is needed because several workers can add failures at the
            // same moment.
            var exceptionHolder = new SynchronizedCollection<Exception>();

            // Each event is created unsignalled and added to the list before its work item is
            // queued, so the wait loop sees every event even when a worker finishes before the
            // next one is queued.
            var projectExploreServiceConnectionDoneEvent = new ManualResetEvent(false);
            connectDoneEvents.Add(projectExploreServiceConnectionDoneEvent);
            ThreadPool.QueueUserWorkItem((context) =>
            {
                HandleConnectService(out this.projectExploreServiceChannelFactory, out this.projectExploreService, ServerDefinition.Services.ProjectExplore.ToString(), projectExploreServiceConnectionDoneEvent, exceptionHolder);
            });

            var repositoryOperationServiceConnectionDoneEvent = new ManualResetEvent(false);
            connectDoneEvents.Add(repositoryOperationServiceConnectionDoneEvent);
            ThreadPool.QueueUserWorkItem((context) =>
            {
                // The repository operation channel is addressed by a subservice identifier
                // combining the Revision service with the Operation subservice, rather than by a
                // plain service name.
                HandleConnectService(out this.repositoryOperationServiceFactory, out this.repositoryOperationService, ServerDefinition.CreateSubserviceIdentifier(ServerDefinition.Services.Revision, ServerDefinition.RevisionSubservices.Operation.ToString()), repositoryOperationServiceConnectionDoneEvent, exceptionHolder);
            });

            var revisionCommunicationConnectionDoneEvent = new ManualResetEvent(false);
            connectDoneEvents.Add(revisionCommunicationConnectionDoneEvent);
            // The revision channel is its own object rather than a channel from ConnectService. It
            // is built from the configured host and port, the account info and the product
            // versions, then opened, with the same catch-and-signal pattern written inline.
            ThreadPool.QueueUserWorkItem((context) =>
            {
                try
                {
                    this.revisionCommunicationChannel_ = new RevisionCommunicationServiceChannel(this.serviceSessionConfiguration_.HostNameOrAddress, this.serviceSessionConfiguration_.PortNumber, this.accountInfo_, this.productVersions);
                    this.revisionCommunicationChannel_.Open();
                }
                catch (Exception ex)
                {
                    this.logger.Debug("failed to connect. (RevisionCommunicationService)", ex);
                    exceptionHolder.Add(ex);
                }
                finally
                {
                    // Signalled in finally, like the other workers, so that a failed revision
                    // connection still releases the wait loop.
                    revisionCommunicationConnectionDoneEvent.Set();
                }
            });

            var browseServiceConnectionDoneEvent = new ManualResetEvent(false);
            connectDoneEvents.Add(browseServiceConnectionDoneEvent);
            ThreadPool.QueueUserWorkItem((context) =>
            {
                HandleConnectService(out this.browseServiceChannelFactory, out this.browseService, ServerDefinition.Services.Browse.ToString(), browseServiceConnectionDoneEvent, exceptionHolder);
            });

            var engineeredServiceConnectionDoneEvent = new ManualResetEvent(false);
            connectDoneEvents.Add(engineeredServiceConnectionDoneEvent);
            ThreadPool.QueueUserWorkItem((context) =>
            {
                HandleConnectService(out this.engineeredServiceChannelFactory, out this.engineeredService, ServerDefinition.Services.Engineered.ToString(), engineeredServiceConnectionDoneEvent, exceptionHolder);
            });

            var masteredServiceConnectionDoneEvent = new ManualResetEvent(false);
            connectDoneEvents.Add(masteredServiceConnectionDoneEvent);
            ThreadPool.QueueUserWorkItem((context) =>
            {
                HandleConnectService(out this.masteredServiceChannelFactory, out this.masteredService, ServerDefinition.Services.Mastered.ToString(), masteredServiceConnectionDoneEvent, exceptionHolder);
            });

            var fileSyncServiceConnectionDoneEvent = new ManualResetEvent(false);
            connectDoneEvents.Add(fileSyncServiceConnectionDoneEvent);
            ThreadPool.QueueUserWorkItem((context) =>
            {
                HandleConnectService(out this.fileSyncServiceChannelFactory, out this.fileSyncService, ServerDefinition.Services.FileSync.ToString(), fileSyncServiceConnectionDoneEvent, exceptionHolder);
            });

            var userAuthenticaterServiceConnectionDoneEvent = new ManualResetEvent(false);
            connectDoneEvents.Add(userAuthenticaterServiceConnectionDoneEvent);
            ThreadPool.QueueUserWorkItem((context) =>
            {
                HandleConnectService(out this.userAuthenticaterServiceChannelFactory_, out this.userAuthenticaterService_, ServerDefinition.Services.UserAuthenticater.ToString(), userAuthenticaterServiceConnectionDoneEvent, exceptionHolder);
            });

            // Waiting on the events one after another is equivalent to waiting for all of them,
            // since every worker sets its own event exactly once; no timeout is given.
            foreach (var engineeringServiceConnectDoneEvent in connectDoneEvents)
            {
                engineeringServiceConnectDoneEvent.WaitOne();
            }

            // When several services fail, only the first recorded exception is thrown. Which one
            // that is depends on the order of completion, not the order of queuing. Channels that
            // did open stay in their fields for Dispose to close.
            if (exceptionHolder.Count != 0)
            {
                this.logger.Warn("failed to connect.", exceptionHolder[0]);
                throw exceptionHolder[0];
            }
        }

        /// <summary>
        /// ユーザー認証情報付きで接続する
        /// </summary>
        private void ConnectWithUserCredential()
        {
            // Mirrors ConnectWithoutUserCredential, but every connection is made with
            // userCredential_ instead of the account info, and the first failure is thrown without
            // the extra warning log line.
            var connectDoneEvents = new List<ManualResetEvent>();
            var exceptionHolder = new SynchronizedCollection<Exception>();

            var projectExploreServiceConnectionDoneEvent = new ManualResetEvent(false);
            connectDoneEvents.Add(projectExploreServiceConnectionDoneEvent);
            ThreadPool.QueueUserWorkItem((context) =>
            {
                HandleConnectService(out this.projectExploreServiceChannelFactory, out this.projectExploreService, ServerDefinition.Services.ProjectExplore.ToString(), projectExploreServiceConnectionDoneEvent, exceptionHolder, this.userCredential_);
            });

            var repositoryOperationServiceConnectionDoneEvent = new ManualResetEvent(false);
            connectDoneEvents.Add(repositoryOperationServiceConnectionDoneEvent);
            ThreadPool.QueueUserWorkItem((context) =>
            {
                HandleConnectService(out this.repositoryOperationServiceFactory, out this.repositoryOperationService, ServerDefinition.CreateSubserviceIdentifier(ServerDefinition.Services.Revision, ServerDefinition.RevisionSubservices.Operation.ToString()), repositoryOperationServiceConnectionDoneEvent, exceptionHolder, this.userCredential_);
            });

            var revisionCommunicationConnectionDoneEvent = new ManualResetEvent(false);
            connectDoneEvents.Add(revisionCommunicationConnectionDoneEvent);
            ThreadPool.QueueUserWorkItem((context) =>
            {
                try
                {
                    // The revision channel is built with the user credential in place of the
                    // account info used by the other routine.
                    this.revisionCommunicationChannel_ = new RevisionCommunicationServiceChannel(this.serviceSessionConfiguration_.HostNameOrAddress, this.serviceSessionConfiguration_.PortNumber, this.userCredential_, this.productVersions);
                    this.revisionCommunicationChannel_.Open();
                }
                catch (Exception ex)
                {
                    this.logger.Debug("failed to connect. (RevisionCommunicationService)", ex);
                    exceptionHolder.Add(ex);
                }
                finally
                {
                    revisionCommunicationConnectionDoneEvent.Set();
                }
            });

            var browseServiceConnectionDoneEvent = new ManualResetEvent(false);
            connectDoneEvents.Add(browseServiceConnectionDoneEvent);
            ThreadPool.QueueUserWorkItem((context) =>
            {
                HandleConnectService(out this.browseServiceChannelFactory, out this.browseService, ServerDefinition.Services.Browse.ToString(), browseServiceConnectionDoneEvent, exceptionHolder, this.userCredential_);
            });

            var engineeredServiceConnectionDoneEvent = new ManualResetEvent(false);
            connectDoneEvents.Add(engineeredServiceConnectionDoneEvent);
            ThreadPool.QueueUserWorkItem((context) =>
            {
                HandleConnectService(out this.engineeredServiceChannelFactory, out this.engineeredService, ServerDefinition.Services.Engineered.ToString(), engineeredServiceConnectionDoneEvent, exceptionHolder, this.userCredential_);
            });

            var masteredServiceConnectionDoneEvent = new ManualResetEvent(false);
            connectDoneEvents.Add(masteredServiceConnectionDoneEvent);
            ThreadPool.QueueUserWorkItem((context) =>
            {
                HandleConnectService(out this.masteredServiceChannelFactory, out this.masteredService, ServerDefinition.Services.Mastered.ToString(), masteredServiceConnectionDoneEvent, exceptionHolder, this.userCredential_);
            });

            var fileSyncServiceConnectionDoneEvent = new ManualResetEvent(false);
            connectDoneEvents.Add(fileSyncServiceConnectionDoneEvent);
            ThreadPool.QueueUserWorkItem((context) =>
            {
                HandleConnectService(out this.fileSyncServiceChannelFactory, out this.fileSyncService, ServerDefinition.Services.FileSync.ToString(), fileSyncServiceConnectionDoneEvent, exceptionHolder, this.userCredential_);
            });

            var userAuthenticaterServiceConnectionDoneEvent = new ManualResetEvent(false);
            connectDoneEvents.Add(userAuthenticaterServiceConnectionDoneEvent);
            ThreadPool.QueueUserWorkItem((context) =>
            {
                HandleConnectService(out this.userAuthenticaterServiceChannelFactory_, out this.userAuthenticaterService_, ServerDefinition.Services.UserAuthenticater.ToString(), userAuthenticaterServiceConnectionDoneEvent, exceptionHolder, this.userCredential_);
            });

            foreach (var engineeringServiceConnectDoneEvent in connectDoneEvents)
            {
                engineeringServiceConnectDoneEvent.WaitOne();
            }

            if (exceptionHolder.Count != 0)
            {
                // Throws the first recorded failure; Connect's handlers then decide, by exception
                // type, whether the session is disposed before the error reaches the caller.
                throw exceptionHolder[0];
            }
        }

        /// <summary>
        /// 指定したサービスに接続する
        /// </summary>
        /// <typeparam name="T">チャネルファクトリの型</typeparam>
        /// <param name="serviceChannelFactory">通信ハンドラ</param>
        /// <param name="channel">WCF通信時のインターフェース</param>
        /// <param name="serviceName">URI指定用のサービス名</param>
        private void ConnectService<T>(out ChannelFactory<T> serviceChannelFactory, out T channel, string serviceName) where T : class
        {
            // Uses the configured default impersonation level; every connect path in this class
            // goes through one of the two default-level overloads.
            this.ConnectService(out serviceChannelFactory, out channel, serviceName, ServerDefinition.WCFSetting.DefaultImpersonationLevel);
        }

        /// <summary>
        /// 指定したサービスに接続する
        /// </summary>
        /// <typeparam name="T">チャネルファクトリの型</typeparam>
        /// <param name="serviceChannelFactory">通信ハンドラ</param>
        /// <param name="channel">WCF通信時のインターフェース</param>
        /// <param name="serviceName">URI指定用のサービス名</param>
        /// <param name="impersonationLevel">ImpersonationLevel</param>
        private void ConnectService<T>(out ChannelFactory<T> serviceChannelFactory, out T channel, string serviceName, TokenImpersonationLevel impersonationLevel) where T : class
        {
            // Opens the channel, then copies the factory and the channel out of the holder; if
            // opening throws, these out parameters are left as the caller had set them.
            var channelFactoryHolder = this.ConnectServicePrivate<T>(serviceName, impersonationLevel);

            serviceChannelFactory = channelFactoryHolder.ChannelFactory;
            channel = channelFactoryHolder.Channel;
        }

        /// <summary>
        /// 指定したサービスに接続する
        /// </summary>
        /// <typeparam name="T">チャネルファクトリの型</typeparam>
        /// <param name="serviceChannelFactory">通信ハンドラ</param>
        /// <param name="channel">WCF通信時のインターフェース</param>
        /// <param name="serviceName">URI指定用のサービス名</param>
        /// <param name="userCredential">ユーザー認証情報</param>
        private void ConnectService<T>(out ChannelFactory<T> serviceChannelFactory, out T channel, string serviceName, UserCredential userCredential) where T : class
        {
            // Credential variant of the default-impersonation overload; the credential replaces
            // the account info all the way down to channel creation.
            this.ConnectService(out serviceChannelFactory, out channel, serviceName, userCredential, ServerDefinition.WCFSetting.DefaultImpersonationLevel);
        }

        /// <summary>
        /// 指定したサービスに接続する
        /// </summary>
        /// <typeparam name="T">チャネルファクトリの型</typeparam>
        /// <param name="serviceChannelFactory">通信ハンドラ</param>
        /// <param name="channel">WCF通信時のインターフェース</param>
        /// <param name="serviceName">URI指定用のサービス名</param>
        /// <param name="userCredential">ユーザー認証情報</param>
        /// <param name="impersonationLevel">ImpersonationLevel</param>
        private void ConnectService<T>(out ChannelFactory<T> serviceChannelFactory, out T channel, string serviceName, UserCredential userCredential, TokenImpersonationLevel impersonationLevel) where T : class
        {
            var channelFactoryHolder = this.ConnectServicePrivate<T>(serviceName, userCredential, impersonationLevel);

            serviceChannelFactory = channelFactoryHolder.ChannelFactory;
            channel = channelFactoryHolder.Channel;
        }

        /// <summary>
        /// 指定したサービスに接続する
        /// </summary>
        /// <typeparam name="T">チャネルファクトリの型</typeparam>
        /// <param name="serviceName">URI指定用のサービス名</param>
        /// <param name="impersonationLevel">ImpersonationLevel</param>
        /// <returns>通信ハンドラ保持用のクラス</returns>
        private ChannelFactoryHolder<T> ConnectServicePrivate<T>(string serviceName, TokenImpersonationLevel impersonationLevel) where T : class
        {
            this.logger.Debug("ConnectServicePrivate() {0}", serviceName);
            // The TCP channel targets the host and port from the session configuration, with the
            // service name selecting the endpoint, and carries this session's account info,
            // product versions and the requested impersonation level.
            ChannelFactoryHolder<T> channelFactoryHolder = ServiceChannelCreator.CreateTcpChannel<T>(this.serviceSessionConfiguration_.HostNameOrAddress, this.serviceSessionConfiguration_.PortNumber, serviceName, this.accountInfo_, this.productVersions, impersonationLevel);
            (channelFactoryHolder.Channel as System.ServiceModel.ICommunicationObject).Open();
            // The channel was opened just before this return, so every channel that reaches a
            // session field through ConnectService is already open.
            return channelFactoryHolder;
        }

        /// <summary>
        /// 指定したサービスに接続する
        /// </summary>
        /// <typeparam name="T">チャネルファクトリの型</typeparam>
        /// <param name="serviceName">URI指定用のサービス名</param>
        /// <param name="userCredential">ユーザー認証情報</param>
        /// <param name="impersonationLevel">ImpersonationLevel</param>
        /// <returns>通信ハンドラ保持用のクラス</returns>
        private ChannelFactoryHolder<T> ConnectServicePrivate<T>(string serviceName, UserCredential userCredential, TokenImpersonationLevel impersonationLevel) where T : class
        {
            this.logger.Debug("ConnectServicePrivate() {0}", serviceName);
            // Same as the overload above, except that the user credential is passed to channel
            // creation instead of the account info.
            ChannelFactoryHolder<T> channelFactoryHolder = ServiceChannelCreator.CreateTcpChannel<T>(this.serviceSessionConfiguration_.HostNameOrAddress, this.serviceSessionConfiguration_.PortNumber, serviceName, userCredential, this.productVersions, impersonationLevel);
            (channelFactoryHolder.Channel as System.ServiceModel.ICommunicationObject).Open();
            return channelFactoryHolder;
        }

        /// <summary>
        /// 指定したサービスから切断する
        /// </summary>
        /// <typeparam name="T">チャネルファクトリの型</typeparam>
        /// <param name="serviceChannelFactory">各アプリケーションサービスとの通信用ハンドラ</param>
        /// <param name="channel">アプリケーションサービスへのインターフェース</param>
        private void DisconnectService<T>(ChannelFactory<T> serviceChannelFactory, T channel) where T : class
        {
            // The channel is null when its connection failed or Connect never ran; only the log
            // message differs, and closing is still handed to the holder in both cases.
            if (channel != null)
            {
                // SessionId is read through IContextChannel only for the log, and the invariant
                // culture keeps the message the same whatever the user's locale.
                this.logger.Info(string.Format(CultureInfo.InvariantCulture, "DisconnectService() Name = {0}, SessionId = {1}", typeof(T).FullName, (channel as System.ServiceModel.IContextChannel).SessionId));
            }
            else
            {
                this.logger.Info(string.Format(CultureInfo.InvariantCulture, "DisconnectService() Channel is null. Name = {0}", typeof(T).FullName));
            }

            // The factory and channel are wrapped again in a holder so that one call closes both,
            // even though the holder from connect time was not kept.
            var channelFactoryHolder = new ChannelFactoryHolder<T>(serviceChannelFactory, channel);
            channelFactoryHolder.CloseWtihoutException();
        }
        #endregion

        #region protected

        /// <summary>
        /// リソースの破棄を行う
        /// </summary>
        /// <param name="isDisposing">disposeデストラクタによる明示的ならtrue</param>
        protected override void Dispose(bool isDisposing)
        {
            // A repeated call returns at once, so the keeper, the tracker and the channels are
            // torn down at most once.
            if (this.isDisposed_)
            {
                return;
            }

            this.logger.Info(string.Format(CultureInfo.InvariantCulture, "Dispose(isDisposing = {0})", isDisposing));

            // Teardown of the connections runs only when isDisposing is true; with false, only the
            // flag is set and the base class is called.
            if (isDisposing)
            {
                // The keeper and the tracker are disposed before any channel is closed, since both
                // were given references to the channels in Connect; either may be null if Connect
                // failed before creating it.
                if (this.sessionKeeper != null)
                {
                    this.logger.Info("Dispose SessionKeeper");
                    this.sessionKeeper.Dispose();
                }

                if (this.serverSessionState_ != null)
                {
                    this.logger.Info("Dispose ServerSessionState");
                    this.serverSessionState_.Dispose();
                }

                // ProjectExploreServiceの切断
                DisconnectService<IProjectExploreService>(this.projectExploreServiceChannelFactory, this.projectExploreService);

                // リポジトリオペレーションサービスの切断
                DisconnectService(this.repositoryOperationServiceFactory, this.repositoryOperationService);

                // リビジョンコミュニケーションサービスの切断
                if (this.revisionCommunicationChannel_ != null)
                {
                    this.logger.Info("Dispose RevisionCommunicationChannel");
                    // The revision channel is torn down through its own Dispose rather than
                    // through DisconnectService, because it is not held as a factory and channel
                    // pair.
                    this.revisionCommunicationChannel_.Dispose();
                }

                // ブラウズサービスの切断
                DisconnectService(this.browseServiceChannelFactory, this.browseService);

                // エンジニアリング環境サービスの切断
                DisconnectService(this.engineeredServiceChannelFactory, this.engineeredService);

                // マスタ環境サービスの切断
                DisconnectService(this.masteredServiceChannelFactory, this.masteredService);

                // ファイル同期サーバサービスの切断
                DisconnectService(this.fileSyncServiceChannelFactory, this.fileSyncService);

                // ユーザー認証ユースケースサービスの切断
                DisconnectService(this.userAuthenticaterServiceChannelFactory_, this.userAuthenticaterService_);
            }

            // Set only after the teardown above; if a step there throws, the flag stays false and
            // base.Dispose is not reached.
            this.isDisposed_ = true;
            // The base class is disposed last, after this class has closed its own channels.
            base.Dispose(isDisposing);
        }

        #endregion

        #region PRJ固有メソッド

        /// <summary>
        /// ユーザー認証ユースケースインスタンスのアクセッサーを生成する
        /// </summary>
        /// <param name="userAuthenticaterService">ユーザー認証ユースケースサービス</param>
        private void CreateUserAuthenticaterServiceAccessor(IUserAuthenticaterService userAuthenticaterService)
        {
            // Wraps the user-authentication channel and the session configuration;
            // CreateServiceAccessorManager depends on this call having run during Connect.
            this.userAuthenticateServiceAccessor_ = new UserAuthenticaterServiceAccessor(userAuthenticaterService, this.serviceSessionConfiguration_);
        }

        /// <summary>
        /// Serverと互換性があるか
        /// </summary>
        /// <returns>
        /// true:Serverと互換性がある
        /// false:Serverと互換性がない
        /// </returns>
        private bool CheckCompatibilityWithServer()
        {
            try
            {
                bool isCompatible;
                // Sends the current client library version and product version to the server. The
                // result's ThrowExceptionIfError is called before isCompatible is returned, so an
                // error result can end the call with an exception.
                this.userAuthenticaterService_.CheckCompatibility(AccessLibVersion.CurrentAccessLibVersion, ProductVersion.CurrentProductVersion, out isCompatible).ThrowExceptionIfError(null);
                return isCompatible;
            }
            catch (System.ServiceModel.ActionNotSupportedException ex)
            {
                this.logger.Debug("CheckCompatibilityWithServer error by ActionNotSupportedException", ex);
                // Logged and rethrown unchanged; Connect turns it into
                // IncompatibleAccessLibVersionException without disposing the session.
                throw;
            }
        }

        #endregion
    }
}
