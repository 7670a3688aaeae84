/*
 * Sorts changed repository entries that lie under a station's IOM folder into eleven dictionaries,
 * each split by change action, covering folders and files at node, module and segment level plus
 * profinet items. The constructor fixes, from the system project type, the source folder, name
 * patterns, file types and profinet patterns that Register and ContainsIOMFolder use afterwards.
 * Register first drops any path outside the IOM folder. It then places directories by profinet
 * pattern or path depth, and files by file type, depth or profinet pattern. The first matching
 * rule wins, and unmatched entries are ignored.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Collection;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.ChangedFile {
    /// <summary>
    /// システム情報の変更ファイル群を保持します。
    /// </summary>
    public class IOMChangedFileSet : IChangedFileSet {
        #region フィールド
        /// <summary>
        /// Set once in the constructor from the project type. A type other than VP or RS matches no
        /// case and leaves every field below at its default, which is null for the strings and
        /// regexes.
        /// </summary>
        readonly SystemProjectType sysPjtType_;
        readonly string sourceFolder_;
        /// <summary>
        /// Station folder name pattern: a prefix followed by four digits, so FCS0101 fits the VP
        /// pattern and SCS0101 fits the RS one.
        /// </summary>
        readonly string stnNamePattern_;
        readonly string iomNamePattern_;
        /// <summary>
        /// Node property, IOM definition and IO definition file types differ between VP and the
        /// safety types used for RS, and Register compares each entry's file type against these.
        /// </summary>
        readonly FileType nodePropertyFileType_;
        readonly FileType iomDefinitionFileType_;
        readonly FileType ioDefinitionFileType_;
        /// <summary>
        /// Profinet patterns are tested against the relative path, ahead of the depth rules for
        /// directories and after the file-type rules for files.
        /// </summary>
        readonly Regex profinetDirectoryPathPattern_;
        readonly Regex profinetFilePathPattern_;
        #endregion

        #region プロパティ
        public ChangedFileDictionary<StationChangedFileInfo> IOMFolders { get; private set; }
        public ChangedFileDictionary<IOMNodeChangedFileInfo> IOMNodeFolders { get; private set; }
        public ChangedFileDictionary<IOModuleChangedFileInfo> IOModuleFolders { get; private set; }
        public ChangedFileDictionary<IOModuleSegmentChangedFileInfo> IOModuleSegmentFolders { get; private set; }
        public ChangedFileDictionary<IOModuleChangedFileInfo> IOModuleProfinetFolders { get; private set; }
        public ChangedFileDictionary<IOMNodeChangedFileInfo> IOMNodePropertyFiles { get; private set; }
        public ChangedFileDictionary<IOModuleChangedFileInfo> IOModuleIOMPropertyFiles { get; private set; }
        public ChangedFileDictionary<IOModuleChangedFileInfo> IOModuleIOListFiles { get; private set; }
        public ChangedFileDictionary<IOModuleSegmentChangedFileInfo> IOModuleSegmentDefFiles { get; private set; }
        public ChangedFileDictionary<IOModuleSegmentChangedFileInfo> IOModuleSegmentPortFiles { get; private set; }
        public ChangedFileDictionary<IOModuleChangedFileInfo> IOModuleProfinetFiles { get; private set; }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        public IOMChangedFileSet(SystemProjectType sysPjtType) {

            this.sysPjtType_ = sysPjtType;
            switch (this.sysPjtType_) {
                case SystemProjectType.VP:
                    this.sourceFolder_ = FolderStructureDefinition.SYSTEM_VP_SOURCE_FOLDER_NAME;
                    this.stnNamePattern_ = "FCS[0-9]{4}";
                    this.iomNamePattern_ = PathPattern.FCSIOMPattern;
                    this.nodePropertyFileType_ = FileType.VPNodeProperty;
                    this.iomDefinitionFileType_ = FileType.IOMDefinition;
                    this.ioDefinitionFileType_ = FileType.IODefinition;
                    this.profinetDirectoryPathPattern_ = PathPattern.FCSProfinetDirectoryPathMatcher;
                    this.profinetFilePathPattern_ = PathPattern.FCSProfinetFolderChildrenPathMatcher;
                    break;
                case SystemProjectType.RS:
                    this.sourceFolder_ = FolderStructureDefinition.SYSTEM_RS_SOURCE_FOLDER_NAME;
                    this.stnNamePattern_ = "SCS[0-9]{4}";
                    this.iomNamePattern_ = PathPattern.SCSIOMPattern;
                    this.nodePropertyFileType_ = FileType.RSNodeProperty;
                    this.iomDefinitionFileType_ = FileType.SafetyIOMDefinition;
                    this.ioDefinitionFileType_ = FileType.SafetyIODefinition;
                    this.profinetDirectoryPathPattern_ = PathPattern.SCSProfinetDirectoryPathMatcher;
                    this.profinetFilePathPattern_ = PathPattern.SCSIOMProfinetFolderChildrenPathMatcher;
                    break;
            }

            // The dictionaries are created whatever the project type, so none of them is null
            // after construction.
            this.IOMFolders = new ChangedFileDictionary<StationChangedFileInfo>();
            this.IOMNodeFolders = new ChangedFileDictionary<IOMNodeChangedFileInfo>();
            this.IOModuleFolders = new ChangedFileDictionary<IOModuleChangedFileInfo>();
            this.IOModuleSegmentFolders = new ChangedFileDictionary<IOModuleSegmentChangedFileInfo>();
            this.IOModuleProfinetFolders = new ChangedFileDictionary<IOModuleChangedFileInfo>();
            this.IOMNodePropertyFiles = new ChangedFileDictionary<IOMNodeChangedFileInfo>();
            this.IOModuleIOMPropertyFiles = new ChangedFileDictionary<IOModuleChangedFileInfo>();
            this.IOModuleIOListFiles = new ChangedFileDictionary<IOModuleChangedFileInfo>();
            this.IOModuleSegmentDefFiles = new ChangedFileDictionary<IOModuleSegmentChangedFileInfo>();
            this.IOModuleSegmentPortFiles = new ChangedFileDictionary<IOModuleSegmentChangedFileInfo>();
            this.IOModuleProfinetFiles = new ChangedFileDictionary<IOModuleChangedFileInfo>();
        }
        #endregion

        #region パブリックメソッド
        #region ChangedFileSetの重複してるとこ
        public virtual void Register(RepositoryEntryInfo changedFile) {
            if (changedFile == null) {
                throw new global::System.ArgumentNullException("changedFile");
            }
            // Any path that does not match the IOM folder pieces assembled in ContainsIOMFolder
            // returns here unrecorded.
            if (!this.ContainsIOMFolder(changedFile.Path)) {
                return;
            }

            switch (changedFile.NodeKind) {
                case NodeKind.Directory: {
                    // This test runs before the depth switch, so a profinet directory is stored
                    // only as a profinet folder even if its depth is 8 to 11.
                    if (this.profinetDirectoryPathPattern_.IsMatch(changedFile.Path.RelativePath)) {
                        this.IOModuleProfinetFolders.Add(changedFile.Action, new IOModuleChangedFileInfo(changedFile));
                        return;
                    }
                    // Depth is as GetDepth counts it. For example, a directory at depth 10 becomes
                    // a module folder, while directories under depth 8 or over depth 11 are
                    // dropped.
                    switch (changedFile.Path.GetDepth()) {
                        case 8:
                            this.IOMFolders.Add(changedFile.Action, new StationChangedFileInfo(changedFile));
                            return;
                        case 9:
                            this.IOMNodeFolders.Add(changedFile.Action, new IOMNodeChangedFileInfo(changedFile));
                            return;
                        case 10:
                            this.IOModuleFolders.Add(changedFile.Action, new IOModuleChangedFileInfo(changedFile));
                            return;
                        case 11:
                            this.IOModuleSegmentFolders.Add(changedFile.Action, new IOModuleSegmentChangedFileInfo(changedFile));
                            return;
                        default:
                            return;
                    }
                }
                case NodeKind.File: {
                    // Node property files are recognised by file type alone, at any depth.
                    if (changedFile.Path.FileType == this.nodePropertyFileType_) {
                        this.IOMNodePropertyFiles.Add(changedFile.Action, new IOMNodeChangedFileInfo(changedFile));
                        return;
                    }
                    if (changedFile.Path.FileType == this.iomDefinitionFileType_) {
                        // The IOM definition type serves two levels: depth 11 is a module's
                        // property file and depth 12 a segment's definition file. At any other
                        // depth the file is dropped without trying the later checks.
                        switch (changedFile.Path.GetDepth()) {
                            case 11:
                                this.IOModuleIOMPropertyFiles.Add(changedFile.Action, new IOModuleChangedFileInfo(changedFile));
                                return;
                            case 12:
                                this.IOModuleSegmentDefFiles.Add(changedFile.Action, new IOModuleSegmentChangedFileInfo(changedFile));
                                return;
                            default:
                                return;
                        }
                    }

                    if (changedFile.Path.FileType == this.ioDefinitionFileType_) {
                        // IO definition files split the same way: depth 11 is a module's IO list
                        // and depth 12 a segment's port file.
                        switch (changedFile.Path.GetDepth()) {
                            case 11:
                                this.IOModuleIOListFiles.Add(changedFile.Action, new IOModuleChangedFileInfo(changedFile));
                                return;
                            case 12:
                                this.IOModuleSegmentPortFiles.Add(changedFile.Action, new IOModuleSegmentChangedFileInfo(changedFile));
                                return;
                            default:
                                return;
                        }
                    }

                    // Only files claimed by none of the file-type checks reach this test.
                    if (this.profinetFilePathPattern_.IsMatch(changedFile.Path.RelativePath)) {
                        this.IOModuleProfinetFiles.Add(changedFile.Action, new IOModuleChangedFileInfo(changedFile));
                        return;
                    }
                    // Files that match nothing are ignored, and node kinds other than Directory
                    // and File fall out of the outer switch the same way.
                    return;
                }
            }
        }

        /// <summary>
        /// 指定したパスにIOMディレクトリ名が含まれているか否かを原則とUPLD対象管理ツリー形式に従って調べて返す
        /// <para>UPLDで取得した単体のディレクトリもしくはファイルにも適用</para>
        /// </summary>
        protected bool ContainsIOMFolder(Rpr rpr) {
            // The pieces are passed in this order: the system folder path, escaped so its
            // characters match literally; the project type's enum name, such as VP or RS; a GUID
            // folder pattern; the source folder; the station name pattern; and the IOM name
            // pattern. How they are joined and matched is left to IsMatchedPattern.
            return rpr.IsMatchedPattern(
                new List<string> {
                    Regex.Escape(FolderStructureDefinition.SYSTEM_FOLDER_PATH),
                    sysPjtType_.ToString(),
                    PathPattern.GuidFolderPattern,
                    this.sourceFolder_,
                    this.stnNamePattern_,
                    this.iomNamePattern_
                }
            );
        }
        #endregion
        #endregion
    }
}
