/*
 * Wraps one changed repository entry with a CIListId made from the GUID found in that entry's
 * path, so changed CIList files can be handled by id.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.ChangedFile {
    public class CIListChangedFileInfo {
        #region プロパティ
        public CIListId Id { get; private set; }
        public RepositoryEntryInfo EntryInfo { get; private set; }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="repoEntryInfo">リポジトリエントリ情報</param>
        public CIListChangedFileInfo(RepositoryEntryInfo repoEntryInfo) {
            ArgumentChecker.CheckNull(repoEntryInfo, "repoEntryInfo");
            // The path is read only after the null check, and no test for Guid.Empty is made here.
            this.Id = new CIListId(repoEntryInfo.Path.GetContainedGuidInPath());
            this.EntryInfo = repoEntryInfo;
        }
        #endregion
    }
}
