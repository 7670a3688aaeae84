/*
 * Turns the serializable relation-browse caches back into browse result objects. Each conversion
 * walks its input in order and builds a fresh list or dictionary. The IUrpHelper given to the
 * constructor is used throughout: to convert obsolete IO signal collections, to build sequence
 * library Urp sets through its SystemStructure, and to construct the SystemBrowseContentCreator
 * that creates FCS message Urps for annunciators and operator guides.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation.Cache
{
    using global::System.Collections.Generic;
    using global::System.Linq;
    using Package;
    using Relation;
    using Browse.System;
    using Browse.System.Cache;
    using Browse.System.Enums;
    using Urp_;
    using Util.Argument;

    /// <summary>
    /// Relation ブラウザのキャッシュ生成器です。
    /// </summary>
    internal class RelationBrowseContentCreator : IRelationBrowseContentCreator
    {
        #region Field

        /// <summary>
        /// Adhoc DLL ヘルパーを保持するフィールド。
        /// </summary>
        private IUrpHelper adhocHelper;
        #endregion

        #region Constructor

        /// <summary>
        /// RelationBrowseContentCreator クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="adhocHelper">Adhoc DLL ヘルパー。</param>
        public RelationBrowseContentCreator(IUrpHelper adhocHelper)
        {
            // The helper is stored without a null check, and every conversion that produces Urps
            // goes through it.
            this.adhocHelper = adhocHelper;
        }
        #endregion

        #region Property

        /// <summary>
        /// System Browse コンテンツジェネレータを取得します。
        /// </summary>
        /// <value>System Browse コンテンツジェネレータ。</value>
        public ISystemBrowseContentCreator SystemBrowseContentCreator
        {
            get
            {
                // A new SystemBrowseContentCreator is built on every read, so CreateUrpList makes
                // one for each message entry; all of them share the same helper.
                return new SystemBrowseContentCreator(this.adhocHelper);
            }
        }
        #endregion

        #region Method

        /// <summary>
        /// IO パラメータプロファイル更新情報の一覧を作成します。
        /// </summary>
        /// <param name="value">IO パラメータプロファイル更新情報パッケージ。</param>
        /// <returns>IO パラメータプロファイル更新情報の一覧。</returns>
        public IEnumerable<IIOParameterProfileUpdateInfo> CreateIOParameterProfileUpdateInfoList(
            IIOParameterProfileUpdateInfoPackage value)
        {
            ArgumentChecker.CheckNull(value, "value");
            var resultList = new List<IIOParameterProfileUpdateInfo>();

            // Produces one result per cache, in the package's order; an empty package gives an
            // empty list.
            foreach (var cache in value.Caches)
            {
                // The RPR-keyed dictionary of obsolete signals is converted with the helper, and
                // the other fields are passed across unchanged.
                var obsoleteIOSignals = UrpCollectionConverter.Convert(cache.ObsoleteIOSignals, this.adhocHelper);
                resultList.Add(
                    new IOParameterProfileUpdateInfo(
                        cache.Id,
                        cache.LastModifiedToken,
                        cache.ProjectName,
                        cache.StationName,
                        cache.IOListName,
                        obsoleteIOSignals));
            }

            return resultList;
        }

        /// <summary>
        /// メッセージによって参照されているアラームプロファイルのディクショナリを作成します。
        /// </summary>
        /// <param name="value">アラームプロファイル ID と 同情報(メッセージ収集)のディクショナリ。</param>
        /// <returns>アラームプロファイル ID とメッセージによって参照されているアラームプロファイルのディクショナリ。</returns>
        public IDictionary<AlarmProfileId, IEnumerable<IAlarmProfileInfoForMessage>> CreateMessageReferringAlarmProfile(
            IDictionary<AlarmProfileId, IEnumerable<IAlarmProfileInfoForMessageCache>> value)
        {
            IDictionary<AlarmProfileId, IEnumerable<IAlarmProfileInfoForMessage>> res =
                new Dictionary<AlarmProfileId, IEnumerable<IAlarmProfileInfoForMessage>>();

            foreach (var id in value)
            {
                // Adds an empty placeholder for the key; the assignment after the inner loop
                // replaces it with the filled list.
                if (!res.ContainsKey(id.Key))
                {
                    res.Add(id.Key, new List<IAlarmProfileInfoForMessage>());
                }

                IList<IAlarmProfileInfoForMessage> alarmProfileInfoList = new List<IAlarmProfileInfoForMessage>();
                // The explicit cast in foreach requires each element to be an
                // AlarmProfileInfoForMessageCache; any other implementation of the interface
                // raises InvalidCastException.
                foreach (AlarmProfileInfoForMessageCache element in id.Value)
                {
                    // Each message kind is converted with its own MessageType. The annunciator
                    // list is passed first to MessageCollection, ahead of the operator guide list.
                    IEnumerable<Urp> alarmList =
                        this.CreateUrpList(MessageType.Annunciator, element.MessageCollection.Annunciators);
                    IEnumerable<Urp> operatorGuideList =
                        this.CreateUrpList(MessageType.OperatorGuide, element.MessageCollection.OperatorGuides);

                    // For example, a key with two cache entries yields a list of two
                    // AlarmProfileInfoForMessage objects in the same order, each carrying the
                    // cached ID and revision.
                    alarmProfileInfoList.Add(
                        new AlarmProfileInfoForMessage(
                            element.Id,
                            element.Revision,
                            new MessageCollection(alarmList, operatorGuideList)));
                }

                res[id.Key] = alarmProfileInfoList;
            }

            return res;
        }

        /// <summary>
        /// シーケンスライブラリ割付の <see cref="IDictionary"/> を取得します。
        /// </summary>
        /// <param name="value">シーケンスライブラリ割付キャッシュの <see cref="IDictionary"/>。</param>
        /// <returns>ISequenceLibraryAssignment の Dictionary。</returns>
        public IDictionary<SequenceLibraryNameTypePair, IEnumerable<ISequenceLibraryAssignment>> CreateSequenceLibraryAssignments(
            IDictionary<SequenceLibraryNameTypePair, IEnumerable<SequenceLibraryAssignmentCache>> value)
        {
            ArgumentChecker.CheckNull(value, "value");

            IDictionary<SequenceLibraryNameTypePair, IEnumerable<ISequenceLibraryAssignment>> res =
                new Dictionary<SequenceLibraryNameTypePair, IEnumerable<ISequenceLibraryAssignment>>();

            foreach (var element in value)
            {
                // A null cache list is kept as a null entry rather than skipped, so the result has
                // the same keys as the input.
                if (element.Value == null)
                {
                    res.Add(element.Key, null);
                    continue;
                }
                                
                IList<ISequenceLibraryAssignment> assignmentList =
                    new List<ISequenceLibraryAssignment>();

                foreach (var content in element.Value)
                {
                    // For each entry, the helper builds a sequence library Urp set from the
                    // entry's project ID, station name and name/type pair. Only the set's
                    // SequenceLibrary part is kept, together with the station ID and the
                    // last-modified token.
                    assignmentList.Add(
                        new SequenceLibraryAssignment(
                            content.SystemStationId,
                            this.adhocHelper.SystemStructure.CreateSequenceLibraryUrpSet(
                                content.SystemStationId.SystemProjectId,
                                content.SystemStationId.StationName,
                                content.NameTypePair).SequenceLibrary,
                            content.LastModifiedToken));
                }

                res.Add(element.Key, assignmentList);
            }

            return res;
        }

        /// <summary>
        /// メッセージキャッシュから Urp リストを作成します。
        /// </summary>
        /// <param name="msgType">メッセージの種類。</param>
        /// <param name="cache">メッセージキャッシュのリスト。</param>
        /// <returns>指定したメッセージキャッシュに対応した Urp のリスト。</returns>
        private IEnumerable<Urp> CreateUrpList(MessageType msgType, IEnumerable<RelatedSystemProject> cache)
        {
            // Builds the list eagerly in the cache's order; an empty cache gives an empty list.
            List<Urp> urpList = new List<Urp>();

            foreach (var element in cache)
            {
                // Each entry becomes an FCS message for its project and station, tagged with the
                // message type through FCSMessageInfoCache, and only its related Urp is kept.
                urpList.Add(
                    this.SystemBrowseContentCreator.CreateFCSMessage(
                        element.SystemProjectId,
                        element.StationName,
                        new FCSMessageInfoCache(msgType)).RelatedUrp);
            }

            return urpList;
        }
        #endregion
    }
}
