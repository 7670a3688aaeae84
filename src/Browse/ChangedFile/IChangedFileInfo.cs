using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.ChangedFile
{
    /// <summary>
    /// モジュールの差分情報を生成する際に、それらのファイルに対する参照を保持するクラスが実装すべきインターフェース。
    /// </summary>
    public interface IChangedFileInfo
    {
        /// <summary>
        /// 差分情報
        /// </summary>
        RepositoryEntryInfo EntryInfo { get; }
    }
}
