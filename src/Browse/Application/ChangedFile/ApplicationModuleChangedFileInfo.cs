/*
 * Collects the changed repository entries of one application module and sorts each into a bucket
 * as it is registered: the module's own folder, its meta file, control logic files, or all other
 * files. Every registered file is also indexed by file type in FileType2EntryInfo, whatever its
 * bucket. The query methods filter the other-files bucket by change action to get attachment and
 * narrative names, or pick Logic and AlarmAttribute files as generation status files.
 * ApplicationModuleChangedFileInfoHolder creates one instance per module Id and routes entries to
 * RegisterFile or RegisterFolder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Collection;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application.ChangedFile
{
    /// <summary> アプリケーションモジュール単位で変更箇所取得API用のファイル管理クラスです。 </summary>
    public class ApplicationModuleChangedFileInfo
    {
        /// <summary> ファイル種別から対象ファイルリストを取得できる辞書オブジェクト </summary>
        public IDictionary<FileType, List<RepositoryEntryInfo>> FileType2EntryInfo;

        /// <summary> アプリケーションモジュール直下、且つ、ファイル名がGuid指定のパスリスト </summary>
        private IList<RepositoryEntryInfo> files;

        /// <summary> 制御ロジックフォルダ内のファイルリスト </summary>
        private IList<RepositoryEntryInfo> filesOfControlLogicFolder;


        /// <summary> アプリケーションモジュールのGuid </summary>
        public ApplicationModuleId Id { get; private set; }

        /// <summary> アプリケーションモジュール格納フォルダ時のエントリ情報 </summary>
        public RepositoryEntryInfo AppModuleFolder { get; private set; }

        /// <summary> アプリケーションモジュールメタファイル更新時のエントリ情報 </summary>
        public RepositoryEntryInfo AppModuleMetaFile { get; private set; }


        /// <summary>ApplicationModuleChangedFileInfoクラス コンストラクタ</summary>
        /// <param name="id">アプリケーションモジュールGuid</param>
        public ApplicationModuleChangedFileInfo(ApplicationModuleId id)
        { 
            this.Id = id;
            this.files = new List<RepositoryEntryInfo>();
            this.filesOfControlLogicFolder = new List<RepositoryEntryInfo>();
            this.FileType2EntryInfo = new Dictionary<FileType, List<RepositoryEntryInfo>>();
        }


        /// <summary> アプリケーションモジュール格納フォルダ情報を登録します。 </summary>
        /// <param name="info">フォルダを格納したエントリ情報</param>
        public void RegisterFolder(RepositoryEntryInfo info)
        {
            if(info == null)
            {
                throw new ArgumentNullException("info");
            }
            // Only the directory whose name equals the module Id, ignoring case, is kept, and
            // other directories are ignored silently. If several match, the last one registered
            // wins.
            if(string.Compare(info.Name, this.Id.ToString(), StringComparison.InvariantCultureIgnoreCase) != 0)
            {
                return;
            }
            this.AppModuleFolder = info;
        }

        /// <summary> アプリケーションモジュール配下ファイル情報を登録します。 </summary>
        /// <param name="info">ファイルを格納したエントリ情報</param>
        public void RegisterFile(RepositoryEntryInfo info)
        {
            if(info == null)
            {
                throw new ArgumentNullException("info");
            }
            // ControlLogic, GmlLogic, Logic, SFCClass and AlarmAttribute files go to
            // filesOfControlLogicFolder. Every other type except the meta file goes to files,
            // which is the list searched for attachments and narratives.
            switch(info.Path.FileType) 
            {
                case FileType.ControlLogic:
                case FileType.GmlLogic:
                case FileType.Logic:
                case FileType.SFCClass:
                case FileType.AlarmAttribute:
                    filesOfControlLogicFolder.Add(info);
                    break;

                case FileType.AppModuleMeta:
                    // A later meta file replaces an earlier one, so only the last one registered
                    // is kept.
                    AppModuleMetaFile = info;
                    break;

                default:
                    files.Add(info);
                    break;
            }

            // Every file, including the meta file and control logic files, is also recorded here
            // under its file type.
            this.FileType2EntryInfo.AddForValueList(info.Path.FileType, info);
        }


        /// <summary> 添付ファイル名一覧を取得します。 </summary>
        /// <param name="actionType">取得対象の変更種別</param>
        /// <returns>添付ファイル名一覧</returns>
        /// <remarks> 更新ファイルのみが対象です。 </remarks>
        public IEnumerable<string> GetAttahcmentFileNames(ChangeActionType actionType)
        {
            List<string> fileNames = new List<string>();
            foreach(RepositoryEntryInfo info in this.files)
            {
                // An entry is kept only when its action equals the requested actionType and it
                // passes IsAttachmentFile.
                if(info.Action != actionType || !IsAttachmentFile(info))
                {
                    continue;
                }
                // Only the bare name is returned, not the path.
                fileNames.Add(info.Name);
            }
            return fileNames; 
        }

        /// <summary> ナラティブファイル名一覧を取得します。 </summary>
        /// <param name="actionType">取得対象の変更種別</param>
        /// <returns>ナラティブファイル名一覧</returns>
        /// <remarks> 更新ファイルのみが対象です。 </remarks>
        public IEnumerable<string> GetNarrativeFileNames(ChangeActionType actionType)
        {
            List<string> fileNames = new List<string>();
            foreach(RepositoryEntryInfo info in this.files)
            {
                // Same filter as attachments, but using the narrative test, so names keep their
                // extension here.
                if(info.Action != actionType || !IsNarrativeFile(info))
                {
                    continue;
                }
                fileNames.Add(info.Name);
            }
            return fileNames; 
        }                

        /// <summary> 生成ステータスファイル一覧を取得します。 </summary>
        /// <returns>生成ステータスファイル一覧</returns>
        public IEnumerable<RepositoryEntryInfo> GetGenerationStatusFiles()
        {
            // Only Logic and AlarmAttribute files count, and no action filter is applied.
            // ControlLogic, GmlLogic and SFCClass files share the list but are skipped.
            return this.filesOfControlLogicFolder
                .Where(x => (x.Path.FileType == FileType.Logic) || (x.Path.FileType == FileType.AlarmAttribute));
        }


        /// <summary> 添付ファイルかを判定します。 </summary>
        /// <param name="entryInfo">判定対象ファイル</param>
        /// <returns>judge.</returns>
        private bool IsAttachmentFile(RepositoryEntryInfo entryInfo)
        {
            // An attachment is a file directly inside a folder named exactly "Attachment", other
            // than Attachment.xml. Both string comparisons are case-sensitive.
            return entryInfo.NodeKind == NodeKind.File && 
                   entryInfo.Path.GetParent().FileName == "Attachment" && 
                   entryInfo.Name != "Attachment.xml";
        }


        /// <summary> ナラティブ添付ファイルかを判定します。 </summary>
        /// <param name="entryInfo">判定対象ファイル</param>
        /// <returns>judge</returns>
        private bool IsNarrativeFile(RepositoryEntryInfo entryInfo)
        {
            // A narrative is a file directly inside a "Narrative" folder, other than
            // Narrative.xml, whose name contains the narrative extension anywhere, not only at the
            // end.
            return entryInfo.NodeKind == NodeKind.File && 
                   entryInfo.Path.GetParent().FileName == "Narrative" && 
                   entryInfo.Name != "Narrative.xml" &&
                   entryInfo.Name.Contains(BrowseServiceConstants.NarrativeFileNameExtension);
        }
    }
}
