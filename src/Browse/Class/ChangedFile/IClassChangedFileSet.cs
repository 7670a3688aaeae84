using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.ChangedFile
{
    /// <summary>
    /// クラス配下に作成したフォルダを閲覧するサービスの差分管理のIFです。
    /// </summary>
    public interface IClassChangedFileSet : IChangedFileSet
    {
        /// <summary>
        /// クラスモジュールの差分情報
        /// </summary>
        ClassChangedFileInfoHolder Module { get; }
        /// <summary>
        /// クラスフォルダの差分情報
        /// </summary>
        ClassNodeChangedFileSet Node { get; }
        /// <summary>
        /// グループモジュールの差分情報
        /// </summary>
        GroupClassModuleChangedFileSet GroupModule { get; }
    }
}
