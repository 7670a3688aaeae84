using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application.ChangedFile
{
    /// <summary>
    /// アプリケーションの差分ファイルセットのIFです。
    /// </summary>
    public interface IApplicationChangedFileSet : IChangedFileSet
    {
        /// <summary>
        /// アプリケーションフォルダの差分情報
        /// </summary>
        ApplicationFolderChangedFileInfoHolder Folder { get; }
        /// <summary>
        /// アプリケーションモジュールの差分情報
        /// </summary>
        ApplicationModuleChangedFileInfoHolder Module { get; }
        /// <summary>
        /// グループモジュールの差分情報
        /// </summary>
        GroupApplicationModuleChangedFileSet GroupModule { get; }
    }
}
