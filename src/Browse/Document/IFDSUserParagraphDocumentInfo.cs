using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document
{
    /// <summary>
    /// ユーザ段落の文章を記載したドキュメントの情報のIF
    /// </summary>
    public interface IFDSUserParagraphDocumentInfo
    {
        /// <summary>
        /// ユーザ段落の文章を記載したドキュメントのファイル名リスト
        /// </summary>
        string FileName { get; }
        /// <summary>
        /// 関連のあるURPLinkつまりはFDSURPを返す
        /// </summary>
        Urp RelatedUrp { get; }
    }
}
