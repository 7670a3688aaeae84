/*
 * Synchronizes a local folder with a file-sync service for one project: it registers, updates,
 * lists and unregisters sync locations, uploads local changes and downloads stored files. Upload
 * scans the folder and compares each entry with the service's records by size, write time and the
 * ReadOnly and Hidden bits. It then sends INSERT, UPDATE and DELETE entries in batches,
 * compressing each file's content as it joins a batch. Download requests the stored records in
 * batches and rebuilds folders, files, times and attributes, rejecting any path outside the target
 * folder. Progress state lives in shared fields, so calls on one instance must not overlap.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.FileSync.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.File;
using Welbetor.IA.daltaRix.ChronusENG.Services.Version;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.FileSync
{
    /// <summary>
    /// FileSyncサービスアクセサクラスです。
    /// </summary>
    internal class FileSyncServiceAccessor : IFileSyncServiceAccessor
    {
        #region Private Members

        /// <summary>
        /// セッション接続情報
        /// </summary>
        private ServiceSessionConfiguration sessionConfig = null;

        /// <summary>
        /// プロジェクト定義情報
        /// </summary>
        private IProjectDefinition projectDefinition = null;

        /// <summary>
        /// 作業用フォルダパス
        /// </summary>
        private String workingFolderPath = String.Empty;

        /// <summary>
        /// URPヘルパー
        /// </summary>
        private IUrpHelper urpHelper = null;

        /// <summary>
        /// FileSyncサービス
        /// </summary>
        private IFileSyncService fileSyncService = null;

        /// <summary>
        /// ロガー
        /// </summary>
        private readonly ILogger logger;

        /// <summary>
        /// 通知ディリゲード
        /// </summary>
        private ProgressEventHandler ProgressHandler = null;

        /// <summary>
        /// アップロード進捗
        /// </summary>
        private ServiceProgress uploadProgress = null;

        /// <summary>
        /// サービス利用時のItemRecordSet
        /// </summary>
        private int usedRecordCount = 0;

        /// <summary>
        /// サービス利用可能なItemRecordSet
        /// </summary>
        private int remainRecordCount = 0;

        /// <summary>
        /// アップロード時に作成するファイル数
        /// </summary>
        private int uploadFilesAtOnce = 0;

        /// <summary>
        /// ダウンロード時に作成するファイル数
        /// </summary>
        private int downloadFilesAtOnce = 0;

        /// <summary>
        /// 進捗更新対象カウント
        /// </summary>
        private static readonly int NOTFILELENGTH = 1;

        /// <summary>
        /// 進捗更新値
        /// </summary>
        private static readonly int PROGRESS_COUNT = 1;

        /// <summary>
        /// Pathのプロパティ長さの限界
        /// </summary>
        private static readonly int LIMIT_PATH_LENGTH = 255;

        /// <summary>
        /// Filterのプロパティ長さの限界
        /// </summary>
        private static readonly int LIMIT_FILTER_LENGTH = 255;

        /// <summary>
        /// 属性情報テーブルの登録用便宜
        /// </summary>
        private static readonly Int64 FILE_ATTRIBUTE_MASK = 0xFF;

        /// <summary>
        /// 属性<ReadOnly|Hidden> 4bitの (0b0011)
        /// </summary>
        private static readonly long FILE_ATTRIBUTE_READANDHIDDEN = 3;

        /// <summary>
        /// ファイル読み込み用発の定数
        /// </summary>
        private static readonly FileMode FILE_OPEN_MODE = FileMode.Open;

        /// <summary>
        /// ファイル読み込みタイプの定数
        /// </summary>
        private static readonly FileAccess FILE_ACCECC_TYPE = FileAccess.Read;

        /// <summary>
        /// ファイル共有性福祉の定数
        /// </summary>
        private static readonly FileShare FILE_SHARE_TYPE = FileShare.ReadWrite;

        #endregion

        /// <summary>
        /// FileSyncサービスアクセサクラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="fileSyncService">GUID登録サービスパス</param>
        /// <param name="sessionConfig">セッション接続情報</param>
        /// <param name="projectDefinition">プロジェクト定義情報</param>
        /// <param name="workingFolderPath">作業用フォルダパス</param>
        /// <param name="urpHelper">urpHelper</param>
        /// <param name="uploadFilesAtOnce">アップロード時に一度に作成するファイル数</param>
        /// <param name="downloadFilesAtOnce">ダウンロード時に一度に作成するファイル数</param>
        internal FileSyncServiceAccessor(
            IFileSyncService fileSyncService,
            ServiceSessionConfiguration sessionConfig,
            IProjectDefinition projectDefinition,
            string workingFolderPath,
            IUrpHelper urpHelper,
            int uploadFilesAtOnce,
            int downloadFilesAtOnce)
        {
            // No argument is checked here. fileSyncService and projectDefinition are dereferenced
            // on every service call, so both must be non-null when any operation runs.
            this.fileSyncService = fileSyncService;
            this.sessionConfig = sessionConfig;
            this.projectDefinition = projectDefinition;
            this.workingFolderPath = workingFolderPath;
            this.urpHelper = urpHelper;
            // The logger is resolved once per instance from the accessor object itself and is used
            // for the IN/OUT and error entries of each public operation.
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
            // uploadFilesAtOnce is the batch size compared in CreateUploadSubmitData.
            // usedRecordCount starts counting at 1, so a value of zero or less is never reached,
            // and everything goes out in one batch when the last entry is queued.
            this.uploadFilesAtOnce = uploadFilesAtOnce;
            // downloadFilesAtOnce is both the Take size and the divisor for the step count in the
            // private Download. It must be positive, because zero makes that integer division
            // throw DivideByZeroException.
            this.downloadFilesAtOnce = downloadFilesAtOnce;
        }

        /// <summary>
        /// トランザクションスコープ内で指定されたメソッドを実行します。
        /// </summary>
        /// <param name="filesyncTransactionHandler">トランザクションオブジェクト</param>
        /// <param name="function">受け渡しされるメソッド</param>
        private void UpdateInTransaction(FileSyncTransactionHandler filesyncTransactionHandler, Func<ServiceResult> function)
        {
            // The default result is what ThrowExceptionIfError sees if function throws and
            // HandleWCFException returns instead of rethrowing. The finally block requests a
            // rollback end on every exit, including after the commit has been requested.
            ServiceResult result = new ServiceResult();

            // トランザクション処理のスコープ
            try
            {
                // トランザクション開始
                filesyncTransactionHandler.TransactionStart();

                // 指定された関数の実行
                try
                {
                    // Only exceptions thrown by the service call are routed to HandleWCFException.
                    // The returned result is checked by ThrowExceptionIfError before the commit,
                    // so a throw from that check skips the commit and goes straight to the
                    // rollback in finally.
                    result = function();
                }
                catch (Exception e)
                {
                    // 通信エラーを記録する
                    ExceptionHandler.HandleWCFException(e);
                }

                //結果を評価する
                result.ThrowExceptionIfError(urpHelper);

                // トランザクション終了（トランザクションCommit）
                filesyncTransactionHandler.TransactionEnd(Transactionendmode.TRANSACTIONCOMMIT);

            }
            finally
            {
                // トランザクション終了（トランザクションRollback）
                filesyncTransactionHandler.TransactionEnd(Transactionendmode.TRANSACTIONROLLBACK);
            }
        }

        #region IFileSyncServiceAccessor メンバ

        #region I/F内部用

        /// <summary>
        /// 通信エラーと受信エラーを処理する。
        /// </summary>
        /// <param name="folderPath">同期フォルダのパス</param>
        /// <param name="syncid">取得された同期対象のSyncID</param>
        /// <param name="subSystemType">サブシステムタイプ</param>
        public void RegisterSyncLocation(string folderPath, out SyncId syncid, SubSystemType subSystemType = SubSystemType.VP)
        {
            // Registers without a filter: the null Regex makes the overload below send an empty
            // string as the filter text.
            RegisterSyncLocation(folderPath, null, out syncid, subSystemType);
        }

        /// <summary>
        /// GUID登録サービスインタフェース実装.<br />
        /// GUID登録サービスを呼び出し、新規GUSIを取得する。
        /// </summary>
        /// <param name="folderPath">同期フォルダのパス</param>
        /// <param name="filterRegex">指定パターンファイル</param>
        /// <param name="syncid">取得された同期対象のSyncID</param>
        /// <param name="subSystemType">サブシステムタイプ</param>
        public void RegisterSyncLocation(string folderPath, Regex filterRegex, out SyncId syncid, SubSystemType subSystemType = SubSystemType.VP)
        {
            // 処理開始ログ
            this.logger.Info("RegisterSyncLocation -- IN");

            // 入力パラメータチェック
            CheckRegisterSyncLocationParameter(folderPath, filterRegex, subSystemType);

            // 処理結果取得用のインスタンスを取得
            ServiceResult result = new ServiceResult();

            // Variables
            string regex = String.Empty;

            // The filter is sent as its pattern text from Regex.ToString, so options set on the
            // Regex object are not transmitted. CreateUploadFilesInformation later builds its own
            // Regex from the stored FilterString with IgnoreCase and Singleline.
            if (filterRegex != null)
            {
                regex = filterRegex.ToString();
                if (regex == null)
                {
                    regex = String.Empty;
                }
            }

            // 処理実行
            try
            {
                // The project id and the access library version go with every registration, and
                // the service returns the new SyncId through the out parameter.
                result = this.fileSyncService.RegisterSyncLocationWithSubSystemType(
                    this.projectDefinition.ProjectId, 
                    AccessLibVersion.CurrentAccessLibVersion, 
                    folderPath, 
                    regex, 
                    subSystemType, 
                    out syncid);
            }
            catch (Exception e)
            {
                // 通信エラーを記録する
                syncid = null;
                // The null assignment gives the out parameter a value on this path, so the caller
                // never receives an unassigned id if HandleWCFException returns.
                ExceptionHandler.HandleWCFException(e);
            }

            // 処理結果の評価
            result.ThrowExceptionIfError(this.urpHelper);

            // 処理終了ログ
            this.logger.Info("RegisterSyncLocation -- OUT");
        }

        /// <summary>
        /// UnGUID登録サービスインタフェース.<br />
        /// GUID登録サービスから指定GUSIを削除する。
        /// </summary>
        /// <param name="syncid">削除対象のSyncID</param>
        public void UnregisterSyncLocation(SyncId syncid)
        {

            // 処理開始ログ
            this.logger.Info("UnregisterSyncLocation -- IN");

            //字数制限、NULL
            if (syncid == null || syncid.Id == 0)
            {
                // An id of 0 counts as missing, the same rule that Upload, the update check and
                // the download checks apply, so this method never sends 0 to the service.
                throw new ArgumentNullException("SyncId");
            }

            // 処理結果取得用のインスタンスを取得
            ServiceResult result = new ServiceResult();

            // 処理実行
            try
            {
                // Unregistering needs only the project id and the SyncId; no local folder is read
                // or changed.
                result = this.fileSyncService.UnregisterSyncLocation(
                this.projectDefinition.ProjectId,
                    syncid);
            }
            catch (Exception e)
            {
                // 通信エラーを記録する
                ExceptionHandler.HandleWCFException(e);
            }

            // 処理結果の評価
            result.ThrowExceptionIfError(this.urpHelper);

            // 処理終了ログ
            this.logger.Info("UnregisterSyncLocation -- OUT");
        }

        /// <summary>
        /// 登録済みの同期情報一覧を取得する。
        /// </summary>
        /// <returns>同期情報一覧</returns>
        public IList<SyncInfo> GetRegisteredSyncInfoList()
        {
            // 処理開始ログ
            this.logger.Info("GetRegisteredSyncInfoList -- IN");

            // The list starts empty so that, if the call throws before assigning the out value and
            // both HandleWCFException and the result check return, the method still returns a
            // non-null list.
            IList<SyncInfo> syncInfoList = new List<SyncInfo>();

            // 処理結果取得用のインスタンスを取得
            ServiceResult result = new ServiceResult();

            // 処理実行
            try
            {
                // Lists every sync location registered for the project. Each SyncInfo exposes the
                // Path, FilterString and SyncId that the upload scan relies on.
                result = this.fileSyncService.GetRegisteredSyncInfoList(this.projectDefinition.ProjectId, out syncInfoList);
            }
            catch (Exception e)
            {
                // 通信エラーを記録する
                ExceptionHandler.HandleWCFException(e);
            }

            // 処理結果の評価
            result.ThrowExceptionIfError(this.urpHelper);

            // 処理終了ログ
            this.logger.Info("GetRegisteredSyncInfoList -- OUT");

            return syncInfoList;
        }

        /// <summary>
        /// プロジェクト定義情報の更新.<br />
        /// サーバーのプロジェクト定義情報を修正する
        /// 通信エラーを処理する。
        /// </summary>
        /// <param name="syncId">修正対象のSyncId</param>
        /// <param name="backupFolderPath">新しいフォルダのパス</param>
        public void UpdateSyncLocation(SyncId syncId, string backupFolderPath)
        {
            // A null filter passes CheckFilter without a length check. Unlike registration, the
            // update forwards the Regex object itself to the service, not its pattern text.
            UpdateSyncLocation(syncId, backupFolderPath, null);
        }

        /// <summary>
        /// プロジェクト定義情報の更新.<br />
        /// サーバーのプロジェクト定義情報を修正する
        /// 通信エラーを処理する。
        /// </summary>
        /// <param name="syncId">修正対象のSyncId</param>
        /// <param name="backupFolderPath">新しいフォルダのパス</param>
        /// <param name="filterRegex">フィルター文字列</param>
        public void UpdateSyncLocation(SyncId syncId, string backupFolderPath, Regex filterRegex)
        {

            // 処理開始ログ
            this.logger.Info("UpdateSyncLocation -- IN");

            // Validation throws before any handler exists, so a bad id, path or filter never opens
            // a transaction. The service call then runs inside UpdateInTransaction, whose rollback
            // end runs on every exit.
            ServiceResult serviceresultinsert = new ServiceResult();

            // 入力パラメータチェック
            this.CheckUpdateSyncLocationParameter(syncId, backupFolderPath, filterRegex);

            // トランザクションハンドラ生成
            FileSyncTransactionHandler filesyncTransactionHandler = new FileSyncTransactionHandler(
                syncId,
                this.fileSyncService,
                this.projectDefinition,
                this.urpHelper,
                false);    // FS所有者はチェックする

            // トランザクション管理下にて処理を行う
            this.UpdateInTransaction(
                filesyncTransactionHandler,
                ()=> this.fileSyncService.UpdateSyncLocation(syncId, backupFolderPath, filterRegex ,this.projectDefinition.ProjectId));

            // 処理終了ログ
            this.logger.Info("UpdateSyncLocation -- OUT");
        }


        /// <summary>
        /// 一般アカウントによるアップロード
        /// </summary>
        /// <param name="syncid">アップロード対象のSyncID</param>
        /// <param name="progress">進捗状態オブジェクト</param>
        public void Upload(SyncId syncid, ProgressEventHandler progress)
        {
            // The ordinary path passes false, so the transaction handler keeps its occupation
            // check, and so does the timestamp update when there is nothing to send.
            this.Upload(syncid, progress, false);
        }

        /// <summary>
        /// システム管理アカウントによるアップロード
        /// </summary>
        /// <param name="syncid"></param>
        /// <param name="progress"></param>
        public void UploadByAdmin(SyncId syncid, ProgressEventHandler progress)
        {
            // The admin path passes true, so the occupation check is skipped for the transaction
            // handler and for the timestamp update.
            this.Upload(syncid, progress, true);
        }

        /// <summary>
        /// 指定したローカル“バックアップ フォルダ”内の新規ファイル、更新されたファイルを各サーバーのプロジェクト格納フォルダヘアップロードする。
        /// </summary>
        /// <param name="syncid">Upload対象のSyncID</param>
        /// <param name="progress">進捗状態オブジェクト</param>
        /// <param name="ignoreCheckOccupation">単ファームアクセサ占有チェックの無視有無</param>
        private void Upload(SyncId syncid, ProgressEventHandler progress, bool ignoreCheckOccupation)
        {

            // 入力パラメタのチェック
            if (syncid == null || syncid.Id == 0)
            {
                // The id and the callback are checked before the IN log entry because that entry
                // reads syncid.Id. A null progress would otherwise fail only at the first
                // HandleUploadProgress call, after the scan.
                throw new ArgumentNullException("syncid");
            }
            //進捗
            if (progress == null)
            {
                throw new ArgumentNullException("progress");
            }

            // 処理開始ログ
            this.logger.Info("Upload syncid={0} ignoreCheckOccupation={1} -- IN", syncid.Id, ignoreCheckOccupation);

            // The four exception types caught first are logged and rethrown unchanged, so their
            // type reaches the caller. Every other failure, such as an ArgumentException from a
            // duplicate scan key, is wrapped with the SyncId in its message.
            try
            {
                // 特定id対象のアップロードリストが入ったDictionaryを生成する
                Dictionary<String, DifferenceInfo> dicUploadInfo;
                // Scans the folder and diffs it against the stored records. allSourceFiles must be
                // the very array the diff was built from, because each INSERT or UPDATE entry's
                // fileid is an index into it.
                FileInfo[] allSourceFiles = CreateUploadRecordList(syncid, out dicUploadInfo);

                // アップいるべき対象のデータが無かったら処理終了
                if (dicUploadInfo.Count <= 0)
                {
                    // With nothing to send, only the last-upload time is refreshed, using the
                    // caller's occupation flag, and no transaction is opened. After a real
                    // transfer, the later call always passes true instead.
                    UpdateLastUploadDateTime(syncid, ignoreCheckOccupation);
                    this.logger.Info("Upload: there is no update data --OUT");
                    return;
                }

                // アップロード処理
                UploadExecute(syncid, progress, dicUploadInfo, allSourceFiles, ignoreCheckOccupation);

                // 成功したら最終アップロード時間を書き込む
                UpdateLastUploadDateTime(syncid, true);
            }
            // 特定の例外に対しては知った上で再スローする処理
            catch (ChronusException e)
            {
                // ChronusException carries an ErrorCode, which is written to the log before the
                // exception is rethrown unchanged.
                this.logger.Error("Upload " + e.ErrorCode, e);
                throw;
            }
            // ディレクトリ削除で非同期化している間にアクセスされた場合。
            // アクセスエラーをオペレータアクセスコードへ変更しないため再送出。
            catch (ObjectDisposedException e)
            {
                this.logger.Error("Upload error by " + e.GetType().Name, e);
                throw;
            }
            // ファイルにアクセスする権限が無い場合。
            // アクセスエラーをオペレータアクセスコードへ変更しないため再送出。
            catch (UnauthorizedAccessException e)
            {
                this.logger.Error("Upload error by " + e.GetType().Name, e);
                throw;
            }
            // ファイルの絶対パスがシステム定義の最大長より長い場合。
            // アクセスエラーをオペレータアクセスコードへ変更しないため再送出。
            catch (PathTooLongException e)
            {
                this.logger.Error("Upload error by " + e.GetType().Name, e);
                throw;
            }
            // 特定の例外以外は以下で例外処理
            catch (Exception e)
            {
                // Any remaining exception is logged with its type name and wrapped as
                // FileSyncFileAccessFailureException with FileAccessError. The original is kept as
                // the inner exception.
                this.logger.Error("Upload error by " + e.GetType().Name, e);

                throw new FileSyncFileAccessFailureException(
                    ErrorCodeDetailServerServiceFileSyncService.FileAccessError,
                    string.Format(CultureInfo.InvariantCulture, "Upload folder access error. SyncId ='{0}'", syncid.Id),
                    e);
            }

            // 処理終了ログ
            this.logger.Info("Upload -- OUT");
        }

        /// <summary>
        /// リポジトリからプロジェクト格納フォルダ内の新規ファイル、更新されたファイルを指定したバックアップフォルダ内へダウンロードする。
        /// </summary>
        /// <param name="syncid">SyncID</param>
        /// <param name="sDownloadRootPath">保存先フォルダパス</param>
        /// <param name="progress">進捗状態オブジェクト</param>
        /// <param name="bForcedWrite">ダウンロード先のデータを消すフラグ（v1.1暫定対応）</param>
        public void Download(SyncId syncid, string sDownloadRootPath, ProgressEventHandler progress, bool bForcedWrite = true)
        {
            // 処理開始ログ
            this.logger.Info("Download -- IN");

            // 入力パラメタのチェック
            this.CheckDownloadParameter(syncid, sDownloadRootPath, progress);

            // 処理実行
            this.DownloadAll(syncid, sDownloadRootPath, progress, bForcedWrite);

            // 処理終了ログ
            this.logger.Info("Download -- OUT");
        }

        /// <summary>
        /// リポジトリからプロジェクト格納フォルダ内の新規ファイル、更新されたファイルを指定したバックアップフォルダ内へダウンロードする。
        /// </summary>
        /// <param name="syncId">SyncID</param>
        /// <param name="downloadFolderPath">保存先フォルダパス</param>
        /// <param name="progress">進捗状態オブジェクト</param>
        /// <param name="mainteinedItems">.cr5プロジェクトフォルダ配下で削除から除外されるディレクトリ</param>
        public void Download(SyncId syncId, string downloadFolderPath, ProgressEventHandler progress, IEnumerable<string> mainteinedItems)
        {
            // 処理開始ログ
            this.logger.Info("Download -- IN");

            // 入力パラメタのチェック
            this.CheckDownloadParameter(syncId, downloadFolderPath, progress, mainteinedItems);

            // 保存先フォルダが存在しなければ新規作成
            // 新規作成なのでlistのカウントに関わらず全ダウンロード
            if (!Directory.Exists(downloadFolderPath) || mainteinedItems.Count() < 1)
            {
                // A missing target folder or an empty keep-list means nothing local has to be
                // preserved, so the full download runs with forced write and deletes the folder
                // first if it exists. mainteinedItems was null-checked above, so Count never meets
                // null here.
                this.DownloadAll(syncId, downloadFolderPath, progress, true);

                // 処理終了ログ
                this.logger.Info("Download -- OUT");

                return;
            }

            // Duplicates are removed before the list reaches the cleaner and the path builder.
            // Distinct uses the default string comparer, so entries that differ only in case both
            // remain.
            this.DownloadSelectively(syncId, downloadFolderPath, progress, mainteinedItems.Distinct());

            // 処理終了ログ
            this.logger.Info("Download -- OUT");
        }

        #endregion

        #region アップロード処理

        /// <summary>
        /// 入力パラメータチェック
        /// </summary>
        /// <param name="folderPath">同期対象フォルダのフルパス</param>
        /// <param name="filterRegex">指定パターンファイル</param>
        /// <param name="subSystemType">サブシステムタイプ</param>
        private void CheckRegisterSyncLocationParameter(string folderPath, Regex filterRegex, SubSystemType subSystemType)
        {
            // NULLチェック
            if (folderPath == null || folderPath == "")
            {
                // The checks run in this order: null or empty, length, filter length, existence,
                // subsystem type. A too-long path is therefore reported before the disk is
                // touched, and an empty string is reported like null.
                throw new ArgumentNullException("path");
            }

            // 文字列長チェック
            if (folderPath.Length > LIMIT_PATH_LENGTH)
            {
                // LIMIT_PATH_LENGTH is 255 characters: a 256-character path is rejected here,
                // while a 255-character one passes.
                throw new OutOfRangeException(
                        ErrorCodeDetailServerServiceFileSyncService.PATH_PARAMETER_OVERFLOW,
                        string.Format(CultureInfo.InvariantCulture, "path is too long. path='{0}'", folderPath));
            }

            // 文字列長チェック
            CheckFilter(filterRegex);

            // The folder must already exist on the local disk at registration time; nothing here
            // creates it.
            if (!Directory.Exists(folderPath))
            {
                throw new FileSyncFileAccessException(
                        ErrorCodeDetailServerServiceFileSyncService.NOTFOUNDROOTPATH,
                        string.Format(CultureInfo.InvariantCulture, "path is not accessed properly. path='{0}'", folderPath));
            }

            //サブシステムタイプのチェック
            ArgumentChecker.CheckValue((SubSystemType.None != subSystemType), "subSystemType");
        }

        /// <summary>
        /// チェック入力パラメータ
        /// </summary>
        /// <param name="syncId">同期対象のフォルダID</param>
        /// <param name="backupFolderPath">同期対象のフォルダフルパス</param>
        /// <param name="filterRegex">フィルター文字列</param>
        private void CheckUpdateSyncLocationParameter(SyncId syncId, string backupFolderPath, Regex filterRegex)
        {
            // Applies the same path and filter rules as registration and additionally requires a
            // non-null, non-zero id. There is no subsystem check here.
            if (syncId == null || syncId.Id == 0)
            {
                throw new ArgumentNullException("syncId");
            }
            //字数制限、NULL、空文字
            if (backupFolderPath == null || backupFolderPath == "")
            {
                throw new ArgumentNullException("backupFolderPath");
            }

            // 桁数チェック
            if (backupFolderPath.Length > LIMIT_PATH_LENGTH)
            {
                throw new OutOfRangeException(
                        ErrorCodeDetailServerServiceFileSyncService.PATH_PARAMETER_OVERFLOW,
                        string.Format(CultureInfo.InvariantCulture, "backupFolderPath is too long. backupFolderPath='{0}'", backupFolderPath));
            }

            // 桁数チェック
            CheckFilter(filterRegex);

            // 存在チェック
            if (!Directory.Exists(backupFolderPath))
            {
                throw new FileSyncFileAccessException(
                        ErrorCodeDetailServerServiceFileSyncService.NOTFOUNDROOTPATH,
                        string.Format(CultureInfo.InvariantCulture, "backupFolderPath is not accessed properly. path='{0}'", backupFolderPath));
            }
        }

        /// <summary>
        /// アップロード対象を生成する
        /// </summary>
        /// <param name="syncid">アップロード対象のID</param>
        /// <param name="dicUploadInfo">アップロード対象のリスト</param>
        /// <returns></returns>
        private FileInfo[] CreateUploadRecordList(SyncId syncid, out Dictionary<String, DifferenceInfo> dicUploadInfo)
        {
            // アップロードリスト
            Dictionary<String, DifferenceInfo> allSourceFiles = new Dictionary<String, DifferenceInfo>(StringComparer.CurrentCultureIgnoreCase);
            Dictionary<String, DifferenceInfo> dicDbDifference;
            // CollectUploadInformation fetches the stored records and scans the folder, and its
            // out arguments replace both dictionaries. The returned array is the one whose
            // positions became each scanned entry's fileid.
            FileInfo[] infos = CollectUploadInformation(syncid, out allSourceFiles, out dicDbDifference);

            // アップいるべきデータが入った時のリスト
            dicUploadInfo = GetUploadInformation(infos, allSourceFiles, dicDbDifference);

            // 存在するファイル情報の生成
            return infos;
        }

        /// <summary>
        /// 全ファイルの生成のファイル数が0以上の場合だけ、インデックスの元の景色を作る
        /// 0の時は生成し直し無し
        /// </summary>
        /// <param name="allFiles"></param>
        /// <param name="dicFilesInfo"></param>
        /// <param name="dicDbDifference"></param>
        /// <returns></returns>
        private Dictionary<String, DifferenceInfo> GetUploadInformation(
            FileInfo[] allFiles,
            Dictionary<string, DifferenceInfo> dicFilesInfo,
            Dictionary<string, DifferenceInfo> dicDbDifference)
        {
            Dictionary<String, DifferenceInfo> dictionaryInfo;
            // ファイル存在チェック
            if (allFiles.Count() != 0)
            {
                // With at least one local entry, the scanned and stored records are merged into
                // INSERT, UPDATE and DELETE entries. With no local entries the result is empty, so
                // stored records are not turned into deletions on this path.
                dictionaryInfo = CreateIndexDictionary(dicFilesInfo, dicDbDifference);
            }
            else
            {
                // ファイルが存在しない場合は空のリスト
                dictionaryInfo = new Dictionary<string, DifferenceInfo>(StringComparer.CurrentCultureIgnoreCase);
            }

            return dictionaryInfo;
        }

        /// <summary>
        /// フォルダの情報とデータベースの情報を収集する。
        /// </summary>
        /// <param name="syncid">収集する対象のSyncID</param>
        /// <param name="dicFilesInfo">フォルダの情報</param>
        /// <param name="dicDbInfo">データベースの情報</param>
        /// <returns>収集した情報</returns>
        /// <exception cref="AccessibilityException">リポジトリの情報の取得に失敗。リポジトリ情報が存在しない。</exception>
        private FileInfo[] CollectUploadInformation(SyncId syncid, out Dictionary<String, DifferenceInfo> dicFilesInfo, out Dictionary<string, DifferenceInfo> dicDbInfo)
        {

            // リポジトリから該当SyncIDに対する履歴情報を取得
            SyncAndIndexConfiguration uploadConfiguration = new SyncAndIndexConfiguration();//リポジトリから該当SyncIDに対する情報を取得
            dicFilesInfo = null;
            dicDbInfo = null;

            ServiceResult serviceresult = new ServiceResult();
            // 処理結果取得用のインスタンスを取得
            try
            {
                // The service returns the stored records in dicDifferenceInfo together with the
                // registered sync location. That location's Path and FilterString drive the local
                // scan, and the private download reads the same call.
                serviceresult = this.fileSyncService.CollectedDbInformation(this.projectDefinition.ProjectId, syncid, out uploadConfiguration);
            }
            catch (Exception e)
            {
                // 通信エラーを記録する
                ExceptionHandler.HandleWCFException(e);
            }

            // 処理結果の評価
            serviceresult.ThrowExceptionIfError(this.urpHelper);

            // The stored records are handed on as they are. CreateIndexDictionary later changes
            // their accessmode and syncId in place.
            dicDbInfo = uploadConfiguration.dicDifferenceInfo;

            // ファイル情報の収集
            return CollectedUploadFilesInformation(uploadConfiguration, out dicFilesInfo);
        }

        /// <summary>
        /// ファイルの情報を収集する。
        /// </summary>
        /// <param name="uploadConfiguration">アップロードの情報</param>
        /// <param name="dicFilesInfo">収集したファイルの情報</param>
        /// <returns>WCFを介して送受信できるファイルの情報</returns>
        private FileInfo[] CollectedUploadFilesInformation(SyncAndIndexConfiguration uploadConfiguration, out Dictionary<String, DifferenceInfo> dicFilesInfo)
        {
            //フォルダを正しくアクセスできない場合。
            if (!Directory.Exists(uploadConfiguration.syncinfo.Path))
            {
                // The folder path comes from the server's record, not from the caller, so an
                // upload fails here when the registered folder no longer exists locally.
                throw new FileSyncFileAccessFailureException(
                    ErrorCodeDetailServerServiceFileSyncService.FileAccessError,
                    string.Format(CultureInfo.InvariantCulture, "Upload folder access error. folder name='{0}'", uploadConfiguration.syncinfo.Path));
            }

            // ファイルの総数を取得する。
            FileInfo[] allFiles = GetAllFiles(uploadConfiguration.syncinfo.Path);

            // ファイル情報を収集する。
            dicFilesInfo = CreateUploadFilesInformation(uploadConfiguration.syncinfo, allFiles);

            return allFiles;
        }

        /// <summary>
        /// 指定されたパス内に存在している目的ファイルをList型で返す。
        /// </summary>
        /// <param name="targetPath">指定されたパス</param>
        /// <returns>ターゲットファイルはList型</returns>
        private FileInfo[] GetAllFiles(string targetPath)
        {
            // DirectoryInfoクラスに設定する
            DirectoryInfo di = new DirectoryInfo(targetPath);

            //DirectoryInfo クラスの GetFiles 呼び出しのみコストが高いため、実行数を減らしています
            List<DirectoryInfo> diList = di.GetDirectories("*", SearchOption.AllDirectories).ToList();
            // The root is appended after all its subdirectories. The resulting array therefore
            // lists nested directories' files first, in GetDirectories order, and the root's own
            // files last; that order fixes every entry's fileid.
            diList.Add(di);

            List<FileInfo> fileList = new List<FileInfo>();

            foreach (DirectoryInfo diInfo in diList)
            {
                // Each directory is read without recursion, because the directory list is already
                // recursive. This keeps the number of GetFiles calls to one per directory.
                FileInfo[] fileCheck = diInfo.GetFiles("*");

                // A directory counts as empty only if it has neither files nor subdirectories. It
                // is then added as a FileInfo whose path ends in a separator, giving an empty Name
                // and the directory itself as DirectoryName. A directory with subdirectories but
                // no files adds nothing, since its children represent it.
                if (fileCheck.Count() == 0 && diInfo.GetDirectories("*").Count() == 0)
                {
                    // ディレクトリサイズ0のディレクトリを転送に含めるために追加
                    fileList.Add(new FileInfo(diInfo.FullName + Path.DirectorySeparatorChar));
                }
                else
                {
                    fileList.AddRange(fileCheck);
                }
            }

            return fileList.ToArray();
        }

        /// <summary>
        /// ファイル情報を取得する。
        /// </summary>
        /// <param name="syncinfo">フォルダの情報($projectdata.pjt$.cr5の中で）</param>
        /// <param name="allFiles">ファイルの総数</param>
        /// <returns>ファイル情報コレクション</returns>
        private Dictionary<String, DifferenceInfo> CreateUploadFilesInformation(SyncInfo syncinfo, FileInfo[] allFiles)
        {
            // アップロード情報を作成する
            Dictionary<string, DifferenceInfo> dicFilesInfo = new Dictionary<string, DifferenceInfo>();

            // 正規表現を取得
            Regex reg = new Regex(
                syncinfo.FilterString,
                RegexOptions.IgnoreCase | RegexOptions.Singleline);

            // 全ファイル情報分の繰り返し
            for (int i = 0; i < allFiles.Count(); i++)
            {
                //絶対パスでない場合は、ファイルアクセスエラー
                if (Path.GetPathRoot(allFiles[i].FullName).Length == 0)
                {
                    // Every entry must have a rooted full path, checked before any filtering.
                    // After that, an entry is kept when FilterString is empty or when the
                    // IgnoreCase and Singleline pattern matches nowhere in the full path, so the
                    // filter lists what to leave out. A null FilterString would already make the
                    // Regex constructor throw.
                    throw new FileSyncFileAccessFailureException(
                            ErrorCodeDetailServerServiceFileSyncService.FileAccessError,
                            string.Format(CultureInfo.InvariantCulture, "File access error. file name='{0}'", allFiles[i].FullName));
                }

                // フィルターが未設定、またはフィルターに一致しない場合
                if (syncinfo.FilterString.Length <= 0
                    || !reg.IsMatch(allFiles[i].FullName))
                {
                    // ファイル情報を生成
                    DifferenceInfo tempFileInfo = this.GenerateFileInfo(syncinfo, allFiles[i], i);

                    // ファイルパス共に保存する
                    string fileresultPath = Path.Combine(tempFileInfo.filePath, tempFileInfo.fileName);

                    // アップロード情報を保存
                    dicFilesInfo.Add(fileresultPath, tempFileInfo);

                }
            }

            // アップロード情報を返却
            return dicFilesInfo;
        }

        /// <summary>
        /// ファイル情報を生成
        /// </summary>
        /// <param name="syncinfo">フォルダの情報</param>
        /// <param name="files">ファイルの総数</param>
        /// <param name="fileId">ファイルのID</param>
        /// <returns>ファイル情報</returns>
        private DifferenceInfo GenerateFileInfo(SyncInfo syncinfo, FileInfo files, int fileId)
        {
            // ファイルパス生成
            String fileFullDrive = this.CreateRelativePathForFileSync(syncinfo, files);

            // ファイルパスプロパティの長さをチェックする。
            if (fileFullDrive.Length > LIMIT_PATH_LENGTH)
            {
                // The limit of 255 characters applies to the relative folder part only. This check
                // raises FileSyncServiceException, not the OutOfRangeException used by the
                // parameter checks.
                throw new FileSyncServiceException(
                        ErrorCodeDetailServerServiceFileSyncService.PATH_PARAMETER_OVERFLOW,
                        string.Format(CultureInfo.InvariantCulture, "path is too long. path='{0}'", fileFullDrive));
            }

            // ファイル情報
            DifferenceInfo info = new DifferenceInfo();
            // Every scanned entry starts as INSERT. CreateIndexDictionary later lowers it to
            // NOCHANGED or UPDATE when a stored record with the same key exists.
            info.accessmode = accessmode.INSERT;
            info.fileName = files.Name;
            info.filePath = fileFullDrive; // 相対パスを追加
            // Directory entries have an empty Name. Reading Length on them would refer to a file
            // that does not exist and throw, so their size keeps its default.
            if (!string.IsNullOrEmpty(info.fileName))
            {
                info.fileSize = files.Length;
            }
            // Times are kept in UTC. IsMatched compares them with the stored times, and
            // CreateDownloadFile converts them back to local time when it restores them.
            info.lastUpdatedTime = files.LastWriteTimeUtc;
            info.syncId = syncinfo.SyncId;
            // fileid is the entry's index in allFiles, and CreateUploadSubmitData reads
            // allFiles[fileid] to load the content. The array must therefore not be reordered or
            // rebuilt between the scan and the upload.
            info.fileid = fileId;
            info.fullname = files.FullName;
            // The whole FileAttributes value is stored as an int. IsMatched looks only at ReadOnly
            // and Hidden (mask 3), and download restores the low eight bits (mask 0xFF).
            info.fileAttribute = (int)files.Attributes;

            return info;
        }

        /// <summary>
        /// ファイル相対パスを作成
        /// </summary>
        /// <param name="syncinfo">フォルダの情報</param>
        /// <param name="files">ファイルの情報</param>
        /// <returns>相対パス</returns>
        private string CreateRelativePathForFileSync(SyncInfo syncinfo, FileInfo files)
        {
            // 絶対パスのフォルダ名
            string fileFullPath = files.DirectoryName;

            // Removes everything up to and including the first occurrence of the sync root. With
            // root C:\data, DirectoryName C:\data\sub\x gives \sub\x, and a file directly in
            // C:\data gives an empty string. String.IndexOf here is case-sensitive and uses the
            // current culture.
            return fileFullPath.Remove(0, fileFullPath.IndexOf(syncinfo.Path) + syncinfo.Path.Count());
        }

        /// <summary>
        /// インデックス情報生成する。
        /// </summary>
        /// <param name="dicFilesInfo">フォルダの情報</param>
        /// <param name="dicDbInfo">データベースの情報</param>
        /// <returns>アップロード情報</returns>
        private Dictionary<String, DifferenceInfo> CreateIndexDictionary(Dictionary<String, DifferenceInfo> dicFilesInfo, Dictionary<string, DifferenceInfo> dicDbInfo)
        {
            // With no stored records, every scanned entry stays INSERT and the scan dictionary is
            // returned unchanged.
            if (dicDbInfo.Count == 0)
            {
                return dicFilesInfo;
            }

            SyncId splitSyncId = new SyncId();
            splitSyncId.Id = dicFilesInfo.Count > 0 ? dicFilesInfo.First().Value.syncId : dicDbInfo.First().Value.syncId;

            // フォルダ情報が存在し、データベースの情報を更新する。
            foreach (KeyValuePair<String, DifferenceInfo> dbInfo in dicDbInfo)
            {
                // Stored records are looked up by Path.Combine of their own folder and name, so
                // the stored dictionary's keys must equal that combination, or the indexers below
                // throw KeyNotFoundException. The scan dictionary is case-sensitive, so a file
                // renamed only in case shows up as one DELETE and one INSERT.
                string fileResultPath = Path.Combine(dbInfo.Value.filePath, dbInfo.Value.fileName);

                // 現在データベースに保存されたリストにあると確認する
                if (dicFilesInfo.ContainsKey(fileResultPath))
                {
                    // ファイルリストからも読み込んで、データベースの情報も更新する。

                    // 修正のために状態情報を変更する。
                    dicDbInfo[fileResultPath].accessmode = accessmode.NOCHANGED;

                    // フォルダ情報が一致する場合
                    if (IsMatched(dicFilesInfo[fileResultPath], dbInfo.Value))
                    {
                        // 何もしない（v1.0での挙動）

                        // 修正のために状態情報を変更する。
                        dicFilesInfo[fileResultPath].accessmode = accessmode.NOCHANGED;
                    }

                    // 一致しない場合
                    else
                    {
                        // 更新する
                        dicFilesInfo[fileResultPath].accessmode = accessmode.UPDATE;
                    }
                }

                // 現在のリストに存在しないファイルのため、元のリストから削除する。
                else
                {
                    // 修正のために状態情報を変更する。
                    dicDbInfo[fileResultPath].accessmode = accessmode.DELETE;
                    // Deleted entries get their syncId from the first locally collected file, or
                    // from the first database entry when no local file is collected.
                    dicDbInfo[fileResultPath].syncId = splitSyncId.Id;
                }
            }

            // ファイルリストの状態情報が「NOCHANGED」を除いて保管する
            var filtered = from p in dicFilesInfo
                                where p.Value.accessmode != accessmode.NOCHANGED
                                select new
                                {
                                    key = p.Key,
                                    value = p.Value
                                };
            Dictionary<string, DifferenceInfo> strAddInfos =
                filtered.ToDictionary(x => x.key, y => y.value);


            // 状態情報が「NOCHANGED」を除いて保管する
            var filterdb = from p in dicDbInfo
                           where p.Value.accessmode != accessmode.NOCHANGED
                           select new
                           {
                               key = p.Key,
                               value = p.Value
                           };
            // From the stored side only DELETE entries survive, because every record that matched
            // a scanned key was set to NOCHANGED above.
            Dictionary<string, DifferenceInfo> strUpdInfos =
                filterdb.ToDictionary(x => x.key, y => y.value);

            // 両方のリストを結合する。
            var toIndexDictionary =
                strAddInfos.Concat(strUpdInfos)
                .ToDictionary(v => v.Key, v => v.Value);

            // Worked case: scan {a.txt, b.txt changed, c.txt new} and stored {a.txt, b.txt, d.txt}
            // give b.txt UPDATE, c.txt INSERT and d.txt DELETE, while a.txt drops out. Keys cannot
            // collide, because a DELETE key is by construction absent from the scan.
            return toIndexDictionary;
        }

        /// <summary>
        /// 収集されたフォルダとデータベースの情報を比較する。
        /// </summary>
        /// <param name="dicDifference">フォルダの情報</param>
        /// <param name="info">データベースの情報</param>
        /// <returns>判断結果</returns>
        private bool IsMatched(DifferenceInfo dicDifference, DifferenceInfo info)
        {
            // Times match when they agree from year down to millisecond, so ticks below a
            // millisecond and DateTimeKind are ignored: 12:00:00.1234567 equals 12:00:00.1230000.
            // Attributes match when ReadOnly (1) and Hidden (2) agree, so a change to Archive
            // alone is not an update.
            if (dicDifference.fileSize == info.fileSize
                   && dicDifference.lastUpdatedTime.Year == info.lastUpdatedTime.Year
                   && dicDifference.lastUpdatedTime.Month == info.lastUpdatedTime.Month
                   && dicDifference.lastUpdatedTime.Day == info.lastUpdatedTime.Day
                   && dicDifference.lastUpdatedTime.Hour == info.lastUpdatedTime.Hour
                   && dicDifference.lastUpdatedTime.Minute == info.lastUpdatedTime.Minute
                   && dicDifference.lastUpdatedTime.Second == info.lastUpdatedTime.Second
                   && dicDifference.lastUpdatedTime.Millisecond == info.lastUpdatedTime.Millisecond
                   // かつ、ファイル属性の「ReadOnly」と「Hidden」が一致する。
                   && (dicDifference.fileAttribute & FILE_ATTRIBUTE_READANDHIDDEN) == (info.fileAttribute & FILE_ATTRIBUTE_READANDHIDDEN))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// アップロード処理
        /// </summary>
        /// <param name="syncid">処理対象SyncID</param>
        /// <param name="progress">進捗情報へのコールバックメソッド</param>
        /// <param name="dicUploadInfo">アップロード情報</param>
        /// <param name="allSourceFiles">全ローカルファイル情報</param>
        /// <param name="ignoreCheckOccupation">単ファームアクセサ占有チェック無視</param>
        private void UploadExecute(SyncId syncid, ProgressEventHandler progress, Dictionary<String, DifferenceInfo> dicUploadInfo, FileInfo[] allSourceFiles, bool ignoreCheckOccupation = false)
        {
            // 始めの解釈
            FileSyncTransactionHandler filesyncTransactionHandler = new FileSyncTransactionHandler(syncid, this.fileSyncService, this.projectDefinition, this.urpHelper, ignoreCheckOccupation);

            // The callback and the progress object are kept in fields because HandleUploadProgress
            // reads them. The step total is the number of entries in dicUploadInfo.
            this.ProgressHandler = progress;
            this.uploadProgress = new ServiceProgress("Upload", "", dicUploadInfo.Count);

            try
            {
                // usedRecordCount counts the current batch and remainRecordCount counts the
                // entries not yet queued. CreateUploadSubmitData updates both and decides when a
                // batch is sent.
                this.usedRecordCount = 0;
                this.remainRecordCount = dicUploadInfo.Count;
                // One batch dictionary is reused throughout. UploadToServer clears it and frees
                // its file data after each send, so at most one batch of compressed content is
                // held at a time.
                Dictionary<string, DifferenceInfo> ItemRecordSet = new Dictionary<string, DifferenceInfo>();

                // トランザクション開始
                filesyncTransactionHandler.TransactionStart();

                // Example with uploadFilesAtOnce 3 and 7 entries: batches go out after the 3rd,
                // 6th and 7th entry, the last because remainRecordCount reaches 0. A cancel or an
                // error in any iteration skips the commit, and batches already sent are not
                // withdrawn by this method.
                foreach (KeyValuePair<string, DifferenceInfo> uploadInfo in dicUploadInfo)
                {
                    // NOCHANGEDのスキップと、ソースデータの取得を行う
                    // ソースからItemRecordSetを作成。ソースファイルデータを追加する際も内部でこの処理を行っている
                    if (uploadInfo.Value.accessmode != accessmode.NOCHANGED
                        && CreateUploadSubmitData(uploadInfo.Key, uploadInfo.Value, allSourceFiles, ItemRecordSet))
                    {
                        // 一度に送る数だけ溜まったら、アップロードする。
                        this.UploadToServer(syncid, ItemRecordSet);
                    }

                    // 進捗状態とキャンセルを処理する。
                    this.HandleUploadProgress();
                }

                // トランザスビクション終了
                filesyncTransactionHandler.TransactionEnd(Transactionendmode.TRANSACTIONCOMMIT);

                // 進捗状態を更新
                this.uploadProgress.IncreaseStep(PROGRESS_COUNT);
            }
            finally
            {
                // トランザスビクション終了
                filesyncTransactionHandler.TransactionEnd(Transactionendmode.TRANSACTIONROLLBACK);
            }
        }

        /// <summary>
        /// アップロードの進捗状態とキャンセルを処理する。
        /// </summary>
        private void HandleUploadProgress()
        {
            // The callback runs before the step is counted, so it sees progress up to the previous
            // entry, and it reports cancellation through its out argument.
            bool Iscancel = false;
            this.ProgressHandler(this.uploadProgress, out Iscancel);

            if (Iscancel)
            {
                // キャンセルの場合
                this.uploadProgress.IncreaseStep(0);
                // Throwing here leaves UploadExecute through its finally block, which ends the
                // transaction with rollback.
                throw new FileSyncCancelException(
                        ErrorCodeDetailServerServiceFileSyncService.ReceiveCancel,
                        "Upload process canceled.");
            }

            // 進捗状態を更新
            this.uploadProgress.IncreaseStep(PROGRESS_COUNT);
        }

        /// <summary>
        /// サーバーへアップロードし、通信エラーを処理する。
        /// </summary>
        /// <param name="syncid">同期対象GUID</param>
        /// <param name="dicSendUnit">送信情報</param>
        private void UploadToServer(SyncId syncid, Dictionary<String, DifferenceInfo> dicSendUnit)
        {
            ServiceResult result = new ServiceResult();

            // 処理実行
            try
            {
                // One call sends a whole batch. INSERT and UPDATE entries carry compressed
                // content, and DELETE entries carry only their key and metadata. After a
                // successful check the batch is emptied and its content released.
                result = this.fileSyncService.Upload(this.projectDefinition.ProjectId, syncid, dicSendUnit);
            }
            catch (Exception e)
            {
                // 通信エラーを記録する
                ExceptionHandler.HandleWCFException(e);
            }

            // 結果評価
            result.ThrowExceptionIfError(this.urpHelper);

            // メモリ開放処理
            this.ReleasedFileData(ref dicSendUnit);
        }

        /// <summary>
        /// 送信するためのソースデータを生成する
        /// </summary>
        /// <param name="key">送信情報</param>
        /// <param name="uploadInfo">アップロードする対象の情報</param>
        /// <param name="dicSendUnit">送信情報</param>
        /// <returns>送り吐き出す可否</returns>
        private bool CreateUploadSubmitData(String key, DifferenceInfo uploadInfo, FileInfo[] allFiles, Dictionary<String, DifferenceInfo> dicSendUnit)
        {
            bool isNextEnabled = false;

            // Only INSERT and UPDATE entries need content, and only they were numbered by the
            // scan, so only they index allFiles by fileid. DELETE entries come from stored records
            // and are sent without data.
            if (uploadInfo.accessmode == accessmode.INSERT
                || uploadInfo.accessmode == accessmode.UPDATE)
            {
                // ファイルを読み込み、圧縮、保存する。
                GetSourceData(uploadInfo, allFiles[uploadInfo.fileid]);
            }

            // データの生成された新しいリスト
            dicSendUnit.Add(key, uploadInfo);

            // 残りの数と使用した数を更新する。
            this.remainRecordCount--;
            this.usedRecordCount++;

            // 一度送るべき数だけ生成、又はもう送る必要がない場合
            if (this.remainRecordCount <= 0
                || this.usedRecordCount == this.uploadFilesAtOnce)
            {
                // Returning true tells UploadExecute to send now. usedRecordCount restarts at 0
                // for the next batch, while remainRecordCount keeps falling.
                isNextEnabled = true;
                this.usedRecordCount = 0;
            }

            return isNextEnabled;
        }
        #endregion

        #region ダウンロード処理

        /// <summary>
        /// ローカルから読み込んだファイルデータを圧縮して保持します。
        /// </summary>
        /// <param name="uploadInfo">アップロードする対象の情報</param>
        /// <param name="targetFile">対象パスの内容</param>
        private void GetSourceData(DifferenceInfo uploadInfo, FileInfo targetFile)
        {
            try
            {
                // 全ファイルのうち、ファイルだけ処理する(フォルダの場合、処理しない)
                if (string.IsNullOrEmpty(targetFile.Name))
                {
                    // Directory entries have an empty Name and carry no content, so their fileData
                    // stays unset.
                    return;
                }

                // FileShare.ReadWrite lets the file be read while another process holds it open
                // for writing. The compressed result is attached to uploadInfo.fileData until
                // UploadToServer releases it.
                using (FileStream loadStream = new FileStream(targetFile.FullName, FILE_OPEN_MODE, FILE_ACCECC_TYPE, FILE_SHARE_TYPE))
                {
                    // ファイルの存在を確認
                    if (!targetFile.Exists)
                    {
                        throw new FileNotFoundException();
                    }

                    // ファイルの大きさを計算
                    int length = (int)loadStream.Length;

                    // ファイル内容を記録する容量を作る。
                    byte[] FileBuffer = new byte[length];

                    // ファイルを読み込む開始位置。
                    int FileofSet = 0;

                    // ファイルの大きさを使用して読み込む。
                    loadStream.Read(FileBuffer, FileofSet, length);

                    // Fileの圧縮
                    uploadInfo.fileData = FileCompressor.CompressFile2Data(FileBuffer);
                }
            }
            catch (Exception e)
            {
                // Every failure while opening, reading or compressing is wrapped with
                // FileAccessError and the file's full name, with the original kept as the inner
                // exception.
                throw new FileSyncServiceException(
                    ErrorCodeDetailServerServiceFileSyncService.FileAccessError,
                    string.Format(CultureInfo.InvariantCulture, "Failt to load file content. FileName = {0}.", targetFile.FullName),
                    e);
            }
        }

        /// <summary>
        /// 送信済みの情報を解除する。
        /// </summary>
        /// <param name="dicSendUnit">アップロード記録</param>
        private void ReleasedFileData(ref Dictionary<String, DifferenceInfo> dicSendUnit)
        {
            // 追加処理:メモリ解放
            foreach (DifferenceInfo diffinfo in dicSendUnit.Values)
            {
                // ClearFileData runs on each entry that was sent, so compressed content lives only
                // until its batch has been accepted.
                diffinfo.ClearFileData();
            }

            // The same dictionary instance is cleared rather than replaced, which is what lets
            // UploadExecute keep adding to ItemRecordSet.
            dicSendUnit.Clear();
        }
        #endregion

        #region 共通
        /// <summary>
        /// 最終アップロード時間を更新
        /// </summary>
        /// <param name="syncid">同期IDの情報</param>
        /// <param name="ignoreCheckOccupation">単ファームアクセサ占有チェック無視</param>
        private void UpdateLastUploadDateTime(SyncId syncid, bool ignoreCheckOccupation = false)
        {
            // 通信成功したら、最終アップロード時間を書き込む
            ServiceResult serviceresult = new ServiceResult();

            // 処理実行
            try
            {
                // true selects the admin variant. The plain Upload uses true after a completed
                // transfer and uses the caller's flag only when there was nothing to send.
                if (ignoreCheckOccupation)
                {
                    serviceresult = this.fileSyncService.UpdatedLastUploadDateTimeByAdmin(this.projectDefinition.ProjectId, syncid);
                }
                else
                {
                    serviceresult = this.fileSyncService.UpdatedLastUploadDateTime(this.projectDefinition.ProjectId, syncid);
                }
            }
            catch (Exception e)
            {
                // シリアル化した通信エラー例外からもとに戻し、処理を実施する
                ExceptionHandler.HandleWCFException(e);
            }

            // 結果評価
            serviceresult.ThrowExceptionIfError(this.urpHelper);
        }
        #endregion

        #region ダウンロード内部処理
        /// <summary>
        /// ダウンロードの入力パラメータをチェック
        /// </summary>
        /// <param name="syncid">syncid</param>
        /// <param name="sDownloadRootPath">ダウンロードフォルダパス</param>
        /// <param name="progress">進捗状態オブジェクト</param>
        private void CheckDownloadParameter(SyncId syncid, string sDownloadRootPath, ProgressEventHandler progress)
        {
            // The download folder itself need not exist. Only the id, the path, the callback and
            // the 255-character length are checked here.
            if (syncid == null || syncid.Id == 0)
            {
                throw new ArgumentNullException("syncid");
            }

            if (sDownloadRootPath == null || sDownloadRootPath == "")
            {
                throw new ArgumentNullException("sDownloadFolderPath");
            }

            if (progress == null)
            {
                throw new ArgumentNullException("progress");
            }

            // 文字列長チェック
            if (sDownloadRootPath.Length > LIMIT_PATH_LENGTH)
            {
                throw new OutOfRangeException(
                        ErrorCodeDetailServerServiceFileSyncService.PATH_PARAMETER_OVERFLOW,
                        string.Format(CultureInfo.InvariantCulture, "path is too long. path='{0}'", sDownloadRootPath));
            }
        }

        /// <summary>
        /// ダウンロードの入力パラメータをチェック
        /// </summary>
        /// <param name="syncid">syncid</param>
        /// <param name="sDownloadRootPath">ダウンロードフォルダパス</param>
        /// <param name="progress">進捗状態オブジェクト</param>
        /// <param name="mainteinedItems">.cr5プロジェクトフォルダ配下で削除から除外されるディレクトリ</param>
        private void CheckDownloadParameter(
            SyncId syncid,
            string sDownloadRootPath,
            ProgressEventHandler progress,
            IEnumerable<string> mainteinedItems)
        {
            // Runs the shared checks first, then rejects a null mainteinedItems before the public
            // Download calls Count on it.
            this.CheckDownloadParameter(syncid, sDownloadRootPath, progress);

            // mainteinedItemsのnullチェック
            ArgumentChecker.CheckNull(mainteinedItems, "mainteinedItems");

        }

        /// <summary>
        /// サーバーから情報を取得する
        /// </summary>
        /// <param name="syncid">syncid</param>
        /// <returns>取得された情報</returns>
        private SyncAndIndexConfiguration GetStoredDataFromServer(SyncId syncid)
        {
            ServiceResult result = new ServiceResult();
            SyncAndIndexConfiguration syncinfo;

            // 処理実行
            try
            {
                // Returns the whole stored configuration; both callers use only its
                // dicDifferenceInfo.
                result = this.fileSyncService.CollectedDbInformation(this.projectDefinition.ProjectId, syncid, out syncinfo);
            }
            catch (Exception e)
            {
                // 通信エラーを記録する
                syncinfo = null;
                ExceptionHandler.HandleWCFException(e);
            }

            // 結果評価
            result.ThrowExceptionIfError(this.urpHelper);

            return syncinfo;
        }

        /// <summary>
        /// サーバーからファイル情報を取得する。
        /// </summary>
        /// <param name="syncid">syncid</param>
        /// <param name="specifiedRecordInformations">取得対象のレコード情報</param>
        /// <returns>レコードセット</returns>
        private Dictionary<string, DifferenceInfo> DownloadFromServer(
            SyncId syncid,
            Dictionary<string, DifferenceInfo> specifiedRecordInformations)
        {
            // The service answers with its own dictionary through the out parameter.
            // CreateDownloadFile uses only that answer, not the request.
            Dictionary<string, DifferenceInfo> downloadInfo = new Dictionary<string, DifferenceInfo>();

            ServiceResult result = new ServiceResult();

            // 処理実行
            try
            {
                result = this.fileSyncService.Download(this.projectDefinition.ProjectId, syncid, specifiedRecordInformations, out downloadInfo);
            }
            catch (Exception e)
            {
                // 通信エラーを記録する
                ExceptionHandler.HandleWCFException(e);
            }

            // 結果評価
            result.ThrowExceptionIfError(this.urpHelper);

            return downloadInfo;
        }

        /// <summary>
        /// ダウンロード処理中に進捗状況を通知したり、通知後にキャンセルされているかを調べます。
        /// </summary>
        private void HandleDownloadProgress()
        {
            bool Iscancel = false;
            // Download reuses the uploadProgress field for its progress object, so the callback
            // receives the step counter created by the private Download.
            this.ProgressHandler(this.uploadProgress, out Iscancel);

            if (Iscancel)
            {
                // キャンセルの場合
                this.uploadProgress.IncreaseStep(0);
                logger.Info("Download Canceled.");
                // Throwing leaves the private Download through its finally block, which disposes
                // the transaction. Files written by earlier batches stay on disk.
                throw new FileSyncCancelException(
                        ErrorCodeDetailServerServiceFileSyncService.ReceiveCancel,
                        "Download process canceled.");
            }

            // 進捗状態を更新
            this.uploadProgress.IncreaseStep(PROGRESS_COUNT);
        }

        /// <summary>
        /// バックアップ先のフォルダの存在更新フラグをチェックし、バックアップフォルダを初期化する
        /// </summary>
        /// <param name="downloadFolderPath">バックアップフォルダパス</param>
        /// <param name="bForcedWrite">ダウンロード先のデータを消すフラグ（暫定対応）</param>
        private void InitializeDownloadFolder(string downloadFolderPath, bool bForcedWrite)
        {
            // ディレクトリの存在を確認する
            if (Directory.Exists(downloadFolderPath))
            {
                // ダウンロード先のデータを消すフラグがONであれば
                if (bForcedWrite)
                {
                    // 指定されたパスに存在するディレクトリを削除する
                    DeleteFolder(downloadFolderPath);
                }
                else
                {
                    // Without forced write an existing folder is an error, so this path never
                    // merges into existing content; with forced write the whole tree is deleted
                    // first. A folder that does not exist is left for CreateFilepath and
                    // CreateDownloadFile to create.
                    throw new FileSyncFileAccessFailureException(
                            ErrorCodeDetailServerServiceFileSyncService.AlreadyFolderExists,
                            "Download folder exists.");
                }
            }
        }

        /// <summary>
        /// 元フォルダの情報から　ダウンロード先フォルダの情報へ作成する。
        /// </summary>
        /// <param name="downloadFolderPath">違いの情報</param>
        /// <param name="downloadInfo">ダウンロード元の情報</param>
        /// <returns>バックアップ先フォルダの情報</returns>
        private string CreateFilepath(string downloadFolderPath, DifferenceInfo downloadInfo)
        {
            // Example: root D:\dl and filePath \sub\x split into "", "sub" and "x". The empty
            // segment is skipped (NOTFILELENGTH is 1), and D:\dl\sub, then D:\dl\sub\x, are
            // checked and created. An empty filePath returns the root unchanged.
            string[] downloadFilePaths = downloadInfo.filePath.Split(Path.DirectorySeparatorChar);
            string createFolderPath = downloadFolderPath;

            for (int i = 0; i < downloadFilePaths.Count(); i++)
            {
                // 空文字以外の場合フォルダ作成
                if (downloadFilePaths[i].Length >= NOTFILELENGTH)
                {
                    // Each prefix is checked before it is created, so a segment such as .. that
                    // leads out of the root throws before any folder outside it appears.
                    createFolderPath = createFolderPath + Path.DirectorySeparatorChar + downloadFilePaths[i];

                    // ダウンロード先フォルダ配下であることを確認する
                    CheckPathInsideFolder(downloadFolderPath, createFolderPath);

                    if (!Directory.Exists(createFolderPath))
                    {
                        Directory.CreateDirectory(createFolderPath);
                    }
                }
            }

            return createFolderPath;
        }

        /// <summary>
        /// 指定されたパスが基準フォルダ配下にあることを確認する。
        /// </summary>
        /// <param name="baseFolderPath">基準フォルダパス</param>
        /// <param name="targetPath">確認対象のパス</param>
        private static void CheckPathInsideFolder(string baseFolderPath, string targetPath)
        {
            char[] separators = new char[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };
            // Both paths are normalised by GetFullPath, which resolves . and .. segments, and then
            // get exactly one trailing separator. Without that step, D:\dl2 would pass as inside
            // D:\dl, whereas D:\dl2\ does not start with D:\dl\.
            string basePath = Path.GetFullPath(baseFolderPath).TrimEnd(separators) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(targetPath).TrimEnd(separators) + Path.DirectorySeparatorChar;

            // The base folder itself passes, and the comparison is ordinal and ignores case.
            if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
            {
                throw new FileSyncFileAccessFailureException(
                    ErrorCodeDetailServerServiceFileSyncService.FileAccessError,
                    string.Format(CultureInfo.InvariantCulture, "Path is outside of the download folder. path='{0}'", targetPath));
            }
        }

        /// <summary>
        /// 指定されたフォルダのすべてを削除する。
        /// </summary>
        /// <param name="downloadFolderPath">バックアップフォルダの情報</param>
        private void DeleteFolder(string downloadFolderPath)
        {
            DeleteDirectory(downloadFolderPath);
        }

        /// <summary>
        /// 指定されたパスにディレクトリを削除します。
        /// </summary>
        /// <param name="downloadFolderPath">バックアップフォルダの情報</param>
        private void DeleteDirectory(string downloadFolderPath)
        {
            // ディレクトリとそのサブディレクトリにあるすべてのファイルを強制的に削除する。
            try
            {
                // Deletes the folder recursively. Any failure becomes FileSyncServiceException
                // with DirectoryAccessError and the system message, with the original kept as the
                // inner exception.
                Directory.Delete(downloadFolderPath, true);
            }
            catch (Exception e)
            {
                throw new FileSyncServiceException(
                        ErrorCodeDetailServerServiceFileSyncService.DirectoryAccessError,
                        e.Message,
                        e);
            }
        }

        /// <summary>
        /// ダウンロードされたファイル情報から、
        /// 元フォルダとサブフォルダ、ファイルとファイル情報を再生する。
        /// </summary>
        /// <param name="downloadFolderPath">バックアップフォルダの情報</param>
        /// <param name="readDwounloadFileData">ダウンロード先から必要な情報</param>
        private void CreateDownloadFile(string downloadFolderPath, Dictionary<string, DifferenceInfo> readDwounloadFileData)
        {
            // Records are restored one at a time in the order of the service's answer. The first
            // failure aborts the loop, and files already written stay in place.
            foreach (DifferenceInfo dwdData in readDwounloadFileData.Values)
            {
                string downloadFilePath = string.Empty;

                // CreateFilepath creates only subfolders. The CreateDirectory call that follows
                // also creates the root itself, which forced write may have deleted and which a
                // root-level record with an empty filePath would otherwise not get.
                try
                {
                    // まず、ファイルパスプロパティの値に必要なフォルダを作る。
                    downloadFilePath = this.CreateFilepath(downloadFolderPath, dwdData);

                    // ファイルやサブパスを読み込めない場合、パスのみを作るので強制で作る。
                    Directory.CreateDirectory(downloadFilePath);

                    // 必要なフォルダを作ったある後、ファイルがなければ終了。
                    if (dwdData.fileName == string.Empty)
                    {
                        // An empty fileName marks a stored empty folder, so only its write time is
                        // restored. The time is converted from the stored UTC value to local time,
                        // which SetLastWriteTime expects.
                        Directory.SetLastWriteTime(downloadFilePath, dwdData.lastUpdatedTime.ToLocalTime());
                        continue;
                    }

                    // ファイルがダウンロード先フォルダ配下であることを確認する
                    CheckPathInsideFolder(downloadFolderPath, downloadFilePath + Path.DirectorySeparatorChar + dwdData.fileName);

                    // 元のファイルに再生する。
                    using (FileStream extendStream = new FileStream(downloadFilePath + Path.DirectorySeparatorChar + dwdData.fileName, FileMode.Create, FileAccess.Write))
                    {
                        // A record whose size is 0 leaves the newly created file empty without
                        // decompressing anything.
                        if (dwdData.fileSize != 0)
                        {
                            // 圧縮データを展開してファイルに書き込む。
                            FileCompressor.DecompressData2File(dwdData.fileData, extendStream);
                        }
                    }

                    // The time is set after the stream has been closed, once no further writes can
                    // change it. Attributes come last, so a restored ReadOnly flag is applied only
                    // after the content and the time are in place.
                    File.SetLastWriteTime(downloadFilePath + Path.DirectorySeparatorChar + dwdData.fileName, dwdData.lastUpdatedTime.ToLocalTime());

                    // The mask keeps the low eight attribute bits: a stored 0x2021
                    // (NotContentIndexed, Archive, ReadOnly) becomes 0x21, Archive plus ReadOnly.
                    FileAttributes fa = (FileAttributes)(dwdData.fileAttribute & FILE_ATTRIBUTE_MASK);

                    // 保存した属性を再生する
                    File.SetAttributes(downloadFilePath + Path.DirectorySeparatorChar + dwdData.fileName, fa);
                }
                catch (Exception e)
                {
                    // Every failure, including the outside-the-folder check, is rewrapped with
                    // FAILED_FILEADDITIONAL_INFORMATION_CREATION, with the original kept as the
                    // inner exception.
                    throw new FileSyncFileAccessFailureException(
                        ErrorCodeDetailServerServiceFileSyncService.FAILED_FILEADDITIONAL_INFORMATION_CREATION,
                        e.Message,
                        e);
                }
            }
        }

        /// <summary>
        /// プロジェクトフォルダを対象に全ダウンロード処理する
        /// </summary>
        /// <param name="syncid">syncid</param>
        /// <param name="sDownloadRootPath">ダウンロードフォルダパス</param>
        /// <param name="progress">進捗状態オブジェクト</param>
        /// <param name="bForcedWrite">ダウンロード先のデータを消すフラグ（暫定対応）</param>
        private void DownloadAll(
            SyncId syncid,
            string sDownloadRootPath,
            ProgressEventHandler progress,
            bool bForcedWrite)
        {
            // ダウンロード先のフォルダが存在している場合
            this.InitializeDownloadFolder(sDownloadRootPath, bForcedWrite);

            // サーバーから情報を取得する
            SyncAndIndexConfiguration syncinfo = this.GetStoredDataFromServer(syncid);
            // With forced write, an existing folder is already gone at this point; an empty record
            // set returns without recreating it and without any progress callback.
            if (syncinfo.dicDifferenceInfo.Count == 0)
            {
                // 処理終了ログ
                this.logger.Info("Download: there is no update data. --OUT");
                return;
            }
            //ダウンロードを実行する。
            Download(syncid, sDownloadRootPath, progress, syncinfo.dicDifferenceInfo);
        }

        /// <summary>
        /// プロジェクトフォルダを対象に部分的にダウンロード処理する
        /// </summary>
        /// <param name="syncId">syncid</param>
        /// <param name="downloadFolderPath">ダウンロードフォルダパス</param>
        /// <param name="progress">進捗状態オブジェクト</param>
        /// <param name="mainteinedItems">.cr5プロジェクトフォルダ配下で削除から除外されるディレクトリ</param>
        private void DownloadSelectively(
            SyncId syncId,
            string downloadFolderPath,
            ProgressEventHandler progress,
            IEnumerable<string> mainteinedItems)
        {
            // 不要な各ファイル削除
            DownloadDirectoryCleaner.Cleanup(downloadFolderPath, mainteinedItems);

            // 単一ファイル転送に関わる以下の処理では、サーバーの情報からのみディレクトリ作成を行う

            // サーバーから保存されている情報を取得する
            SyncAndIndexConfiguration syncinfo = this.GetStoredDataFromServer(syncId);
            // Cleanup runs before the server is asked, so the local cleanup has happened even when
            // the server then reports no records.
            if (syncinfo.dicDifferenceInfo.Count == 0)
            {
                // 処理終了ログ
                this.logger.Info("Download: there is no update data. --OUT");
                return;
            }

            // 転送対象のリストを取得する
            var targetList = DownloadPathCreator.Create(
                downloadFolderPath,
                mainteinedItems,
                syncinfo.dicDifferenceInfo);

            // An empty target list ends without opening a transaction and without invoking the
            // progress callback.
            if (targetList.Count() < 1)
            {
                // 転送対象が存在しない場合、終了する
                return;
            }

            // ダウンロードを実行する。
            Download(syncId, downloadFolderPath, progress, targetList);
        }

        /// <summary>
        /// 指定された情報のファイルをダウンロードする
        /// </summary>
        /// <param name="syncid">syncid</param>
        /// <param name="sDownloadRootPath">ダウンロードフォルダパス</param>
        /// <param name="progress">進捗状態オブジェクト</param>
        /// <param name="dicDifferenceInfo">ダウンロードされた情報</param>
        private void Download(
            SyncId syncid,
            string sDownloadRootPath,
            ProgressEventHandler progress,
            Dictionary<string, DifferenceInfo> dicDifferenceInfo)
        {
            // 始めの解釈
            FileSyncTransactionHandler filesyncTransactionHandler = new FileSyncTransactionHandler(syncid, this.fileSyncService, this.projectDefinition, this.urpHelper, true);

            // 通知オブジェクトの保存
            this.ProgressHandler = progress;

            // 進捗の回数を一度にダウンロードするファイル数から決める。
            int count =
                dicDifferenceInfo.Count / this.downloadFilesAtOnce
                + (1 < dicDifferenceInfo.Count % this.downloadFilesAtOnce ? 1 : 0);
            // The step total is Count / downloadFilesAtOnce, plus one when the remainder is
            // greater than 1. With 10 per batch, 25 records give 2 + 1 = 3, and 21 records give 2,
            // because a remainder of exactly 1 adds nothing. The loop calls the handler once per
            // batch and once more at the end.
            this.uploadProgress = new ServiceProgress("Download", "", count);

            // The handler is built with the occupation check ignored. The transaction is always
            // ended with TRANSACTIONDISPOSE in finally, never with commit or rollback.
            try
            {
                // トランザクション開始
                filesyncTransactionHandler.TransactionStart();

                // スキップ数
                int skipCnt = 0;

                // Skip and Take page through the dictionary's enumeration order until a page comes
                // back empty: with 10 per batch, records 0–9, then 10–19, and so on. Nothing here
                // modifies dicDifferenceInfo, so the order stays stable during the loop.
                while (true)
                {
                    // 一度にダウンロードする分だけ取り出す。
                    var target = dicDifferenceInfo
                                                .Skip(skipCnt)
                                                .Take(this.downloadFilesAtOnce);
                    // Requests are keyed by Path.Combine of folder and name, as the upload keys
                    // are, and each value is a copy carrying the requested id. Two records with
                    // the same combined path in one page make ToDictionary throw
                    // ArgumentException.
                    Dictionary<string, DifferenceInfo> specifiedRecordInformations = target.ToDictionary(
                            kvp => Path.Combine(kvp.Value.filePath, kvp.Value.fileName), kvp => CreateDifferenceInfo(kvp.Value, syncid));
                    if (specifiedRecordInformations.Count < 1)
                    {
                        break;
                    }
                    // サーバーからファイル情報を取得する。
                    Dictionary<string, DifferenceInfo> downloadedInformations = this.DownloadFromServer(syncid, specifiedRecordInformations);

                    // ファイルを再生する。
                    this.CreateDownloadFile(sDownloadRootPath, downloadedInformations);

                    // 進捗を示すコールバックを呼び出す。
                    this.HandleDownloadProgress();

                    // ダウンロードした数だけスキップする。
                    skipCnt = skipCnt + this.downloadFilesAtOnce;
                }

                // 最終的に「100%の進捗を示すためにいつコール
                this.HandleDownloadProgress();
            }
            finally
            {
                // トランザスビクション終了
                filesyncTransactionHandler.TransactionEnd(Transactionendmode.TRANSACTIONDISPOSE);
            }
        }
        #endregion
        /// <summary>
        /// Copies each field of a stored record into a new DifferenceInfo, replacing syncId with
        /// the id being downloaded. The record from the server's configuration is left unmodified.
        /// </summary>
        private static DifferenceInfo CreateDifferenceInfo(DifferenceInfo source, SyncId syncid)
        {
            return
                new DifferenceInfo()
                    {
                        accessmode = source.accessmode,
                        fileid = source.fileid,
                        fullname = source.fullname,
                        syncId = syncid.Id,
                        fileName = source.fileName,
                        filePath = source.filePath,
                        fileSize = source.fileSize,
                        fileAttribute = source.fileAttribute,
                        lastUpdatedTime = source.lastUpdatedTime,
                        fileData = source.fileData,
                    };
        }

        /// <summary>
        /// Accepts a null Regex or an empty pattern. Otherwise the pattern text from Regex.ToString
        /// may be at most LIMIT_FILTER_LENGTH (255) characters, so a 256-character pattern throws
        /// OutOfRangeException with FILTER_PARAMETER_OVERFLOW. Registration and update both call
        /// this check.
        /// </summary>
        private static void CheckFilter(Regex filterRegex)
        {
            // Regexをstring変換
            String regex = String.Empty;
            if (filterRegex != null)
            {
                regex = filterRegex.ToString();
                if (regex == null)
                {
                    regex = String.Empty;
                }
            }

            // 文字列長チェック
            if (regex != String.Empty && regex.Length > LIMIT_FILTER_LENGTH)
            {
                throw new OutOfRangeException(
                        ErrorCodeDetailServerServiceFileSyncService.FILTER_PARAMETER_OVERFLOW,
                        string.Format(CultureInfo.InvariantCulture, "filter is too long. filter='{0}'", regex));
            }
        }

        #endregion
    }
}
