/*
 * Holds the sequence library cache entries returned for a request as a serializable data contract.
 * CommonBrowseContentCreator reads these entries to build the browse-side collection.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Common.Cache
{
    /// <summary>
    /// シーケンスライブラリ、メタファイルの情報のキャッシュのコレクションを扱うクラス。
    /// </summary>
    [DataContract]
    public class SequenceLibraryInfoCollectionCache
    {
        /// <summary>
        /// シーケンスライブラリ、メタファイルの情報のコレクションを取得する。
        /// </summary>
        [DataMember]
        public IEnumerable<SequenceLibraryInfoCache> SequenceLibraryInfoList
        {
            get;
            private set;
        }

        /// <summary>
        /// シーケンスライブラリ、メタファイルの情報のキャッシュのコレクションを初期化する。
        /// </summary>
        /// <param name="sequenceLibraryInfoCache">シーケンスライブラリ、メタファイルの情報</param>
        public SequenceLibraryInfoCollectionCache(IEnumerable<SequenceLibraryInfoCache> sequenceLibraryInfoCache)
        {
            // An empty sequence is allowed and gives an empty result downstream.
            ArgumentChecker.CheckNull(sequenceLibraryInfoCache, "sequenceLibraryInfoCache");

            // The sequence is stored as given and is not copied. It is serialized as a data
            // member, so it is enumerated at that point.
            this.SequenceLibraryInfoList = sequenceLibraryInfoCache;
        }
    }
}
