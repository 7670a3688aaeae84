/*
 * Sorts changed entries of a VP project into six per-action collections of
 * SystemProjectChangedFileInfo: four for project file types and two for folder levels. Register
 * picks a collection from the file type for files, or from path patterns for directories. Entries
 * that fit none are ignored, and each accepted entry adds a new record without checking for
 * repeats.
 */
using System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Collection;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.ChangedFile
{
    /// <summary>
    /// VPプロジェクト以下の変更点情報クラス
    /// </summary>
    public class VPProjectChangedFileSet : IChangedFileSet
    {
        #region プロパティ

        /// <summary>
        /// ルートフォルダの変更点情報を保持するコレクションを取得します
        /// </summary>
        public ChangedFileDictionary<SystemProjectChangedFileInfo> RootFolders
        {
            // Filled only by directories matching VPRootFolderPathPattern.
            get;
            private set;
        }


        /// <summary>
        /// プロジェクト定義ファイルの変更点情報を保持するコレクションを取得します
        /// </summary>
        public ChangedFileDictionary<SystemProjectChangedFileInfo> ProjectDefFiles
        {
            // Filled by files of type VPProjectDefinition.
            get;
            private set;
        }

        /// <summary>
        /// プロジェクトフォルダの変更点情報を保持するコレクションを取得します
        /// </summary>
        public ChangedFileDictionary<SystemProjectChangedFileInfo> ProjectRootFolders
        {
            // Filled by directories matching VPProjectProjectFolderOnlyPathPattern but not the
            // root pattern.
            get;
            private set;
        }

        /// <summary>
        /// システムプロジェクト規定属性ファイル(*.ATR)の変更点情報を保持するコレクションを取得します
        /// </summary>
        public ChangedFileDictionary<SystemProjectChangedFileInfo> ProjectAtrFiles
        {
            // Filled by files of type VPProjectAtr.
            get;
            private set;
        }

        /// <summary>
        /// システム定義属性メタファイルの変更点情報を保持するコレクションを取得します
        /// </summary>
        public ChangedFileDictionary<SystemProjectChangedFileInfo> StnConfFiles
        {
            // Filled by files of type StnConfEdf.
            get;
            private set;
        }

        /// <summary>
        /// システムプロジェクト親子リストファイル(*.PRJ)の変更点情報を保持するコレクションを取得します
        /// </summary>
        public ChangedFileDictionary<SystemProjectChangedFileInfo> ProjectPropLFiles
        {
            // Filled by files of type VPProjectPropL.
            get;
            private set;
        }

        /// <summary>
        /// VPプロジェクトの変更点情報を保持するクラスのインスタンスを初期化します
        /// </summary>
        public VPProjectChangedFileSet()
        {
            // None of the six collections is null after construction; the order in which they are
            // created has no effect.
            this.RootFolders = new ChangedFileDictionary<SystemProjectChangedFileInfo>();
            this.ProjectRootFolders = new ChangedFileDictionary<SystemProjectChangedFileInfo>();
            this.ProjectAtrFiles = new ChangedFileDictionary<SystemProjectChangedFileInfo>();
            this.ProjectDefFiles = new ChangedFileDictionary<SystemProjectChangedFileInfo>();
            this.StnConfFiles = new ChangedFileDictionary<SystemProjectChangedFileInfo>();
            this.ProjectPropLFiles = new ChangedFileDictionary<SystemProjectChangedFileInfo>();
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 変更されているファイルのパスを処理します
        /// </summary>
        /// <param name="changedFile">ファイル情報</param>
        /// <exception cref="ArgumentNullException">必須パラメータがNULLの場合</exception>
        public void Register(RepositoryEntryInfo changedFile)
        {
            // The check comes before the switch, which reads NodeKind and Path from the entry.
            ArgumentChecker.CheckNull(changedFile, "changedFile");
            // Files are sorted by FileType and directories by relative-path pattern; other node
            // kinds are skipped.
            switch (changedFile.NodeKind)
            {
                //// ファイル版チェック処理
                case NodeKind.File:
                    {
                        // Only four file types are kept; a file of any other type is ignored here.
                        // Registering the same entry twice adds two records, since nothing checks
                        // for duplicates.
                        switch (changedFile.Path.FileType)
                        {
                            // システム定義属性
                            case FileType.VPProjectAtr:
                                // システム定義属性ファイルの場合

                                this.ProjectAtrFiles.Get(changedFile.Action).Add(new SystemProjectChangedFileInfo(changedFile));
                                break;
                            // システムプロジェクト定義ファイル
                            case FileType.VPProjectDefinition:
                                this.ProjectDefFiles.Get(changedFile.Action).Add(new SystemProjectChangedFileInfo(changedFile));
                                break;

                            case FileType.StnConfEdf:
                                this.StnConfFiles.Get(changedFile.Action).Add(new SystemProjectChangedFileInfo(changedFile));
                                break;
                            case FileType.VPProjectPropL:
                                this.ProjectPropLFiles.Get(changedFile.Action).Add(new SystemProjectChangedFileInfo(changedFile));
                                break;
                            default:
                                break;
                        }
                        break;
                    }
                //// ディレクトリ版チェック処理
                case NodeKind.Directory:

                    // The root pattern is tested first, so a directory matching both patterns
                    // lands only in RootFolders.
                    if (PathPattern.VPRootFolderPathPattern.IsMatch(changedFile.Path.RelativePath))
                    {
                        // ルートフォルダの場合

                        this.RootFolders.Get(changedFile.Action).Add(new SystemProjectChangedFileInfo(changedFile));
                    }
                    else if (PathPattern.VPProjectProjectFolderOnlyPathPattern.IsMatch(changedFile.Path.RelativePath))
                    {
                        // システムプロジェクトフォルダのみの場合

                        this.ProjectRootFolders.Get(changedFile.Action).Add(new SystemProjectChangedFileInfo(changedFile));
                    }
                    break;

                //// 対象外の場合は何もしない
                default:
                    // Other node kinds leave all six collections unchanged.
                    break;
            }
        }
        #endregion
    }
}
