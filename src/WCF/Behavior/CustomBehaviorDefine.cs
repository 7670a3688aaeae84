namespace Welbetor.IA.daltaRix.ChronusENG.Services.WCF.Behavior
{
    /// <summary>公開名前空間名、メッセージ名の定義</summary>
    public class CustomBehaviorDefine
    {
        /// <summary>公開名前空間名 定義</summary>
        public const string CUSTOM_MESSAGE_NAME_SPACE = "ChronusENG";

        /// <summary>アカウント情報のメッセージ名 定義</summary>
        public const string CUSTOM_MESSAGE_NAME_ACCOUNT_INFO = "AccountInfo";

        /// <summary>Access library version message name. defined.</summary>
        public const string CUSTOM_MESSAGE_NAME_ACCESS_LIB_VERSION = "AccessLibVersion";

        /// <summary>Product versions message name. defined.</summary>
        public const string CUSTOM_MESSAGE_NAME_PRODUCT_VERSIONS = "ProductVersions";

        /// <summary>Repository ID message name. defined.</summary>
        public const string CUSTOM_MESSAGE_NAME_REPOSITORY_ID = "RepositoryId";

        /// <summary>Svn communicator ID message name. defined.</summary>
        public const string CUSTOM_MESSAGE_NAME_SVN_COMM_ID = "SvnCommunicatorId";
    }
}
