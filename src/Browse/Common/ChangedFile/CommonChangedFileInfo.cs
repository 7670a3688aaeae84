/*
 * Sorts changed repository entries of the project-common area into the categories that browse
 * refresh logic checks. Register accepts only file entries. RegisterFile then records the sequence
 * library type when the path is under a sequence library name folder, and separately routes the
 * entry by its file type. The entry goes to the single alarm profile slot, to a per-type list of
 * grid rule files, or to sequence library meta files keyed by change action. The IsChanged methods
 * then answer whether a given change action happened for alarm profiles or for grid rules of a
 * given type.
 */
using System.Collections.Generic;
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Collection;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Common.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Collection;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Common.ChangedFile
{
    /// <summary>
    /// プロジェクト共通の変更されたファイルの情報。
    /// </summary>
    public class CommonChangedFileInfo
    {
        /// <summary>
        /// アラームプロファイルファイルを取得する。
        /// </summary>
        public RepositoryEntryInfo AlarmProfileFile
        {
            // Only the most recently registered alarm profile entry is kept, because each
            // registration overwrites the previous one.
            get;
            private set;
        }

        /// <summary>
        /// ファイルタイプからグリッドルール情報のディクショナリを取得する。
        /// </summary>
        public IDictionary<FileType, IList<RepositoryEntryInfo>> FileType2GridRuleFilesDict
        {
            get;
            private set;
        }

        /// <summary>
        /// 変更されたシーケンスライブラリメタファイルのディクショナリを取得する。
        /// </summary>
        public ChangedFileDictionary<SequenceLibraryChangedFileInfo> SequenceLibraryMetaFiles
        {
            get;
            private set;
        }
        
        /// <summary>
        /// 変更されたシーケンスライブラリ種別のディクショナリを取得する。
        /// </summary>
        public ChangedFileDictionary<SequenceLibraryType> ChangedSequenceLibraries
        {
            get;
            private set;
        }
        
        /// <summary>
        /// プロジェクト共通の変更されたファイルの情報を初期化する。
        /// </summary>
        public CommonChangedFileInfo()
        {
            // The dictionaries start empty. Grid rule lists are created on first use in
            // RegisterFile.
            this.FileType2GridRuleFilesDict = new Dictionary<FileType, IList<RepositoryEntryInfo>>();

            this.SequenceLibraryMetaFiles = new ChangedFileDictionary<SequenceLibraryChangedFileInfo>();
            
            this.ChangedSequenceLibraries = new ChangedFileDictionary<SequenceLibraryType>();
        }

        /// <summary>
        /// 変更されたファイルをそれぞれのファイルタイプに登録する。
        /// ディレクトリは登録しない。
        /// </summary>
        /// <param name="info">変更されたファイル及びディレクトリ情報</param>
        public void Register(RepositoryEntryInfo info)
        {
            if (info == null)
            {
                throw new global::System.ArgumentNullException("info");
            }

            // Directories and any other node kinds fall through the switch and are ignored without
            // an error.
            switch (info.NodeKind)
            {
                case NodeKind.File:
                    this.RegisterFile(info);
                    break;
            }
        }

        /// <summary>
        /// アラームプロファイルファイルが変更を受けたか判定する。
        /// </summary>
        /// <param name="actionType">動作種別</param>
        /// <returns>true : 変更された、false : 変更されていない。</returns>
        public bool IsChangedAlarmProfileFile(ChangeActionType actionType)
        {
            // Only the latest alarm profile entry is compared. If it was added and later deleted,
            // asking about the add action returns false.
            if (this.AlarmProfileFile == null)
            {
                return false;
            }

            if (this.AlarmProfileFile.Action != actionType)
            {
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// 指定したファイルタイプのグリッドルールファイルが変更を受けたか判定する。
        /// </summary>
        /// <param name="fileType">ファイルタイプ</param>
        /// <param name="actionType">動作種別</param>
        /// <returns>true : 変更された、false : 変更されていない。</returns>
        public bool IsChangedGridRule(FileType fileType, ChangeActionType actionType)
        {
            // A file type that was never registered has no list. This check returns false instead
            // of letting the indexer fail.
            if (!this.FileType2GridRuleFilesDict.ContainsKey(fileType))
            {
                return false;
            }

            // Every recorded entry of the type is checked. For example, a list holding a modify
            // and a delete returns true for either action.
            return this.FileType2GridRuleFilesDict[fileType].Any(x => x.Action == actionType);
        }

        private void RegisterFile(RepositoryEntryInfo info)
        {
            // This check is separate from the file type switch below. A file under a sequence
            // library name folder is recorded here whatever its file type, and the same file can
            // also land in one of the switch's collections.
            if (PathPattern.SequenceLibraryFileUnderNameFolderPathMatcher.IsMatch(info.Path.RelativePath))
            {
                // The library type is recorded under the file's change action, and a type already
                // present for that action is not added again.
                this.ChangedSequenceLibraries[info.Action].AddIfNotContains(info.Path.GetSequenceLibraryType());
            }

            switch (info.Path.FileType)
            {
                case FileType.AlarmProfile:
                    // A later alarm profile entry replaces an earlier one.
                    this.AlarmProfileFile = info;
                    break;

                case FileType.GridRuleOfControlLogic:
                case FileType.GridRuleOfAlarm:
                case FileType.GridRuleOfCommonSwitch:
                case FileType.GridRuleOfGlobalSwitch:
                case FileType.GridRuleOfAnnunciator:
                case FileType.GridRuleOfSignalEvent:
                case FileType.GridRuleOfOperatorGuide:
                case FileType.GridRuleOfPrintoutMessage:
                case FileType.GridRuleOfProcessIOList:
                case FileType.GridRuleOfCommDataList:
                case FileType.GridRuleOfSafetyIOList:
                case FileType.GridRuleOfSafetyCommDataList:
                    // The list for each grid rule type is created the first time a file of that
                    // type arrives.
                    if (!this.FileType2GridRuleFilesDict.ContainsKey(info.Path.FileType))
                    {
                        this.FileType2GridRuleFilesDict.Add(info.Path.FileType, new List<RepositoryEntryInfo>());
                    }
                    // Duplicate entries are not filtered, so the same file registered twice
                    // appears twice.
                    this.FileType2GridRuleFilesDict[info.Path.FileType].Add(info);
                    break;

                case FileType.SequenceLibraryMeta:
                    // Each meta file is wrapped, and the wrapper parses the library name and type
                    // from the path. Duplicates are not filtered here either.
                    this.SequenceLibraryMetaFiles[info.Action].Add(new SequenceLibraryChangedFileInfo(info));
                    break;
            };
        }
    }
}
