/*
 * Carries a sequence of station info caches as a data contract. KnownType lets the serializer
 * handle StationInfoCache objects behind the interface-typed property.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package {
    [DataContract]
    [KnownType(typeof(StationInfoCache))]
    public class StationInfoPackage : IStationInfoPackage {
        #region プロパティ
        [DataMember]
        public IEnumerable<IStationInfoCache> StationInfoCaches { get; private set; }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="stationInfoCaches">ステーション情報</param>
        public StationInfoPackage(IEnumerable<IStationInfoCache> stationInfoCaches) {
            // The sequence is stored as passed, with no null check, and the private setter still
            // lets DataContractSerializer fill it on deserialization.
            this.StationInfoCaches = stationInfoCaches;
        }
        #endregion
    }
}
