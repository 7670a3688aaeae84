/*
 * Collects system project and station pairs in two lists, one for annunciator messages and one for
 * operator guide messages. Register picks the list from the message type. It appends a
 * RelatedSystemProject only when no entry with the same project ID and station name is already
 * there, so a list filled only through Register holds each pair at most once.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation.Cache
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Runtime.Serialization;
    using Browse.System.Enums;
    using Util.Argument;

    /// <summary>
    /// メッセージコレクションクラスです。
    /// </summary>
    [DataContract]
    public class MessageCollectionCache : IMessageCollectionCache
    {
        #region Property

        /// <summary>
        /// アノンシエーターの System Project ID のコレクションを取得します。
        /// </summary>
        /// <value>アノンシエーターの System Project ID のコレクション。</value>
        [DataMember]
        public IList<RelatedSystemProject> Annunciators { get; set; }

        /// <summary>
        /// オペレーターガイドの System Project ID のコレクションを取得します。
        /// </summary>
        /// <value>オペレーターガイドの System Project ID のコレクション。</value>
        [DataMember]
        public IList<RelatedSystemProject> OperatorGuides { get; set; }
        #endregion

        #region Constructor

        /// <summary>
        /// MessageCollectionCache クラスの新しいインスタンスを初期化します。
        /// </summary>
        public MessageCollectionCache()
        {
            // Both lists start empty, so Register and readers of a newly constructed instance
            // never meet a null list.
            this.Annunciators = new List<RelatedSystemProject>();
            this.OperatorGuides = new List<RelatedSystemProject>();
        }
        #endregion

        #region Method

        /// <summary>
        /// System Project ID をインスタンスに登録します。
        /// </summary>
        /// <param name="msgType">メッセージの種類。</param>
        /// <param name="sysPjtId">登録する System Project ID。</param>
        /// <param name="stationName">ステーション名。</param>
        /// <exception cref="ArgumentNullException">引数にnullが含まれている。</exception>
        /// <exception cref="NotSupportedException">サポートされていないメッセージの種類が引数に入力された場合。</exception>
        public void Register(MessageType msgType, SystemProjectId sysPjtId, StationName stationName)
        {
            // Both null checks run before the switch, so a null argument raises
            // ArgumentNullException even for an unsupported message type. The exception's
            // parameter name is the class name, not the argument's name.
            if (null == sysPjtId)
            {
                throw new ArgumentNullException("MessageCollectionCache", "SystemProjectId cannot be null.");
            }

            if (null == stationName)
            {
                throw new ArgumentNullException("MessageCollectionCache", "StationName cannot be null.");
            }

            switch (msgType)
            {
                case MessageType.Annunciator:
                    foreach (var element in this.Annunciators)
                    {
                        // Duplicates are found by comparing the ID and name values, not object
                        // references, so a new but equal project and station pair is still
                        // skipped. For example, registering project P with station S twice leaves
                        // one entry, while registering P with another station adds a second.
                        if (element.SystemProjectId.Id == sysPjtId.Id && element.StationName.Name == stationName.Name)
                        {
                            // Returning here leaves the list unchanged; the duplicate search is a
                            // linear scan of the whole list.
                            return;
                        }
                    }

                    this.Annunciators.Add(new RelatedSystemProject(sysPjtId, stationName));
                    break;

                case MessageType.OperatorGuide:
                    // Same duplicate check as for annunciators, applied only to the operator guide
                    // list, so one pair can appear once in each list.
                    foreach (var element in this.OperatorGuides)
                    {
                        if (element.SystemProjectId.Id == sysPjtId.Id && element.StationName.Name == stationName.Name)
                        {
                            return;
                        }
                    }

                    this.OperatorGuides.Add(new RelatedSystemProject(sysPjtId, stationName));
                    break;

                // Any MessageType other than Annunciator or OperatorGuide is rejected with an
                // exception rather than ignored.
                default:
                    throw new NotSupportedException("[MessageCollectionCache] Not supported MessageType");
            }
        }
        #endregion
    }
}
