/*
 * Keeps FDS document caches in a dictionary keyed by document id and exposes them for listing,
 * lookup and removal. Only the dictionary field is a DataContract member, named "id2Cache", and
 * the KnownType entry lets it carry FDSDocumentInfoCache values.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document.Cache
{
    /// <summary>
    /// FDS文書情報キャッシュ集合を実装します。
    /// </summary>
    [KnownType(typeof(FDSDocumentInfoCache))]
    [DataContract]
    public class FDSDocumentInfoCacheSet : IFDSDocumentInfoCacheSet
    {
        /// <summary>
        /// FDSドキュメントのIDに対応するキャッシュの辞書
        /// </summary>
        [DataMember(Name = "id2Cache")]
        private IDictionary<FDSDocumentId, IFDSDocumentInfoCache> id2Cache;

        /// <summary>
        /// インスタンスを生成します。
        /// </summary>
        public FDSDocumentInfoCacheSet()
        {
            // Set here for instances built in code.
            this.id2Cache = new Dictionary<FDSDocumentId, IFDSDocumentInfoCache>();
        }

        /// <summary>
        /// FDSドキュメント情報のキャッシュ群
        /// </summary>
        public IEnumerable<IFDSDocumentInfoCache> Caches
        {
            get
            {
                // The dictionary's live value collection; its order is not guaranteed to follow
                // registration order.
                return this.id2Cache.Values;
            }
        }

        /// <summary>
        /// FDSドキュメント情報を登録します。
        /// </summary>
        /// <param name="cache">FDSドキュメント情報</param>
        public void Register(IFDSDocumentInfoCache cache)
        {
            if (cache == null)
            {
                throw new ArgumentNullException("cache");
            }
            // Indexer assignment means a cache with an id already present replaces the earlier one
            // rather than throwing.
            this.id2Cache[cache.Id] = cache;
        }

        /// <summary>
        /// FDSドキュメント情報を解放します。
        /// </summary>
        /// <param name="id">FDSドキュメントのID</param>
        public void Release(FDSDocumentId id)
        {
            // An id that is not registered is ignored.
            if (this.id2Cache.ContainsKey(id))
            {
                this.id2Cache.Remove(id);
            }
        }

        /// <summary>
        /// FDSドキュメント情報を検索し、返します。
        /// </summary>
        /// <param name="id">FDSドキュメントのID</param>
        /// <returns>FDSドキュメント情報</returns>
        public IFDSDocumentInfoCache FindFDSDocumentInfoCache(FDSDocumentId id)
        {
            // The indexer throws KeyNotFoundException for an unknown id, so callers should check
            // HasFDSDocumentInfoCache first.
            return this.id2Cache[id];
        }

        /// <summary>
        /// 指定したFDSドキュメント情報が含まれているかを返します。
        /// </summary>
        /// <param name="id">FDSドキュメントのID</param>
        /// <returns>FDSドキュメント情報の有無</returns>
        public bool HasFDSDocumentInfoCache(FDSDocumentId id)
        {
            return this.id2Cache.ContainsKey(id);
        }
    }
}
