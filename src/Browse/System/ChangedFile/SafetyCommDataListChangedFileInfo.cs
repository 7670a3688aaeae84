/*
 * Pairs one changed repository entry with a SafetyCommDataListId made from the GUID contained in
 * the entry's path.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.ChangedFile {
    public class SafetyCommDataListChangedFileInfo {
        #region プロパティ
        public SafetyCommDataListId Id { get; private set; }
        public RepositoryEntryInfo EntryInfo { get; private set; }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="repoEntryInfo">リポジトリエントリ情報</param>
        public SafetyCommDataListChangedFileInfo(RepositoryEntryInfo repoEntryInfo){
            // The null check must come first, because the next step reads repoEntryInfo.Path to
            // get the GUID.
            ArgumentChecker.CheckNull(repoEntryInfo, "repoEntryInfo");
            this.Id = new SafetyCommDataListId(repoEntryInfo.Path.GetContainedGuidInPath());
            this.EntryInfo = repoEntryInfo;
        }
        #endregion
    }
}
