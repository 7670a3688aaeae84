using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Common.ChangedFile
{
    /// <summary>
    /// Common配下に作成したフォルダを閲覧するサービスの差分管理のIFです。
    /// </summary>
    public interface ICommonChangedFileSet : IChangedFileSet
    {
        /// <summary>
        /// 共通の差分情報
        /// </summary>
        CommonChangedFileInfo CommonEntryInfo { get; }
    }
}
