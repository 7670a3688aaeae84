/*
 * Carries a sequence of HIS trend info caches as a data contract. KnownType lets the serializer
 * handle HISTrendInfoCache objects behind the interface-typed property.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package {
    [DataContract]
    [KnownType(typeof(HISTrendInfoCache))]
    public class HISTrendInfoPackage : IHISTrendInfoPackage {
        #region プロパティ
        [DataMember]
        public IEnumerable<IHISTrendInfoCache> HISTrendInfoCaches { get; private set; }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="hisTrendInfoCaches">HISトレンド情報</param>
        public HISTrendInfoPackage(IEnumerable<IHISTrendInfoCache> hisTrendInfoCaches) {
            // The sequence is stored as passed, with no null check, and the private setter still
            // lets DataContractSerializer fill it on deserialization.
            this.HISTrendInfoCaches = hisTrendInfoCaches;
        }
        #endregion
    }
}
