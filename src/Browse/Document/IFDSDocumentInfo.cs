using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Document;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document
{
    /// <summary>
    /// FDSドキュメント情報のIF
    /// </summary>
    public interface IFDSDocumentInfo
    {
        /// <summary>
        /// FDSドキュメントのID
        /// </summary>
        FDSDocumentId Id { get; }
        /// <summary>
        /// FDSドキュメントの名前
        /// </summary>
        string Name { get; }
        /// <summary>
        /// FDSドキュメントのコメント
        /// </summary>
        string Comment { get; }
        /// <summary>
        /// テンプレートドキュメントのID
        /// </summary>
        string TemplateFileName { get; }
        /// <summary>
        /// FDSドキュメントのサマリー情報
        /// </summary>
        Summary Summary { get; }
        /// <summary>
        /// FDSドキュメントの custom fireld 情報
        /// </summary>
        CustomFields CustomFields { get; }
        /// <summary>
        /// FDSドキュメントのリヴィジョン情報
        /// </summary>
        Revisions Revisions { get; }
        /// <summary>
        /// FDSドキュメントの TOCリヴィジョン情報
        /// </summary>
        TOCRoot TOCRoot {get; }
        /// <summary>
        /// TOCのVPバージョン
        /// </summary>
        string TOCVPVersion { get; }
        /// <summary>
        /// FDSドキュメント生成済みかのフラグ
        /// </summary>
        bool HasGeneratedDocument { get; }
        /// <summary>
        /// 生成されたドキュメントの名前(拡張子なし)
        /// </summary>
        string GeneratedDocumentName { get; }
        /// <summary>
        /// ユーザ段落の文章を記載したドキュメントの名称リスト (拡張子なし)
        /// </summary>
        IEnumerable<string> UserParagraphDocumentNames { get; }
        /// <summary>
        /// 関連のあるURPLinkつまりはFDSURPSetを返す
        /// </summary>
        IFDSUrpSet RelatedUrpSet { get; }
    }
}
