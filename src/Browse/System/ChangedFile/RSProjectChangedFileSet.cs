/*
 * Sorts changed entries of the RS system project into root folders, project folders and project
 * definition files, each held per change action. Register drops paths that do not indicate the RS
 * system area, then routes directories by two path patterns and files by file type.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Collection;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.ChangedFile {
    public class RSProjectChangedFileSet : IChangedFileSet {
        #region プロパティ
        public ChangedFileDictionary<SystemProjectChangedFileInfo> RootFolders { get; private set; }
        public ChangedFileDictionary<SystemProjectChangedFileInfo> ProjectDefFiles { get; private set; }
        public ChangedFileDictionary<SystemProjectChangedFileInfo> ProjectFolders { get; private set; }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        public RSProjectChangedFileSet() {
            this.RootFolders = new ChangedFileDictionary<SystemProjectChangedFileInfo>();
            this.ProjectDefFiles = new ChangedFileDictionary<SystemProjectChangedFileInfo>();
            this.ProjectFolders = new ChangedFileDictionary<SystemProjectChangedFileInfo>();
        }
        #endregion

        #region パブリックメソッド
        #region ChangedFileSetの重複してるとこ
        public void Register(RepositoryEntryInfo changedFile) {
            // A null entry throws ArgumentNullException before its path is read.
            if (changedFile == null) {
                throw new global::System.ArgumentNullException("changedFile");
            }
            if (!changedFile.Path.IndicatesSystemRS()) {
                return;
            }

            // Node kinds other than Directory and File match no case and are ignored.
            switch (changedFile.NodeKind) {
                case NodeKind.Directory: {
                    // The root folder pattern is tested first, so a directory matching both
                    // patterns is stored only as a root folder. A directory matching neither is
                    // dropped.
                    if (PathPattern.RSRootFolderPathPattern.IsMatch(changedFile.Path.RelativePath)) {
                        this.RootFolders.Add(changedFile.Action, new SystemProjectChangedFileInfo(changedFile));
                        return;
                    }
                    if (PathPattern.RSProjectFolderPathPattern.IsMatch(changedFile.Path.RelativePath)) {
                        this.ProjectFolders.Add(changedFile.Action, new SystemProjectChangedFileInfo(changedFile));
                        return;
                    }
                    return;
                }
                case NodeKind.File: {
                    // Only RSProjectDefinition files are kept, and every other file type leaves
                    // the switch and is ignored.
                    switch (changedFile.Path.FileType) {
                        case FileType.RSProjectDefinition:
                            this.ProjectDefFiles.Add(changedFile.Action, new SystemProjectChangedFileInfo(changedFile));
                            return;
                    }
                    return;
                }
            }
        }
        #endregion

        #endregion
    }
}
