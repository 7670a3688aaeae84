/*
 * Pairs a project identifier with a station name as a serializable value. A shared Empty instance
 * is built from Guid.Empty and an empty station name, and IsValid reports whether both parts are
 * filled in.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// シミュレーション設計書向けの盤線情報である、紐づき情報を表現するための
    /// ドメインクラスの実装
    /// </summary>
    [DataContract]
    public class BindingStation : IBindingStation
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
        /// 紐づき情報値を生成するコンストラクタ
        /// </summary>
        /// <param name="systemProjectId">プロジェクトID</param>
        /// <param name="stationName">ステーション名</param>
        public BindingStation(SystemProjectId systemProjectId, StationName stationName)
        {
            SystemProjectId = systemProjectId;
            StationName = stationName;
        }

        /// <summary>
        /// 空を表現する読み取り専用プロパティ
        /// </summary>
        public static readonly BindingStation Empty = new BindingStation(new SystemProjectId(Guid.Empty), new StationName(String.Empty));

        public bool IsValid()
        {
            // A name equal to string.Empty fails this check. A null Name is not equal to
            // string.Empty, so it passes the name part, and the result then rests on the
            // identifier's own IsValid.
            return this.SystemProjectId.IsValid() && (this.StationName.Name != string.Empty);
        }
    }
}
