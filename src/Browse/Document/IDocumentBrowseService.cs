using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document
{
    /// <summary>
    /// Documentブラウズのサービスを提供するインターフェース。
    /// </summary>
    public interface IDocumentBrowseService
    {
        /// <summary>
        /// FDSドキュメント情報の取得
        /// </summary>
        /// <returns>FDSドキュメント情報群</returns>
        IEnumerable<IFDSDocumentInfo> GetFDSDocumentInfos();
        /// <summary>
        /// テンプレートドキュメント情報の取得
        /// </summary>
        /// <returns>テンプレートドキュメント情報群</returns>
        IEnumerable<ITemplateDocumentInfo> GetTemplateDocumentInfos();
        /// <summary>
        /// デヴィエーションレポートの取得
        /// </summary>
        /// <returns>デヴィエーションレポート情報群</returns>
        IEnumerable<IDeviationReportInfo> GetDeviationReports();
    }
}
