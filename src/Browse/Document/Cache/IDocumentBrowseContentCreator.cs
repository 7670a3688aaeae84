using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document.Cache
{
    /// <summary>
    /// Document情報の生成のIF
    /// </summary>
    public interface IDocumentBrowseContentCreator
    {
        /// <summary>
        /// FDSドキュメント情報を生成
        /// </summary>
        /// <param name="caches">FDSドキュメント情報キャッシュ群</param>
        /// <returns>FDSドキュメント情報群</returns>
        IEnumerable<IFDSDocumentInfo> CreateFDSDocumentInfos(IEnumerable<IFDSDocumentInfoCache> caches);
        /// <summary>
        /// テンプレートドキュメント情報を生成
        /// </summary>
        /// <param name="caches">テンプレートドキュメント情報キャッシュ群</param>
        /// <returns>テンプレートドキュメント情報群</returns>
        IEnumerable<ITemplateDocumentInfo> CreateTemplateDocumentInfos(IEnumerable<ITemplateDocumentInfoCache> caches);
    }
}
