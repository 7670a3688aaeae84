/*
 * Creates server sessions for one service configuration and an optional working folder. The
 * constructor picks where product versions are read from: a definition file if it validates, or
 * else the install folder. It also sets environment variables and communication event handling
 * before any session exists. Each CreateSession call reads the product versions again and works
 * out a local application data folder. It then returns an offline session without connecting, or
 * builds an online ServerSession and connects it before returning it. The account comes from the
 * current Windows identity or from a supplied UserCredential, and a credential also redirects the
 * data folder to that user's profile.
 */
using System;
using System.IO;
using System.Security.Principal;
using System.Text;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Channels;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;
using Welbetor.IA.daltaRix.ChronusENG.Services.Version;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// 接続情報を管理するセッションマネージャです。
    /// </summary>
    /// <remarks>
    /// このクラスは接続情報を保持します。
    /// </remarks>
    public class SessionManager : ISessionManager
    {
        /// <summary>
        /// Chosen once at construction and queried for each product category every time a session
        /// is created.
        /// </summary>
        private readonly IProductVersionAccessor productVersionAccessor;
        private readonly ILogger logger;
        
        /// <summary>
        /// サービスセッションで必要な設定を保持するクラスです。
        /// </summary>
        public ServiceSessionConfiguration ServiceSessionConfiguration { get; private set; }
        
        /// <summary>
        /// 作業フォルダのパスを保持するクラスです。
        /// </summary>
        public string WorkingFolderPath { get; private set; }

        /// <summary>
        /// WindowsユーザIDを使って、セッションを生成します。
        /// </summary>
        public IServerSession CreateSession(SessionType sessionType = SessionType.Online)
        {
            // The account name is the full name of the current Windows identity, and the computer
            // name comes from the environment.
            AccountInfo accountInfo = new AccountInfo(WindowsIdentity.GetCurrent().Name);
            string computerName = Environment.MachineName;
            // Versions are read even for offline sessions, though only the online session is given
            // them.
            ProductVersions productVersions = GetProductVersions();
            logger.Debug("CreateSession() {0} {1} {2}", sessionType, accountInfo, computerName);
            if (sessionType == SessionType.Offline)
            {
                return new OfflineServerSession(ServiceSessionConfiguration, WorkingFolderPath, GetLocalApplicationDataPath()
                    , accountInfo
                    , computerName
                );
            }

            ServerSession session = new ServerSession(ServiceSessionConfiguration, WorkingFolderPath, GetLocalApplicationDataPath()
                , accountInfo
                , computerName, productVersions);
            // Connect runs before the session is returned, so a connection failure surfaces from
            // CreateSession itself. Offline sessions are never connected here.
            session.Connect();
            return session;

        }

        /// <summary>
        /// UserCredentialオブジェクトを使って、セッションを生成します。
        /// </summary>
        /// <param name="userCredential">認証を行うためのユーザ名</param>
        /// <param name="sessionType">セッションのタイプ</param>
        public IServerSession CreateSession(UserCredential userCredential, SessionType sessionType = SessionType.Online)
        {
            if (userCredential == null)
            {
                throw new ArgumentNullException("userCredential");
            }

            logger.Debug("CreateSession() {0}, with User Name: {1}.", sessionType, userCredential);
            string computerName = Environment.MachineName;
            ProductVersions productVersions = GetProductVersions();

            if (sessionType == SessionType.Offline)
            {
                // The data folder path is derived from the credential's user name rather than from
                // the signed-in Windows user.
                return new OfflineServerSession(ServiceSessionConfiguration, WorkingFolderPath,
                    GetLocalApplicationDataPath(userCredential), userCredential.CreateAccountInfo(), computerName);
            }
            // This online overload also passes the credential itself, which the Windows identity
            // overload does not.
            ServerSession session = new ServerSession(ServiceSessionConfiguration, WorkingFolderPath,
                GetLocalApplicationDataPath(userCredential), userCredential.CreateAccountInfo(), userCredential, computerName, productVersions);
            session.Connect();
            return session;
        }
        
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="serviceSessionConfiguration">サービスセッション環境設定</param>
        /// <param name="workingFolderPath">作業フォルダのパスを示すパス。通常はnull。</param>
        public SessionManager(ServiceSessionConfiguration serviceSessionConfiguration
            , string workingFolderPath = null)
            : this(serviceSessionConfiguration, new ProductVersions(), workingFolderPath)
        {
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="serviceSessionConfiguration">サービスセッション環境設定</param>
        /// <param name="productVersions">クライアント側で指定されたパッチバージョンの情報</param>
        /// <param name="workingFolderPath">作業フォルダのパスを示すパス。通常はnull。</param>
        public SessionManager(ServiceSessionConfiguration serviceSessionConfiguration, ProductVersions productVersions,
            string workingFolderPath = null)
            : this(serviceSessionConfiguration, CreateProductVersionAccessor(productVersions), workingFolderPath)
        {
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="serviceSessionConfiguration">サービスセッション環境設定</param>
        /// <param name="productVersionAccessor">パッチバージョンの情報のアクセッサ</param>
        /// <param name="workingFolderPath">作業フォルダのパスを示すパス。通常はnull。</param>
        public SessionManager(ServiceSessionConfiguration serviceSessionConfiguration,
            IProductVersionAccessor productVersionAccessor, string workingFolderPath)
        {
            logger = LoggerManager.Instance.GetLoggerByObject(this);
            logger.Debug(
                "SessionManager(ServiceSessionConfiguration serviceSessionConfiguration, IProductVersionAccessor productVersionAccessor, string workingFolderPath)");
            logger.Info("Server version is " + ServerDefinition.ChronusENGVersion + ".");
            ArgumentChecker.CheckNull(serviceSessionConfiguration, "serviceSessionConfiguration");
            ArgumentChecker.CheckNull(productVersionAccessor, "productVersionAccessor");

            logger.Debug("workingFolderPath == " + workingFolderPath);
            logger.Debug("serviceSessionConfiguration#HostNameOrAddress == " +serviceSessionConfiguration.HostNameOrAddress);
            logger.Debug("serviceSessionConfiguration#PortNumber == " +serviceSessionConfiguration.PortNumber);

            ServiceSessionConfiguration = serviceSessionConfiguration;
            WorkingFolderPath = workingFolderPath;
            this.productVersionAccessor = productVersionAccessor;

            // Runs on every construction of a SessionManager, ahead of the communication event
            // setup and before any session can be created from it.
            Initializer.SetEnvironmentVariables();

            //クライアント側で通信の接続切断イベントを発生させ、ログで回収できるようにする。
            RevisionCommunicationEventHandler.Setup();
        }

        /// <summary>
        /// ローカルアプリケーションDataのパスを取得します。
        /// </summary>
        private static string GetLocalApplicationDataPath(UserCredential userCredential = null)
        {
            // Without a credential the client data folder comes straight from ClientDefinition.
            // The profile rewrite below applies only to credential-based sessions.
            if (userCredential == null)
            {
                return ClientDefinition.GetClientDataFolderPath();
            }
            string baseLocalApplicationDataPath =
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

            // Swaps the current Windows user name inside the local application data path for the
            // credential's user name. For example, C:\Users\alice\AppData\Local with user bob
            // becomes C:\Users\bob\AppData\Local plus the client data folder name. A path that
            // does not hold the current user name is kept as it is.
            int separatorIndex = baseLocalApplicationDataPath.IndexOf(Environment.UserName,
                StringComparison.CurrentCultureIgnoreCase);
            if (separatorIndex < 0)
            {
                return Path.Combine(baseLocalApplicationDataPath, ClientDefinition.ClientDataFolderName);
            }
            // Only the first case-insensitive match is replaced. head is everything before it and
            // tail is everything after the matched name, so the separators on both sides are kept.
            string head = baseLocalApplicationDataPath.Substring(0, separatorIndex);
            string tail = baseLocalApplicationDataPath.Substring((separatorIndex + Environment.UserName.Length));

            StringBuilder sb = new StringBuilder(head);
            sb.Append(userCredential.UserName);
            sb.Append(tail);
            return Path.Combine(sb.ToString(), ClientDefinition.ClientDataFolderName);
        }

        /// <summary>
        /// パッチ版定義ファイル或いはパッチ版インストールフォルダから合致するパッチ版情報を抜き出し返します。
        /// </summary>
        /// <returns>パッチ版情報クラス</returns>
        private ProductVersions GetProductVersions()
        {
            var productVersions = new ProductVersions();
            // ProductCategory.None is skipped, and categories for which the accessor returns null
            // are left unregistered. The result can therefore hold fewer entries than the enum, or
            // none at all.
            foreach (ProductCategory category in Enum.GetValues(typeof(ProductCategory)))
            {
                if (category == ProductCategory.None)
                {
                    continue;
                }

                var productVersion = productVersionAccessor.ReadProductVersion(category);
                if (productVersion != null)
                {
                    productVersions.Register(category, productVersion);
                }
            }
            logger.Info("ProductVersions will be set to WCF header is {0}.", productVersions);
            return productVersions;
        }
        
        private static IProductVersionAccessor CreateProductVersionAccessor(ProductVersions clientSpecifiedPatchedProductVersions)
        {
            // The definition file accessor is used only when ValidateFile returns true. Otherwise
            // the install folder accessor is given the same client-specified versions.
            ProductVersionDefinitionFileAccessor productVersionDefinitionFileAccessorFile = new ProductVersionDefinitionFileAccessor(clientSpecifiedPatchedProductVersions);
            if (productVersionDefinitionFileAccessorFile.ValidateFile() == true)
            {
                return productVersionDefinitionFileAccessorFile;
            }
            else
            {
                return new ProductVersionInstallFolderAccessor(clientSpecifiedPatchedProductVersions);
            }
        }
    }
}
