/*
 * Carries a single VP project common info cache as a data contract. KnownType lets the serializer
 * handle a VPProjectCommonInfoCache behind the interface-typed property.
 */
using System.Runtime.Serialization;

using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package {
    [DataContract]
    [KnownType(typeof(VPProjectCommonInfoCache))]
    public class VPProjectCommonInfoPackage : IVPProjectCommonInfoPackage {
        #region プロパティ
        [DataMember]
        public IVPProjectCommonInfoCache VPProjectCommonInfoCache { get; private set; }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="vpProjectCommonInfoCache">共通情報</param>
        public VPProjectCommonInfoPackage(IVPProjectCommonInfoCache vpProjectCommonInfoCache) {
            // Stored as passed, with no null check, and the private setter still lets
            // DataContractSerializer set it on deserialization.
            this.VPProjectCommonInfoCache = vpProjectCommonInfoCache;
        }
        #endregion
    }
}
