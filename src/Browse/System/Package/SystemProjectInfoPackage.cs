/*
 * Carries a sequence of system project info caches together with a BrowseContentVersion as a data
 * contract. KnownType lets the serializer handle SystemProjectInfoCache objects behind the
 * interface-typed property.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package {
    [DataContract]
    [KnownType(typeof(SystemProjectInfoCache))]
    public class SystemProjectInfoPackage : ISystemProjectInfoPackage {
        #region プロパティ
        [DataMember]
        public IEnumerable<ISystemProjectInfoCache> SystemProjectInfoCaches { get; private set; }
        [DataMember]
        public BrowseContentVersion Version { get; private set; }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="systemProjectInfoCaches">システムプロジェクト情報</param>
        /// <param name="version">システムプロジェクトバージョン</param>
        public SystemProjectInfoPackage(IEnumerable<ISystemProjectInfoCache> systemProjectInfoCaches, BrowseContentVersion version) {
            // Both values are stored as passed, with no null check, and the private setters still
            // let DataContractSerializer fill them on deserialization.
            this.SystemProjectInfoCaches = systemProjectInfoCaches;
            this.Version = version;
        }
        #endregion
    }
}
