/*
 * Sorts changed repository entries under the system IO-list area into four list kinds: plain IO
 * lists, communication data lists, safety IO lists and safety communication data lists. Each kind
 * keeps three per-action collections: the list IDs touched, the list's root folder entries and its
 * meta-file entries. Register picks one kind from the path and hands the entry to that kind's
 * private method. For a file, that method records the GUID-based list ID once per action and, if
 * the file is a meta file, also its info; for a directory, it records the entry only when it
 * matches that kind's folder pattern.
 */
using System;
using System.IO;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Collection;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.ChangedFile
{
    /// <summary>
    /// SystemChangedFileSet hands every entry whose path satisfies IndicatesSystemIOList to
    /// Register here.
    /// </summary>
    public class IOListChangedFileSet : IChangedFileSet
    {
        #region プロパティ
        /// <summary>
        /// IOリストに対応しているのかを表すキー保持しているコレクションを取得します
        /// </summary>
        public ChangedFileDictionary<IOListId> ChangedIOListId
        {
            // Filled only by RegisterIOList for file entries, holding each IOListId at most once
            // per change action.
            get;
            private set;
        }
        /// <summary>
        /// IOリストのフォルダ情報を保持しているコレクションを取得します
        /// </summary>
        public ChangedFileDictionary<IOListChangedFileInfo> IOListRootFolders
        {
            // Receives only directory entries whose relative path matches
            // IOListIOFolderOnlyPathMatcher.
            get;
            private set;
        }

        /// <summary>
        /// IOリストのメタファイル情報を保持しているコレクションを取得します
        /// </summary>
        public ChangedFileDictionary<IOListChangedFileInfo> IOListMetaFiles
        {
            // Receives file entries matching IOListIOMetaFilePathMatcher, one info object per
            // entry with no duplicate check.
            get;
            private set;
        }

        /// <summary>
        /// 通信ｴｸｾﾙIOﾘｽﾄに対応しているのかを表すキー保持しているコレクションを取得します
        /// </summary>
        public ChangedFileDictionary<CommDataListId> ChangedCommDataListId
        {
            // Filled by RegisterCommDataList for file entries, with each CommDataListId at most
            // once per change action.
            get;
            private set;
        }
        /// <summary>
        /// 通信ｴｸｾﾙIOﾘｽﾄのフォルダ情報を保持しているコレクションを取得します
        /// </summary>
        public ChangedFileDictionary<CommDataListChangedFileInfo> CommDataListRootFolders
        {
            // Receives only directory entries matching IOListCommDataFolderOnlyPathMatcher.
            get;
            private set;
        }

        /// <summary>
        /// 通信ｴｸｾﾙIOﾘｽﾄのメタファイル情報を保持しているコレクションを取得します
        /// </summary>
        public ChangedFileDictionary<CommDataListChangedFileInfo> CommDataListMetaFiles
        {
            // Receives file entries matching IOListCommDataMetaFilePathMatcher, without a
            // duplicate check.
            get;
            private set;
        }

        /// <summary>
        /// ｾｰﾌﾃｨIOﾘｽﾄに対応しているのかを表すキー保持しているコレクションを取得します
        /// </summary>
        public ChangedFileDictionary<SafetyIOListId> ChangedSafetyIOListId
        {
            // Filled by RegisterSafetyIOList for file entries, with each SafetyIOListId at most
            // once per change action.
            get;
            private set;
        }
        /// <summary>
        /// セーフティIOリストのフォルダ情報を保持しているコレクションを取得します
        /// </summary>
        public ChangedFileDictionary<SafetyIOListChangedFileInfo> SafetyIOListRootFolders
        {
            // Receives directory entries matching SafetyIOListFolderPathMatcher, added through
            // ChangedFileDictionary.Add with the entry's action.
            get;
            private set;
        }

        /// <summary>
        /// セーフティIOリストのメタファイル情報を保持しているコレクションを取得します
        /// </summary>
        public ChangedFileDictionary<SafetyIOListChangedFileInfo> SafetyIOListMetaFiles
        {
            // Receives files whose FileType is SafetyIOListMeta; the safety kinds test the file
            // type instead of a path pattern.
            get;
            private set;
        }

        /// <summary>
        /// セーフティ通信ｴｸｾﾙIOﾘｽﾄに対応しているのかを表すキー保持しているコレクションを取得します
        /// </summary>
        public ChangedFileDictionary<SafetyCommDataListId> ChangedSafetyCommDataListId
        {
            // Filled by RegisterSafetyCommDataList for file entries, with each
            // SafetyCommDataListId at most once per change action.
            get;
            private set;
        }
        /// <summary>
        /// セーフティ通信ｴｸｾﾙIOﾘｽﾄのフォルダ情報を保持しているコレクションを取得します
        /// </summary>
        public ChangedFileDictionary<SafetyCommDataListChangedFileInfo> SafetyCommDataListRootFolders
        {
            // Receives directory entries matching SafetyCommDataListFolderPathMatcher.
            get;
            private set;
        }

        /// <summary>
        /// セーフティ通信ｴｸｾﾙIOﾘｽﾄのメタファイル情報を保持しているコレクションを取得します
        /// </summary>
        public ChangedFileDictionary<SafetyCommDataListChangedFileInfo> SafetyCommDataListMetaFiles
        {
            // Receives files whose FileType is SafetyCommDataMeta, one info object per entry.
            get;
            private set;
        }

        #endregion

        #region コンストラクタ
        /// <summary>
        /// IOリストの変更点情報を保持するクラスのインスタンスを初期化します
        /// </summary>
        public IOListChangedFileSet()
        {
            // All twelve collections are created here and only assigned here, so none is null when
            // Register or a reader uses it.
            this.ChangedIOListId = new ChangedFileDictionary<IOListId>();
            this.IOListRootFolders = new ChangedFileDictionary<IOListChangedFileInfo>();
            this.IOListMetaFiles = new ChangedFileDictionary<IOListChangedFileInfo>();

            this.ChangedCommDataListId = new ChangedFileDictionary<CommDataListId>();
            this.CommDataListRootFolders = new ChangedFileDictionary<CommDataListChangedFileInfo>();
            this.CommDataListMetaFiles = new ChangedFileDictionary<CommDataListChangedFileInfo>();

            this.ChangedSafetyIOListId = new ChangedFileDictionary<SafetyIOListId>();
            this.SafetyIOListRootFolders = new ChangedFileDictionary<SafetyIOListChangedFileInfo>();
            this.SafetyIOListMetaFiles = new ChangedFileDictionary<SafetyIOListChangedFileInfo>();

            this.ChangedSafetyCommDataListId = new ChangedFileDictionary<SafetyCommDataListId>();
            this.SafetyCommDataListRootFolders = new ChangedFileDictionary<SafetyCommDataListChangedFileInfo>();
            this.SafetyCommDataListMetaFiles = new ChangedFileDictionary<SafetyCommDataListChangedFileInfo>();
        }


        #endregion

        #region publicメソッド
        /// <summary>
        /// 変更されているファイルのパスを処理します
        /// </summary>
        /// <param name="changedFile">ファイル情報</param>
        /// <exception cref="ArgumentNullException">changedFile が null だった場合</exception>
        public void Register(RepositoryEntryInfo changedFile)
        {
            // Null is rejected before the path is read, since every branch below dereferences
            // changedFile.Path.
            if (changedFile == null)
            {
                throw new ArgumentNullException("changedFile");
            }

            // The else-if chain sends an entry to at most one list kind, the first whose path test
            // passes; an entry matching none of the four is ignored without error.
            if (changedFile.Path.IndicatesSystemIOListIO())
            {
                this.RegisterIOList(changedFile);
            }
            else if (changedFile.Path.IndicatesSystemIOListCommData())
            {
                this.RegisterCommDataList(changedFile);
            }
            else if (changedFile.Path.IndicatesSystemSafetyIOList())
            {
                this.RegisterSafetyIOList(changedFile);
            }
            else if (changedFile.Path.IndicatesSystemSafetyCommDataList())
            {
                this.RegisterSafetyCommDataList(changedFile);
            }
        }

        #endregion

        #region privateメソッド

        /// <summary>
        /// 安全通信リスト配下のファイル・フォルダ登録します
        /// </summary>
        /// <param name="changedFile">エントリ情報</param>
        private void RegisterSafetyCommDataList(RepositoryEntryInfo changedFile)
        {
            // Only files and directories are handled; any other node kind falls to the default and
            // is dropped.
            switch (changedFile.NodeKind)
            {
                //// ファイル版チェック処理
                case NodeKind.File:
                    // 変更対象ＩＤ登録
                    var safetyCommDataListId = new SafetyCommDataListId(changedFile.Path.GetContainedGuidInPath());
                    // Contains, which uses the ID type's equality, keeps repeats out: three
                    // changed files in one list with the same action leave a single ID in that
                    // action's collection when their IDs compare equal. The same ID under two
                    // different actions is kept in both.
                    if (!this.ChangedSafetyCommDataListId.Get(changedFile.Action).Contains(safetyCommDataListId))
                    {
                        this.ChangedSafetyCommDataListId.Get(changedFile.Action).Add(safetyCommDataListId);
                    }

                    // A meta file is recorded here in addition to its list ID, so it appears in
                    // two collections.
                    if (changedFile.Path.FileType == FileType.SafetyCommDataMeta)
                    {
                        // メタファイル登録
                        this.SafetyCommDataListMetaFiles.Add(changedFile.Action, new SafetyCommDataListChangedFileInfo(changedFile));
                    }
                    break;

                //// ディレクトリ版チェック処理
                case NodeKind.Directory:
                    // Directories that do not match the folder pattern are not recorded at all,
                    // and a directory never contributes a list ID.
                    if (PathPattern.SafetyCommDataListFolderPathMatcher.IsMatch(changedFile.Path.RelativePath))
                    {

                        // 連携フォルダに関しては、フォルダ配下まで情報取り扱う
                        this.SafetyCommDataListRootFolders.Add(changedFile.Action, new SafetyCommDataListChangedFileInfo(changedFile));
                    }
                    break;

                //// 対象外の場合は何もしない
                default:
                    // Entries of other node kinds leave every collection unchanged.
                    break;
            }
        }

        /// <summary>
        /// 安全IOリスト配下のファイル・フォルダ登録します
        /// </summary>
        /// <param name="changedFile">エントリ情報</param>
        private void RegisterSafetyIOList(RepositoryEntryInfo changedFile)
        {
            // Follows the same steps as RegisterSafetyCommDataList, but with the safety IO-list
            // types, file type and folder pattern.
            switch (changedFile.NodeKind)
            {
                //// ファイル版チェック処理
                case NodeKind.File:
                    // 変更対象ＩＤ登録
                    var safetyIOListId = new SafetyIOListId(changedFile.Path.GetContainedGuidInPath());
                    // Same one-ID-per-action rule as for safety communication lists.
                    if (!this.ChangedSafetyIOListId.Get(changedFile.Action).Contains(safetyIOListId))
                    {
                        this.ChangedSafetyIOListId.Get(changedFile.Action).Add(safetyIOListId);
                    }

                    // Meta files are detected by FileType here, not by a relative-path pattern as
                    // in the non-safety kinds.
                    if (changedFile.Path.FileType == FileType.SafetyIOListMeta)
                    {
                        // メタファイル登録
                        this.SafetyIOListMetaFiles.Add(changedFile.Action, new SafetyIOListChangedFileInfo(changedFile));
                    }
                    break;

                //// ディレクトリ版チェック処理
                case NodeKind.Directory:
                    // Only directories matching SafetyIOListFolderPathMatcher are kept; others are
                    // dropped silently.
                    if (PathPattern.SafetyIOListFolderPathMatcher.IsMatch(changedFile.Path.RelativePath))
                    {

                        // 連携フォルダに関しては、フォルダ配下まで情報取り扱う
                        this.SafetyIOListRootFolders.Add(changedFile.Action, new SafetyIOListChangedFileInfo(changedFile));
                    }
                    break;

                //// 対象外の場合は何もしない
                default:
                    break;
            }
        }
        /// <summary>
        /// 通信ｴｸｾﾙIOｽﾄ配下のファイル・フォルダを登録します
        /// </summary>
        /// <param name="changedFile">エントリ情報</param>
        private void RegisterCommDataList(RepositoryEntryInfo changedFile)
        {
            // Unlike the safety kinds, this method adds through Get(action).Add and detects meta
            // files with IOListCommDataMetaFilePathMatcher on the relative path.
            switch (changedFile.NodeKind)
            {
                //// ファイル版チェック処理
                case NodeKind.File:
                    // 変更対象ＩＤ登録
                    var commDataListId = new CommDataListId(changedFile.Path.GetContainedGuidInPath());
                    // Repeated IDs within one action are skipped, so many changed files in one
                    // list yield one entry per action.
                    if (!this.ChangedCommDataListId.Get(changedFile.Action).Contains(commDataListId))
                    {
                        this.ChangedCommDataListId.Get(changedFile.Action).Add(commDataListId);
                    }

                    // 通信ｴｸｾﾙIOﾘｽﾄのメタファイルの場合
                    if (PathPattern.IOListCommDataMetaFilePathMatcher.IsMatch(changedFile.Path.RelativePath))
                    {
                        // メタファイル登録
                        this.CommDataListMetaFiles.Get(changedFile.Action).Add(new CommDataListChangedFileInfo(changedFile));
                    }
                    break;


                //// ディレクトリ版チェック処理
                case NodeKind.Directory:
                    // Directories not matching the folder-only pattern are dropped without being
                    // recorded.
                    if (PathPattern.IOListCommDataFolderOnlyPathMatcher.IsMatch(changedFile.Path.RelativePath))
                    {
                        // 通信ｴｸｾﾙIOﾘｽﾄフォルダのみの場合は、フォルダ配下の情報は扱わない
                        this.CommDataListRootFolders.Get(changedFile.Action).Add(new CommDataListChangedFileInfo(changedFile));
                    }
                    break;


                //// 対象外の場合は何もしない
                default:
                    break;
            }
        }

        /// <summary>
        /// IOリスト配下のファイル・フォルダを登録します
        /// </summary>
        /// <param name="changedFile">変更点情報</param>
        private void RegisterIOList(RepositoryEntryInfo changedFile)
        {
            // Mirrors RegisterCommDataList with the IO-list patterns, so IO-list entries end up
            // only in the three IO-list collections.
            switch (changedFile.NodeKind)
            {
                //// ファイル版チェック処理
                case NodeKind.File:
                    // 変更対象ＩＤ登録
                    var ioListId = new IOListId(changedFile.Path.GetContainedGuidInPath());
                    // An IO list with several changed files under one action is listed once for
                    // that action.
                    if (!this.ChangedIOListId.Get(changedFile.Action).Contains(ioListId))
                    {
                        this.ChangedIOListId.Get(changedFile.Action).Add(ioListId);
                    }

                    // IOﾘｽﾄのメタファイルの場合
                    if (PathPattern.IOListIOMetaFilePathMatcher.IsMatch(changedFile.Path.RelativePath))
                    {
                        // メタファイル登録
                        this.IOListMetaFiles.Get(changedFile.Action).Add(new IOListChangedFileInfo(changedFile));
                    }
                    break;


                //// ディレクトリ版チェック処理
                case NodeKind.Directory:
                    // Other directories under the IO-list area are not recorded.
                    if (PathPattern.IOListIOFolderOnlyPathMatcher.IsMatch(changedFile.Path.RelativePath))
                    {
                        // IOﾘｽﾄフォルダまでの場合
                        this.IOListRootFolders.Get(changedFile.Action).Add(new IOListChangedFileInfo(changedFile));
                    }
                    break;

                //// 対象外の場合は何もしない
                default:
                    break;
            }
        }
        #endregion
    }
}
