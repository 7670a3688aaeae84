/*
 * Sorts changed repository entries into two separate groups of CIList changes, system and field.
 * Within each group it keeps changed ids, root folders and meta files in dictionaries split by
 * change action. Register picks the group from the path, and a private helper for that group picks
 * the bucket from the node kind and a path pattern. GetSystemSubset and GetFieldSubset hand one
 * group's three dictionaries to a ChangedFileSubset, so callers can read either group through the
 * same shape.
 */
using System;
using System.Linq;

using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Collection;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.ChangedFile {
    public class CIListChangedFileSet : IChangedFileSet {
        #region プロパティ
        /// <summary>
        /// The system group holds changed ids, matching root folders and meta files, and each
        /// dictionary is keyed by the entry's change action.
        /// </summary>
        public ChangedFileDictionary<CIListId> ChangedSystemCIListId { get; private set; }
        public ChangedFileDictionary<CIListChangedFileInfo> SystemCIListRootFolders { get; private set; }
        public ChangedFileDictionary<CIListChangedFileInfo> SystemCIListMetaFiles { get; private set; }
        /// <summary>
        /// The field group is filled by the same rules as the system group, but with the field path
        /// patterns.
        /// </summary>
        public ChangedFileDictionary<CIListId> ChangedFieldCIListId { get; private set; }
        public ChangedFileDictionary<CIListChangedFileInfo> FieldCIListRootFolders { get; private set; }
        public ChangedFileDictionary<CIListChangedFileInfo> FieldCIListMetaFiles { get; private set; }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        public CIListChangedFileSet() {
            this.ChangedSystemCIListId = new ChangedFileDictionary<CIListId>();
            this.SystemCIListRootFolders = new ChangedFileDictionary<CIListChangedFileInfo>();
            this.SystemCIListMetaFiles = new ChangedFileDictionary<CIListChangedFileInfo>();
            this.ChangedFieldCIListId = new ChangedFileDictionary<CIListId>();
            this.FieldCIListRootFolders = new ChangedFileDictionary<CIListChangedFileInfo>();
            this.FieldCIListMetaFiles = new ChangedFileDictionary<CIListChangedFileInfo>();
        }
        #endregion

        #region パブリックメソッド
        #region ChangedFileSetの重複してるとこ
        /// <summary>
        /// Each call builds a new subset over these same three dictionaries, in the order ids, root
        /// folders, meta files.
        /// </summary>
        public ChangedFileSubset<CIListId, CIListChangedFileInfo> GetSystemSubset() {
            return new ChangedFileSubset<CIListId, CIListChangedFileInfo>(
                                                                            this.ChangedSystemCIListId,
                                                                            this.SystemCIListRootFolders,
                                                                            this.SystemCIListMetaFiles
                                                                         );
        }
        /// <summary>
        /// Same as GetSystemSubset, but over the field dictionaries.
        /// </summary>
        public ChangedFileSubset<CIListId, CIListChangedFileInfo> GetFieldSubset() {
            return new ChangedFileSubset<CIListId, CIListChangedFileInfo>(
                                                                            this.ChangedFieldCIListId,
                                                                            this.FieldCIListRootFolders,
                                                                            this.FieldCIListMetaFiles
                                                                         );
        }

        #endregion

        public void Register(RepositoryEntryInfo changedFile) {
            ArgumentChecker.CheckNull(changedFile, "changedFile");

            // The system check runs first, so a path that indicates both system and field CILists
            // is registered only as system. A path indicating neither is ignored without error.
            if(changedFile.Path.IndicatesCIListSystem()) {
                RegisterSystemCIList(changedFile);
                return;
            }
            if(changedFile.Path.IndicatesCIListField()) {
                RegisterFieldCIList(changedFile);
                return;
            }
        }

        private void RegisterSystemCIList(RepositoryEntryInfo changedFile) {
            // Node kinds other than File and Directory match no case and are ignored.
            switch(changedFile.NodeKind) {
                case NodeKind.File:
                    var changedFileGuid = changedFile.Path.GetContainedGuidInPath();
                    // A file whose path yields Guid.Empty is skipped entirely, so it is neither
                    // counted as a changed id nor stored as a meta file.
                    if(!Guid.Empty.Equals(changedFileGuid)) {
                        var changedCIListId = new CIListId(changedFileGuid);

                            // The id is added only when that action's collection holds no equal
                            // id, so three files of one CIList changed with the same action give a
                            // single id for that action.
                            if(!this.ChangedSystemCIListId.Get(changedFile.Action).Contains(changedCIListId)) {
                                this.ChangedSystemCIListId.Get(changedFile.Action).Add(changedCIListId);
                            }
                            // The meta file test runs whether or not the id was new, so a meta
                            // file is both counted by id and stored as an entry.
                            if(PathPattern.CIListSystemMetaFilePathMatcher.IsMatch(changedFile.Path.RelativePath)) {
                                this.SystemCIListMetaFiles.Get(changedFile.Action).Add(new CIListChangedFileInfo(changedFile));
                            }
                    }
                    return;
                case NodeKind.Directory:
                    // Directories need no GUID. Only those matching the folder-only pattern become
                    // root folders, and other directories are dropped.
                    if(PathPattern.CIListSystemFolderOnlyPathMatcher.IsMatch(changedFile.Path.RelativePath)) {
                        this.SystemCIListRootFolders.Get(changedFile.Action).Add(new CIListChangedFileInfo(changedFile));
                    }
                    return;
            }
        }

        private void RegisterFieldCIList(RepositoryEntryInfo changedFile) {
            switch(changedFile.NodeKind){
                case NodeKind.File:
                    // Same steps as the system branch, with the field patterns and the field
                    // dictionaries.
                    var changedFileGuid = changedFile.Path.GetContainedGuidInPath();
                    if(!Guid.Empty.Equals(changedFileGuid)) {
                        var changedCIListId = new CIListId(changedFileGuid);

                        if(!this.ChangedFieldCIListId.Get(changedFile.Action).Contains(changedCIListId)) {
                            this.ChangedFieldCIListId.Get(changedFile.Action).Add(changedCIListId);
                        }
                        if(PathPattern.CIListFieldMetaFilePathMatcher.IsMatch(changedFile.Path.RelativePath)) {
                            this.FieldCIListMetaFiles.Get(changedFile.Action).Add(new CIListChangedFileInfo(changedFile));
                        }
                    }
                    return;
                case NodeKind.Directory:
                    if(PathPattern.CIListFieldFolderOnlyPathMatcher.IsMatch(changedFile.Path.RelativePath)) {
                        this.FieldCIListRootFolders.Get(changedFile.Action).Add(new CIListChangedFileInfo(changedFile));
                    }
                    return;
            }
        }
        #endregion
    }
}
