/*
 * Carries a sequence of HIS graphic info caches as a data contract. KnownType lets the serializer
 * handle HISGraphicInfoCache objects behind the interface-typed property.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package {
    [DataContract]
    [KnownType(typeof(HISGraphicInfoCache))]
    public class HISGraphicInfoPackage : IHISGraphicInfoPackage {
        #region プロパティ
        [DataMember]
        public IEnumerable<IHISGraphicInfoCache> HISGraphicInfoCaches { get; private set; }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="hisGraphicInfoCaches">HISグラフィック情報</param>
        public HISGraphicInfoPackage(IEnumerable<IHISGraphicInfoCache> hisGraphicInfoCaches) {
            // The sequence is stored as passed, with no null check, and the private setter still
            // lets DataContractSerializer fill it on deserialization.
            this.HISGraphicInfoCaches = hisGraphicInfoCaches;
        }
        #endregion
    }
}
