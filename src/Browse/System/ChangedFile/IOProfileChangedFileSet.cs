/*
 * Collects changed safety IO parameter profile entries per change action. The constructor fills
 * the inherited fileType2fileInfoAction map, which ties a file type to the action that records an
 * entry. Only SafetyIOParameterProfile is mapped, and its entries are stored as plain
 * RepositoryEntryInfo objects without a wrapper.
 */
using System;
using System.Collections.Generic;

using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.ChangedFile;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Collection;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.ChangedFile {
    public class IOProfileChangedFileSet : ChangedFileSetBase {
        #region プロパティ
        public ChangedFileDictionary<RepositoryEntryInfo> SafetyIOParameterProfiles { get; private set; }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 新しいインスタンスを初期化します
        /// </summary>
        public IOProfileChangedFileSet() {
            // 配列のキーにするので辞書で持つ必要はないが、外側から見てFileType毎にまとめて扱えるよう辞書で初期化
            // 添字数は多いだろうが可読性を重視
            this.SafetyIOParameterProfiles = new ChangedFileDictionary<RepositoryEntryInfo>();

            // The lambda reads the entry's own Action when it runs, so one map entry serves every
            // action.
            this.fileType2fileInfoAction = new Dictionary<FileType, Action<RepositoryEntryInfo>>() {
                {FileType.SafetyIOParameterProfile, changedFile => SafetyIOParameterProfiles.Add(changedFile.Action, changedFile)}
            };
        }
        #endregion
    }
}
