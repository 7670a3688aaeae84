/*
 * Serializable cache entry that pairs an alarm profile ID and revision with the class module and
 * application module IDs that refer to the profile, gathered in a ModuleCollectionCache.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation.Cache
{
    using global::System.Collections.Generic;
    using global::System.Runtime.Serialization;

    /// <summary>
    /// アラームプロファイル情報クラスです。
    /// </summary>
    [DataContract]
    public class AlarmProfileInfoCache : IAlarmProfileInfoCache
    {
        #region Property

        /// <summary>
        /// アラームプロファイル ID を取得します。
        /// </summary>
        /// <value>アラームプロファイル ID。</value>
        [DataMember]
        public AlarmProfileId Id { get; private set; }

        /// <summary>
        /// アラームプロファイルのリビジョン文字列を取得します。
        /// </summary>
        /// <value>アラームプロファイルのリビジョン文字列。</value>
        [DataMember]
        public AlarmProfileRevision Revision { get; private set; }

        /// <summary>
        /// 参照しているクラスモジュールまたはアプリケーションモジュールコレクションキャッシュを取得します。
        /// </summary>
        /// <value>クラスモジュールまたはアプリケーションモジュールコレクションキャッシュ。</value>
        [DataMember]
        public ModuleCollectionCache ModuleCollection { get; set; }
        #endregion

        #region Constructor

        /// <summary>
        /// AlarmProfileInfoCache クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="id">アラームプロファイル ID。</param>
        /// <param name="revision">アラームプロファイルのリビジョン文字列。</param>
        public AlarmProfileInfoCache(AlarmProfileId id, AlarmProfileRevision revision)
        {
            // The ID and revision are stored without null checks.
            this.Id = id;
            this.Revision = revision;
            // The collection starts empty so Register can be called straight away. The setter is
            // public, so the collection can also be replaced. DataContractSerializer does not run
            // constructors, so a deserialized instance takes this collection from the data.
            this.ModuleCollection = new ModuleCollectionCache();
        }
        #endregion
    }
}
