/*
 * Pairs one changed repository entry with a SafetyIOListId made from the GUID contained in the
 * entry's path.
 */
using System;

using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.ChangedFile {
    public class SafetyIOListChangedFileInfo {
        #region プロパティ
        public SafetyIOListId Id { get; private set; }
        public RepositoryEntryInfo EntryInfo { get; private set; }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="repoEntryInfo">リポジトリエントリ情報</param>
        public SafetyIOListChangedFileInfo(RepositoryEntryInfo repoEntryInfo) {
            // Throws ArgumentNullException itself rather than through ArgumentChecker, before the
            // path is touched.
            if (repoEntryInfo == null) {
                throw new ArgumentNullException("repoEntryInfo");
            }
            // No Guid.Empty test is made, so the id takes whatever GUID the path yields.
            this.Id = new SafetyIOListId(repoEntryInfo.Path.GetContainedGuidInPath());
            this.EntryInfo = repoEntryInfo;
        }
        #endregion
    }
}
