using System;
using System.Globalization;
using System.Security.Principal;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// サーバー共通な定数・関数を定義します。
    /// </summary>
    public static class ServerDefinition
    {
        /// <summary>
        /// 定義する初期ロールを定義します。
        /// </summary>
        public static readonly string DefaultUserRoleName = "NewRole";

        /// <summary>
        /// 定義する初期アクセススコープを定義します。
        /// </summary>
        public static readonly string DefaultAccessScopeName = "NewAccessScope";

        /// <summary>
        /// システムで定義されているロールのデフォルトの数を定義します
        /// </summary>
        public static readonly int SystemDefinedUserRoleCount = 9;

        /// <summary>
        /// システムで定義されているアクセススコープのデフォルトの数を定義します
        /// </summary>
        public static readonly int SystemDefinedAccessScopeCount = 1;

        /// <summary>
        /// VPリードエンジニアロールID
        /// </summary>
        public static readonly RoleId VPLeadEngineerRoleId = new RoleId(0);

        /// <summary>
        /// コントロールエンジニアロールID
        /// </summary>
        public static readonly RoleId ControlEngineerRoleId = new RoleId(1);

        /// <summary>
        /// アラームエンジニアロールID
        /// </summary>
        public static readonly RoleId AlarmEngineerRoleId = new RoleId(2);

        /// <summary>
        /// プロセスI/Oエンジニアロールロール
        /// </summary>
        public static readonly RoleId ProcessIOEngineerRoleId = new RoleId(3);

        /// <summary>
        /// VPエンジニアロールID
        /// </summary>
        public static readonly RoleId VPEngineerRoleId = new RoleId(4);

        /// <summary>
        /// シーケンス・テーブル エンジニアロール
        /// </summary>
        public static readonly RoleId SafetyIOEngineerRoleId = new RoleId(-1);

        /// <summary>
        /// システムコンフィグレーションエンジニアロール
        /// </summary>
        public static readonly RoleId RSEngineerRoleId = new RoleId(-2);

        /// <summary>
        /// シーケンス・テーブルリードエンジニアロール
        /// </summary>
        public static readonly RoleId RSLeadEngineerRoleId = new RoleId(-3);

        /// <summary>
        /// I/Oリストエンジニアロール
        /// </summary>
        public static readonly RoleId IDefineEngineerRoleId = new RoleId(-4);

        /// <summary>
        /// スコープが全てのアクセススコープID
        /// </summary>
        public static readonly AccessScopeId AllScopeId = new AccessScopeId(0);

        /// <summary>
        /// WCFの通信設定に関する定数を定義します。
        /// </summary>
        public static class WCFSetting
        {
            /// <summary>
            /// Open接続時のタイムアウトを次の値に初期化します: 30秒。
            /// </summary>
            public static readonly TimeSpan OpenTimeout = new TimeSpan(0, 0, 0, 30); //30sec

            /// <summary>
            /// Close接続時のタイムアウトを次の値に初期化します: 30秒。
            /// </summary>
            public static readonly TimeSpan CloseTimeout = new TimeSpan(0, 0, 0, 30); //30sec

            /// <summary>
            /// Send時のタイムアウトを次の値に初期化します: 2時間。
            /// </summary>
            public static readonly TimeSpan SendTimeout = new TimeSpan(0, 2, 0, 0); //120min

            /// <summary>
            /// Receive時のタイムアウトを次の値に初期化します: 3時間。
            /// </summary>
            public static readonly TimeSpan ReceiveTimeout = new TimeSpan(0, 3, 0, 0); //180min

            /// <summary>
            /// 送受信可能なデータバッファの最大サイズを次の値に初期化します: 2147483647。
            /// </summary>
            public static readonly int MaxBufferSize = 2147483647;

            /// <summary>
            /// インスタンスコンテキスト毎の最大合意数、つまり、インスタンスコンテキストが作成できる最大のセッション数と
            /// ServiceThrottle.MaxConcurrentSessions、ServiceThrottle.MaxConcurrentInstances または ServiceThrottle.MaxConcurrentCallsがゼロではない場合の最小値を次の値に初期化する：100。
            /// </summary>
            public static readonly int MaxConcurrentSessions = 100;

            /// <summary>
            /// 現在のユーザー識別レベルを次の値に初期化します: TokenImpersonationLevel.Identification。
            /// </summary>
            public static readonly TokenImpersonationLevel DefaultImpersonationLevel = TokenImpersonationLevel.Identification;
        }

        /// <summary>
        /// リビジョンの通信設定に関する定数や関数を定義します。
        /// </summary>
        public static class RevisionCommunicationSetting
        {
            /// <summary>
            /// Receive時のタイムアウトを次の値に初期化します: 1日。
            /// </summary>
            public static readonly TimeSpan ReceiveTimeout = new TimeSpan(1, 0, 0, 0); //1day
        }

        /// <summary>
        /// 管理サービスの通信設定に関する定数や関数を定義します。
        /// </summary>
        public static class AdminCommunicationSetting
        {
            /// <summary>
            /// ホストのアドレスを次の値に初期化します: "127.0.0.1"。
            /// </summary>
            public static readonly string HostAddress = "127.0.0.1";

            /// <summary>
            /// ポートを次の値に初期化します: 34477
            /// </summary>
            public static readonly UInt16 Port = 34477;

            /// <summary>
            /// 各WCFの操作のタイムアウト時間を次の値に初期化します: 1日。
            /// </summary>
            public static readonly TimeSpan OperationTimeout = new TimeSpan(1, 0, 0, 0); //1day
        }


        /// <summary>
        /// 各文字列、配列、スコープの最大長、最大要素数を定義する定数を定義します
        /// </summary>
        public static class Range
        {
            #region attribute

            /// <summary>
            /// サーバー名の最大長を次の値に初期化します: 310。
            /// Value is (DomainName:100+"."+ComputerName:100+"\"+UserName:100+"\"+AccessToken 5)
            /// </summary>
            public const int MaxLengthServerName = 310;


            /// <summary>
            /// ワーキングコピーIDの最大長を次の値に初期化します。
            /// </summary>
            public const int MaxLengthWorkingCopyId = 32 * 2 + 8 + 2; // Guid 32 * 2 + GUIDSeparator 8 + : 2


            /// <summary>
            /// ロック情報に設定するアカウント情報の最大長を次の値に初期化します: 310。
            /// </summary>
            public const int MaxLengthAccountInfo = MaxLengthServerName;


            /// <summary>
            /// ロック情報に設定するコンピューター名の最大長を次の値に初期化します: 74。
            /// </summary>
            public const int MaxLengthComputerName = 74;


            /// <summary>
            /// リポジトリーの最大長を次の値に初期化します: 512。
            /// </summary>
            public const int MaxLengthRpr = 512;


            /// <summary>
            /// ロック状態が解放された日時の最大長を次の値に初期化します: 74。
            /// </summary>
            public const int MaxLengthLockedDateTime = 74;


            /// <summary>
            /// 検索キーの最大長を次の値に初期化します: 255。
            /// </summary>
            public const int MaxLengthSearchRepositoryKey = 255;

            /// <summary>
            /// SequenceLibraryの要素数上限数を次の値に初期化します。: 10000
            /// </summary>
            public const int MaxCountOfSequenceLibrary = 10000;

            /// <summary>
            /// ラベル名の最大長を次の値に初期化します: 100。
            /// </summary>
            public const int MaxLengthLableName = 100;

            /// <summary>
            /// ラベルの説明の最大長を次の値に初期化します: 1000。
            /// </summary>
            public const int MaxLengthLableDescription = 1000;

            /// <summary>
            /// パス情報を表すプロパティ名の最大長を次の値に初期化します: 32。
            /// </summary>
            public const int MaxLengthPathPropertyName = 32;

            /// <summary>
            /// パス情報を表すプロパティ値の最大長を次の値に初期化します: 128。
            /// </summary>
            public const int MaxLengthPathPropertyValue = 128;

            /// <summary>
            /// プロジェクト名の最大長を次の値に初期化します: 74。
            /// </summary>
            public const int MaxLengthProjectName = 74;

            /// <summary>
            /// プロジェクトの最大個数を次の値に初期化します: 16。
            /// </summary>
            public const int MaxCountsOfProject = 16;

            /// <summary>
            /// クラスモジュールの最大個数を次の値に初期化します: 1000。
            /// </summary>
            public const int MaxCountsOfClassModule = 1000;//0x80004005(service limit exceed)出ない範囲で設定

            /// <summary>
            /// クラスフォルダーの最大個数を次の値に初期化します: 1000。
            /// </summary>
            public const int MaxCountsOfClassFolder = 1000;

            /// <summary>
            /// クラスグループモジュールの最大個数を次の値に初期化します: 1000。
            /// </summary>
            public const int MaxCountsOfGroupClassModule = 1000;//0x80004005(service limit exceed)出ない範囲で設定


            /// <summary>
            /// クラスモジュールとクラスフォルダの最大個数を次の値に初期化します: 1000。
            /// </summary>
            public const int MaxCountsOfClassModuleAndFolder = 1000;


            /// <summary>
            /// アプリケーションモジュールの最大個数を次の値に初期化します: 500,000。
            /// </summary>
            public const int MaxCountsOfApplicationModule = 500000;

            /// <summary>
            /// アプリケーションフォルダの最大個数を次の値に初期化します: 10,000。
            /// </summary>
            public const int MaxCountsOfApplicationFolder = 10000;

            /// <summary>
            /// アプリケーションモジュールとアプリケーションフォルダの最大個数を次の値に初期化します: 1000。
            /// </summary>
            public const int MaxCountsOfApplicationModuleAndFolder = 1000;//0x80004005(service limit exceed)出ない範囲で設定

            /// <summary>
            /// グループアプリケーションモジュールとアプリケーションフォルダの最大個数を次の値に初期化します: 5000。
            /// </summary>
            public const int MaxCountsOfGroupApplicationModule = 5000;

            /// <summary>
            /// VPプロジェクト数を次の値に初期化します: 32
            /// </summary>
            public const int MaxCountsOfVPProject = 32;

            /// <summary>
            /// RSプロジェクト数を次の値に初期化します: 32
            /// </summary>
            public const int MaxCountsOfRSProject = 32;

            /// <summary>
            /// RSのSSCSステーション個数を次の値に初期化します: 100
            /// </summary>
            public const int MaxCountsOfRSSCSStation = 100;

            /// <summary>
            /// Control I/OのSourceの上限数を初期化する: 100
            /// </summary>
            public const int MaxCountsOfIOSource = 100;

            /// <summary>
            /// Safety I/OのSourceの上限数を初期化する: 100
            /// </summary>
            public const int MaxCountsOfSIOSource = 100;

            /// <summary>
            /// 展開・格納可能なFB数の最大値
            /// </summary>
            public const int MaxCountOfFunctionBlock = 10000000;

            /// <summary>
            /// モジュールファイルの管理番号の最大値
            /// </summary>
            public const long MaxNumberOfModpackId = 9999999999L;

            /// <summary>
            /// モジュールファイルの管理番号の初期値
            /// </summary>
            public const long InitialNumberOfModpackId = 1L;

            /// <summary>
            /// モジュールファイルの管理番号整形前の初期値
            /// </summary>
            public const string InitialDBStringOfModpackId = "0000000000";

            /// <summary>
            /// ALFの個数上限
            /// </summary>
            public const int MaxCountOfALF = 64;

            /// <summary>
            /// ALR:アラームレジスト、ALE:イレギュラーアラーム管理、ALP:デュアルレジスト管理の合計個数上限
            /// </summary>
            public const int MaxCountOfALR_ALE_ALP = 32;

            /// <summary>
            /// ALR:アラームレジスト、ALE:イレギュラーアラーム管理、ALP:デュアルレジスト管理 + ALFの合計個数上限
            /// </summary>
            public const int MaxCountOfALR_ALE_ALP_ALF = 64;

            /// <summary>
            /// FFCS-VPの最大FIOノード接続数
            /// </summary>
            public const int MaxCountOfFIONodeInFFCSV = 14;

            /// <summary>
            /// FFCS(Compact)の最大FIOノード接続数
            /// </summary>
            public const int MaxCountOfFIONodeInFFCSC = 9;


            /// <summary>
            /// FFCS(Compact)の最大NIOノード設定数
            /// </summary>
            public const int MaxCountOfNIONodeInFFCSC = 32;


            /// <summary>
            /// FFCS(Compact)で1ノードに設定可能なIOM上限
            /// </summary>
            public const int MaxCountOfUnitPerNodeInFFCSC = 6;


            /// <summary>
            /// FFCS(Compact)の最大IOM枚数
            /// </summary>
            public const int MaxCountOfUnitInFFCSC = 108;


            /// <summary>
            /// FFCS(Compact)の単モードの時の最大IOM枚数
            /// </summary>
            public const int MaxCountOfSingleIOMInFFCSC = MaxCountOfUnitInFFCSC;


            /// <summary>
            /// FFCS(Compact)の二重モードの時の最大IOM枚数
            /// </summary>
            public const int MaxCountOfDuplexIOMInFFCSC = MaxCountOfUnitInFFCSC * 2;



            /// <summary>
            /// FFCS-RSの最大FIOノード接続数
            /// </summary>
            public const int MaxCountOfFIONodeInFFCSR = 9;


            /// <summary>
            /// FFCS-RSの最大NIOノード設定数
            /// </summary>
            public const int MaxCountOfNIONodeInFFCSR = 32;


            /// <summary>
            /// FFCS-RSで1ノードに設定可能なIO Unit上限
            /// </summary>
            public const int MaxCountOfUnitPerNodeInFFCSR = 5;


            /// <summary>
            /// FFCS-RSの最大IO Unit枚数
            /// </summary>
            public const int MaxCountOfUnitInFFCSR = 108;


            /// <summary>
            /// FFCS-RSの単モードの時の最大IO Unit枚数
            /// </summary>
            public const int MaxCountOfSingleIOMInFFCSR = 216;


            /// <summary>
            /// FFCS-RSの二重モードの時の最大IO Unit枚数
            /// </summary>
            public const int MaxCountOfDuplexIOMInFFCSR = 216;

            #endregion

            #region search

            /// <summary>
            /// クラス検索条件文字列の最大長を初期化する: 32
            /// </summary>
            public static readonly int MaxLengthClassSearchString = 32;

            /// <summary>
            /// アプリケーション検索条件文字列の最大長を初期化する: 32
            /// </summary>
            public static readonly int MaxLengthApplicationSearchString = 32;

            /// <summary>
            /// アプリケーション特定信号名検索条件文字列の最大長を初期化する: 32
            /// </summary>
            public static readonly int MaxLengthApplicationTagNameSearchString = 32;

            /// <summary>
            /// システム検索条件文字列の最大長を初期化する: 50
            /// </summary>
            public static readonly int MaxLengthSystemSearchString = 50;

            /// <summary>
            /// SSC50に実装されたPIOカード単位での,Control アラームリスト・アラームイレギュラー・アラーム集合設定上限数を変数を初期化する: 2
            /// </summary>
            public static readonly int CIOMaxCountOFALR_ALE_1X1InSSC50 = 2;

            /// <summary>
            /// SSC60に実装されたPIOカード単位,ALRNやMBCUで使用する場合のControl アラームリスト・アラームイレギュラー・アラーム集合設定上限数を変数を初期化する: 2
            /// </summary>
            public static readonly int CIOMaxCountOFALR_ALE_1X1InSSC60 = 2;

            /// <summary>
            /// SSC57に実装されたPIOカード単位,ALRNやMBCUで使用する場合のControl アラームリスト・アラームイレギュラー・アラーム集合設定上限数を変数を初期化する: 4
            /// </summary>
            public static readonly int CIOMaxCountOFALR_ALE_1X1InSSC57 = 4;

            /// <summary>
            /// S2SC70に実装されたPIOカード単位でのControl アラームリスト・アラームイレギュラー・アラーム集合設定上限数を変数を初期化する: 2
            /// </summary>
            public static readonly int CIOMaxCountOFALR_ALE_1X1InS2SC70 = 2;

            /// <summary>
            /// PIOカード単位,のControl アラームリスト・アラームイレギュラー・アラーム集合設定上限数を変数を初期化する: 4
            /// </summary>
            public static readonly int CIOMaxCountOFALR_ALE_1X1M = 4;

            /// <summary>
            /// SIO Profinet設定上限値
            /// </summary>
            public static readonly int SIOMaxCountOFProfinet = 8;

            /// <summary>
            /// 管理サービスに対する同時接続可能数を初期化する
            /// </summary>
            public static readonly int MaxConnectionsAdminService = 1;

            /// <summary>
            /// アカウントの個数を初期化する
            /// </summary>
            public static readonly int MaxCountOfAccount = 500;

            /// <summary>
            /// アクセススコープの個数を初期化する
            /// </summary>
            public static readonly int MaxCountOfCustomAccessScope = 500;

            /// <summary>
            /// ロールの個数を初期化する
            /// </summary>
            public static readonly int MaxCountOfCustomUserRole = 500;

            #endregion

        }


        #region 定数
        /// <summary>
        /// サービス名を表すキー.
        /// </summary>
        public enum Services
        {
            /// <summary>
            /// リビジョン管理サービス。
            /// </summary>
            Revision,

            /// <summary>
            /// ブラウザサービス。
            /// </summary>
            Browse,

            /// <summary>
            /// プロジェクトエクスプローラービス。
            /// </summary>
            ProjectExplore,

            /// <summary>
            /// ERPサーバーの中で共有化される情報を管理するサービス。
            /// </summary>
            Engineered,

            /// <summary>
            /// マスタードロップに関するサービス。
            /// </summary>
            Mastered,

            /// <summary>
            /// サーバ管理サービス。
            /// </summary>
            Administration,

            /// <summary>
            /// 外部アナライザ。
            /// </summary>
            ExternalAnalyzer,


            /// <summary>
            /// ファイル同期
            /// </summary>
            FileSync,

            /// <summary>
            /// ユーザー認証サービス。
            /// </summary>
            UserAuthenticater
        }

        /// <summary>
        /// リビジョンサービスのサブサービス名を表すキー。
        /// </summary>
        public enum RevisionSubservices
        {
            /// <summary>
            /// 各操作を管理するサービス
            /// </summary>
            Operation,
        }

        /// <summary>
        /// サーバーのバージョン情報
        /// </summary>
        public static readonly string ChronusENGVersion = "R1.07.10 T00";

        /// <summary>
        /// VPライセンス
        /// </summary>
        public static readonly string ServerLicenseVP = "VP_E5000";


        /// <summary>
        /// SEライセンス
        /// </summary>
        public static readonly string ServerLicenseRS = "RS_E5000";


        /// <summary>
        /// KeepAlive周期
        /// </summary>
        public static readonly TimeSpan KeepAlivePeriod = new TimeSpan(0, 0, 5, 0); //5min


        /// <summary>
        /// 外部分析ファイルフォーマットのバージョン
        /// </summary>
        public static readonly UInt32 FileFormatVersion = 0;

        /// <summary>
        /// エクスポートファイルのボリュームサイズ
        /// </summary>
        public static readonly Int32 ExportFileVolumeSizeMB = 100;

        #endregion

        /// <summary>
        /// 正しい形式のサブサービス識別子を取得します。
        /// </summary>
        /// <param name="serviceName">サービス名のキー</param>
        /// <param name="subserviceName">サブサービス名</param>
        /// <returns>正しい形式のサブサービス識別子</returns>
        public static string CreateSubserviceIdentifier(ServerDefinition.Services serviceName, string subserviceName)
        {
            // The enum member name becomes the service part of the identifier, so renaming a
            // member of Services changes the identifier built for it.
            return CreateSubserviceIdentifier(serviceName.ToString(), subserviceName);
        }

        /// <summary>
        /// 正しい形式のサブサービス識別子を取得します。
        /// </summary>
        /// <param name="serviceName">サービス名</param>
        /// <param name="subserviceName">サブサービス名</param>
        /// <returns>正しい形式のサブサービス識別子</returns>
        public static string CreateSubserviceIdentifier(string serviceName, string subserviceName)
        {
            // Invariant culture keeps the identifier identical on every locale, for example
            // Services.Revision with "Operation" gives "Revision/Operation".
            return string.Format(CultureInfo.InvariantCulture, "{0}/{1}", serviceName, subserviceName);
        }

        /// <summary>
        /// デフォルトのポート番号
        /// </summary>
        public static UInt16 DefaultServicePort
        {
            get
            {
                // Differs from the admin port 34477, so the admin endpoint and the default service
                // endpoint can listen on the same host at the same time.
                return 34473;
            }
        }



        /// <summary>
        /// TCPを表すスキーマ文字列。
        /// </summary>
        public static string TcpScheme
        {
            get
            {
                return "net.tcp";
            }
        }

        /// <summary>
        /// PIPEを表すスキーマ文字列。
        /// </summary>
        public static string PipeScheme
        {
            get
            {
                return "net.pipe";
            }
        }
    }
}
