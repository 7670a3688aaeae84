/*
 * Holds a serializable record of a project identifier, a station name and a system structure path.
 * The constructor sets all three values once, and the private setters keep outside code from
 * changing them afterwards. The DataContract and DataMember attributes let a data contract
 * serializer carry all three values.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered
{
    using System.Runtime.Serialization;

    /// <summary>
    /// 入出力設計書比較において使用する特定要素の情報を表現するドメインクラスの実装。
    /// </summary>
    [DataContract]
    public class AnalysisCandidate : IAnalysisCandidate
    {
        /// <summary>
        /// プロジェクト識別子(GUID)
        /// </summary>
        [DataMember]
        public SystemProjectId SystemProjectId { get; private set; }

        /// <summary>
        /// ステーション名
        /// </summary>
        [DataMember]
        public StationName StationName { get; private set; }

        /// <summary>
        /// システム構成パス
        /// </summary>
        [DataMember]
        public string SystemStructurePath { get; private set; }

        /// <summary>
        /// 特定要素情報クラスの実装を生成するコンストラクタ
        /// </summary>
        /// <param name="systemProjectId">プロジェクト識別子(GUID)</param>
        /// <param name="stationName">ステーション名</param>
        /// <param name="systemStructurePath">システム構成パス</param>
        public AnalysisCandidate(SystemProjectId systemProjectId, StationName stationName, string systemStructurePath)
        {
            // No argument is checked here, so a null station name or path is stored as given.
            this.SystemProjectId = systemProjectId;
            this.StationName = stationName;
            this.SystemStructurePath = systemStructurePath;    
        }
    }
}
