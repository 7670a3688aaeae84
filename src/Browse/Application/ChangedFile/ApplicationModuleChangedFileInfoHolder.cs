/*
 * Groups changed repository entries by the application module they belong to and answers queries
 * across all modules. Register checks that the path lies under an application module and takes the
 * module Id from the Guid in the path. It creates the per-module ApplicationModuleChangedFileInfo
 * the first time an Id appears and hands files and directories to it. Each Get method walks every
 * module and builds a new list of folders, meta files, generation status files or typed files from
 * what has been registered so far. Results follow dictionary enumeration order, not registration
 * order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application.ChangedFile
{
    /// <summary> アプリケーションモジュール単位で変更箇所取得API用のファイル管理クラスです。 </summary>
    public class ApplicationModuleChangedFileInfoHolder
    {
        /// <summary>アプリケーションモジュールGuid別の変更ファイル情報</summary>
        public IDictionary<ApplicationModuleId, ApplicationModuleChangedFileInfo> EntryInfos { get; private set; }

        
        /// <summary>ApplicationModuleChangeInfoHolderクラスコンストラクタ</summary>
        public ApplicationModuleChangedFileInfoHolder()
        {
            this.EntryInfos = new Dictionary<ApplicationModuleId, ApplicationModuleChangedFileInfo>();
        }

        /// <summary> エントリ情報を登録します。 </summary>
        /// <param name="info">エントリ情報</param>
        /// <exception cref="ArgumentNullException">エントリ情報がnullの場合。</exception>
        /// <exception cref="ServiceException">Guidからアプリケーションモジュールを特定できない場合。</exception>
        /// <exception cref="ArgumentException">ファイルがアプリケーションモジュール配下のものでない場合。</exception>
        public void Register(RepositoryEntryInfo info)
        {
            if(info == null)
            {
                throw new ArgumentNullException("info");
            }
            // Paths outside an application module are rejected with an exception rather than
            // skipped.
            if(!RprExtensions.IndicatesApplicationModule(info.Path))
            {
                throw new ArgumentException(String.Format(CultureInfo.InvariantCulture, "Invalid rpr. {0}", info.Path.RelativePath));
            }

            // rprからGuidを特定し、Guidごとの処理へ
            ApplicationModuleId applicationModuleId = new ApplicationModuleId(info.Path.GetContainedGuidInPath());
            // A path that yields an empty Guid is skipped silently, and no module entry is
            // created.
            if (applicationModuleId.Id == Guid.Empty)
            {
                return;
            }

            // Guid登録
            if(!info.Path.InvalidGuidFolderSet())
            {
                // A false result from InvalidGuidFolderSet ends registration with a GUID mismatch
                // ServiceException before any entry is created.
                throw new ServiceException(ErrorCodeDetailServerInternalBrowseService.IdMisMatchApplicationModule, String.Format(CultureInfo.InvariantCulture, "Mismatch GUID. (Invalid 2 character of GUID). Rpr = {0}.", info.Path.RelativePath));
            }
            // The per-module info is created on the first entry for an Id and reused for later
            // entries.
            if(!this.EntryInfos.ContainsKey(applicationModuleId))
            {
                this.EntryInfos.Add(applicationModuleId, new ApplicationModuleChangedFileInfo(applicationModuleId));
            }

            // Node kinds other than File and Directory match no case, but the module entry has
            // already been created by this point.
            switch(info.NodeKind)
            {
                case NodeKind.File          : this.EntryInfos[applicationModuleId].RegisterFile(info);      break;
                case NodeKind.Directory     : this.EntryInfos[applicationModuleId].RegisterFolder(info);    break;
            }
        }


        /// <summary> 変更のあったアプリケーションモジュールフォルダ一覧を取得します。 </summary>
        /// <param name="action">取得対象の変更種別</param>
        /// <returns>変更のあったアプリケーションモジュールフォルダ一覧</returns>
        public IEnumerable<ApplicationModuleChangedFileInfo> GetChangedRootFolders(ChangeActionType action)
        {
            IList<ApplicationModuleChangedFileInfo> changeInfos = new List<ApplicationModuleChangedFileInfo>();
            foreach(KeyValuePair<ApplicationModuleId, ApplicationModuleChangedFileInfo> pair in this.EntryInfos)
            {
                // Only modules whose own folder was registered with the matching action are
                // returned. Modules with only file changes are left out.
                if(pair.Value.AppModuleFolder == null || pair.Value.AppModuleFolder.Action != action)
                {
                    continue;
                }
                changeInfos.Add(pair.Value);
            }
            return changeInfos;
        }


        /// <summary> 変更のあったアプリケーションモジュール規定ファイル一覧を取得します。 </summary>
        /// <param name="type">取得対象の変更種別</param>
        /// <returns>変更のあったアプリケーションモジュール規定ファイル一覧</returns>
        public IEnumerable<RepositoryEntryInfo> GetChangedMetaFiles(ChangeActionType type)
        {
            IList<RepositoryEntryInfo> changeInfos = new List<RepositoryEntryInfo>();
            foreach(KeyValuePair<ApplicationModuleId, ApplicationModuleChangedFileInfo> pair in this.EntryInfos)
            {
                // Modules without a registered meta file, or whose meta file has a different
                // action, are skipped.
                if(pair.Value.AppModuleMetaFile == null || pair.Value.AppModuleMetaFile.Action != type)
                {
                    continue;
                }
                changeInfos.Add(pair.Value.AppModuleMetaFile);
            }
            return changeInfos;
        }

        /// <summary> 変更のあったアプリケーションモジュール生成ステータスファイル一覧を取得します。 </summary>
        /// <returns>変更のあったアプリケーションモジュール生成ステータスファイル一覧</returns>
        public IEnumerable<RepositoryEntryInfo> GetGenerationStatusFiles()
        {
            List<RepositoryEntryInfo> changeInfos = new List<RepositoryEntryInfo>();
            foreach(ApplicationModuleChangedFileInfo info in this.EntryInfos.Values)
            {
                // Every Logic and AlarmAttribute file of every module is returned, whatever its
                // change action.
                changeInfos.AddRange(info.GetGenerationStatusFiles());
            }
            return changeInfos;
        }


        /// <summary> 指定した変更対象と変更種別を持ったファイルのエントリ情報一覧を取得します。 </summary>
        /// <param name="fileType">変更対象種別</param>
        /// <param name="actionType">変更種別</param>
        /// <returns>エントリ情報一覧</returns>
        public IEnumerable<RepositoryEntryInfo> GetChangedFiles(FileType fileType, ChangeActionType actionType)
        {
            List<RepositoryEntryInfo> changeInfos = new List<RepositoryEntryInfo>();
            foreach(ApplicationModuleChangedFileInfo appModuleEntryInfo in this.EntryInfos.Values)
            {
                List<RepositoryEntryInfo> entryInfos = null;
                // Modules with no file of the requested type are skipped. The type index covers
                // meta and control logic files as well as the others.
                if(!appModuleEntryInfo.FileType2EntryInfo.TryGetValue(fileType, out entryInfos))
                {
                    continue;
                }
                // Within a module, only entries whose action equals actionType are added.
                changeInfos.AddRange(entryInfos.Where(x => x.Action == actionType));
            }
            return changeInfos;
        }
    }
}
