/*
 * Carries a sequence of IO list info caches together with a BrowseContentVersion as a data
 * contract. KnownType lets the serializer handle IOListInfoCache objects behind the
 * interface-typed property.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package {
    [DataContract]
    [KnownType(typeof(IOListInfoCache))]
    public class IOListInfoPackage : IIOListInfoPackage {
        #region プロパティ
        [DataMember]
        public IEnumerable<IIOListInfoCache> IOListInfoCaches { get; private set; }
        [DataMember]
        public BrowseContentVersion Version { get; private set; }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="ioListInfoCaches">IOリスト情報</param>
        /// <param name="version">IOリストバージョン</param>
        public IOListInfoPackage(IEnumerable<IIOListInfoCache> ioListInfoCaches, BrowseContentVersion version) {
            // Both values are stored as passed, with no null check, and the private setters still
            // let DataContractSerializer fill them on deserialization.
            this.IOListInfoCaches = ioListInfoCaches;
            this.Version = version;
        }
        #endregion
    }
}
