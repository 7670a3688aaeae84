/*
 * Serializable cache entry that pairs an alarm profile ID and revision with the annunciator and
 * operator guide system projects that refer to it. RelationBrowseContentCreator reads its
 * MessageCollection to build one Urp list for each message kind.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation.Cache
{
    using global::System.Runtime.Serialization;

    /// <summary>
    /// メッセージ収集の為のアラームプロファイル情報クラスです。
    /// </summary>
    [DataContract]
    public class AlarmProfileInfoForMessageCache : IAlarmProfileInfoForMessageCache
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
        /// メッセージコレクションを取得します。
        /// </summary>
        /// <value>メッセージコレクション。</value>
        [DataMember]
        public MessageCollectionCache MessageCollection { get; set; }
        #endregion

        #region Constructor

        /// <summary>
        /// AlarmProfileInfoForMessageCache クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="id">アラームプロファイル ID。</param>
        /// <param name="revision">アラームプロファイルのリビジョン文字列。</param>
        public AlarmProfileInfoForMessageCache(AlarmProfileId id, AlarmProfileRevision revision)
        {
            // The ID and revision are stored as given, without null checks.
            this.Id = id;
            this.Revision = revision;
            // The collection starts empty so callers can register projects directly.
            // DataContractSerializer skips constructors, so a deserialized instance takes this
            // collection from the data.
            this.MessageCollection = new MessageCollectionCache();
        }
        #endregion
    }
}
