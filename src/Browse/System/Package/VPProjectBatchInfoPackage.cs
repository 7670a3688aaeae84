/*
 * Carries a single VP project batch info cache as a data contract. KnownType lets the serializer
 * handle a VPProjectBatchInfoCache behind the interface-typed property.
 */
using System.Runtime.Serialization;

using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package {
    [DataContract]
    [KnownType(typeof(VPProjectBatchInfoCache))]
    public class VPProjectBatchInfoPackage : IVPProjectBatchInfoPackage {
        #region プロパティ
        [DataMember]
        public IVPProjectBatchInfoCache VPProjectBatchInfoCache { get; private set; }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="vpProjectBatchInfoCache">バッチ情報</param>
        public VPProjectBatchInfoPackage(IVPProjectBatchInfoCache vpProjectBatchInfoCache) {
            // Stored as passed, with no null check, and the private setter still lets
            // DataContractSerializer set it on deserialization.
            this.VPProjectBatchInfoCache = vpProjectBatchInfoCache;
        }
        #endregion
    }
}
