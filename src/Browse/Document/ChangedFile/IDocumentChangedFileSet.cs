using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document.ChangedFile
{
    /// <summary>
    /// Document配下に作成したフォルダを閲覧するサービスの差分管理のIFです。
    /// </summary>
    public interface IDocumentChangedFileSet : IChangedFileSet
    {
        /// <summary>
        /// テンプレートの差分情報
        /// </summary>
        TemplateChangedFileInfoHolder Template { get; }
        /// <summary>
        /// FDSの差分情報
        /// </summary>
        FDSChangedFileInfoHolder FDS { get; }
    }
}
