namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered
{
    using System.Runtime.Serialization;

    /// <summary>
    /// 図画関連を行う際の抽出条件を表現するドメインクラスの実装
    /// </summary>
    [DataContract]
    public class GraphicRelationQuery
    {
        /// <summary>
        /// プロジェクトID
        /// </summary>
        [DataMember]
        public SystemProjectId SystemProjectId { get; private set; }

        /// <summary>
        /// ステーション名
        /// </summary>
        [DataMember]
        public StationName StationName { get; private set; }

        /// <summary>
        /// キー名
        /// <remarks>
        /// Online情報DataModelのPsetStateの名称。
        /// </remarks>
        /// </summary>
        [DataMember]
        public string KeyName { get; private set; }

        /// <summary>
        /// 図画関連を行う際の抽出条件を表現するドメインクラスの実装を生成するコンストラクタ
        /// </summary>
        /// <param name="systemProjectId">プロジェクトID</param>
        /// <param name="stationName">ステーション名</param>
        /// <param name="keyName">キー名</param>
        public GraphicRelationQuery(SystemProjectId systemProjectId, StationName stationName, string keyName)
        {
            // The constructor does no validation, so null values are kept and sent as given.
            this.SystemProjectId = systemProjectId;
            this.StationName = stationName;
            this.KeyName = keyName;
        }
    }
}
