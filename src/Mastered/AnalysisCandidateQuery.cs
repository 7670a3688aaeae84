namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered
{
    using System.Runtime.Serialization;

    /// <summary>
    /// 特定要素検索キークラスを表現するドメインクラスの実装
    /// </summary>
    [DataContract]
    public class AnalysisCandidateQuery
    {
        /// <summary>
        /// キー名
        /// <remarks>
        /// 特定要素を検索するために使用するキー名
        /// </remarks>
        /// </summary>
        [DataMember]
        public string KeyName { get; private set; }

        /// <summary>
        /// キー種別
        /// <remarks>
        /// 特定要素を検索するために使用するキーの種別
        /// </remarks>
        /// </summary>
        [DataMember]
        public AnalysisCandidateKeyType KeyType { get; private set; }

        /// <summary>
        /// 特定要素検索キークラスの実装を生成するコンストラクタ
        /// </summary>
        /// <param name="keyName">キー名</param>
        /// <param name="keyType">キー種別</param>
        public AnalysisCandidateQuery(string keyName, AnalysisCandidateKeyType keyType)
        {
            // The key name is stored as given; a null or empty name is not rejected.
            this.KeyName = keyName;
            this.KeyType = keyType;
        }
    }
}
