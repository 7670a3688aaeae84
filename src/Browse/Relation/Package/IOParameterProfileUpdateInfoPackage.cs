/*
 * Serializable wrapper around the IO parameter profile update caches. The KnownType attribute lets
 * DataContractSerializer handle IOParameterProfileUpdateInfoCache instances held behind the
 * interface-typed Caches member. RelationBrowseContentCreator enumerates Caches to build the
 * update info list.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation.Package
{
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Runtime.Serialization;
    using Cache;

    /// <summary>
    /// IO パラメータプロファイル更新情報パッケージクラスです。
    /// </summary>
    [DataContract]
    [KnownType(typeof(IOParameterProfileUpdateInfoCache))]
    public class IOParameterProfileUpdateInfoPackage : IIOParameterProfileUpdateInfoPackage
    {
        #region Property

        /// <summary>
        /// IO パラメータプロファイル更新情報キャッシュを取得します。
        /// </summary>
        /// <value>IO パラメータプロファイル更新情報キャッシュ。</value>
        [DataMember]
        public IEnumerable<IIOParameterProfileUpdateInfoCache> Caches { get; private set; }
        #endregion

        #region Constructor

        /// <summary>
        /// IOParameterProfileUpdateInfoPackage インスタンスを初期化します。
        /// </summary>
        /// <param name="caches">IO パラメータプロファイル更新情報キャッシュ。</param>
        public IOParameterProfileUpdateInfoPackage(IEnumerable<IIOParameterProfileUpdateInfoCache> caches)
        {
            // The sequence is stored as passed, without a null check or a copy.
            this.Caches = caches;
        }
        #endregion
    }
}
