/*
 * Wraps one sequence library's metadata as a serializable data contract. It is the item type of
 * SequenceLibraryInfoCollectionCache.
 */
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Common.Cache
{
    /// <summary>
    /// シーケンスライブラリメタファイル情報を扱うクラス。
    /// </summary>
    [DataContract]
    public class SequenceLibraryInfoCache
    {
        /// <summary>
        /// シーケンスライブラリメタファイル情報を取得する。
        /// </summary>
        [DataMember]
        public SequenceLibraryMeta Meta
        {
            get;
            private set;
        }

        /// <summary>
        /// シーケンスライブラリメタファイル情報を初期化する。
        /// </summary>
        /// <param name="meta">シーケンスライブラリメタファイル情報</param>
        public SequenceLibraryInfoCache(SequenceLibraryMeta meta)
        {
            // Null metadata is rejected here, but a deserialized instance does not go through this
            // constructor.
            ArgumentChecker.CheckNull(meta, "meta");

            this.Meta = meta;
        }
    }
}
