using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document.Cache
{
    /// <summary>
    /// FDSドキュメント情報キャッシュ集合体のIF
    /// </summary>
    public interface IFDSDocumentInfoCacheSet
    {
        /// <summary>
        /// FDSドキュメント情報キャッシュを取得
        /// </summary>
        IEnumerable<IFDSDocumentInfoCache> Caches { get; }

        /// <summary>
        /// FDSドキュメント情報キャッシュを登録
        /// </summary>
        /// <param name="cache">FDSドキュメント情報キャッシュ</param>
        void Register(IFDSDocumentInfoCache cache);
        /// <summary>
        /// FDSドキュメント情報キャッシュを削除
        /// </summary>
        /// <param name="id">FDSドキュメント情報キャッシュのID</param>
        void Release(FDSDocumentId id);
        /// <summary>
        /// 指定したIDのFDSドキュメント情報キャッシュを取得
        /// </summary>
        /// <param name="id">指定したID</param>
        /// <returns>指定したIDのFDSドキュメント情報キャッシュ</returns>
        IFDSDocumentInfoCache FindFDSDocumentInfoCache(FDSDocumentId id);
        /// <summary>
        /// 指定したIDのFDSドキュメント情報キャッシュが登録されているかを判定
        /// </summary>
        /// <param name="id">指定したID</param>
        /// <returns>判定結果</returns>
        bool HasFDSDocumentInfoCache(FDSDocumentId id);
    }
}
