/*
 * Serializable pairing of a system project id with a station name.
 */
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation
{
    [DataContract]
    public class RelatedSystemProject
    {
        /// <summary>
        /// システムプロジェクトIDを取得します。
        /// </summary>
        [DataMember]
        public SystemProjectId SystemProjectId { get; private set; }

        /// <summary>
        /// ステーション名を取得します。
        /// </summary>
        [DataMember]
        public StationName StationName { get; private set; }

        /// <summary>
        /// <see cref="RelatedSystemProject"/>クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="sysPjtId">システムプロジェクトID。</param>
        /// <param name="stationName">ステーション名。</param>
        public RelatedSystemProject(SystemProjectId sysPjtId, StationName stationName)
        {
            // Neither value is checked, so either can be null.
            this.SystemProjectId = sysPjtId;
            this.StationName = stationName;
        }
    }
}
