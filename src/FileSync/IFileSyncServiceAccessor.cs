using System.Collections.Generic;
using System.Text.RegularExpressions;
using Welbetor.IA.daltaRix.ChronusENG.Services.FileSync.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.FileSync
{
    /// <summary>
    /// ファイル同期を行うサービスへアクセスするインターフェイスです。
    /// </summary>
    public interface IFileSyncServiceAccessor
    {
        /// <summary>
        /// ファイル同期登録処理を行います。
        /// </summary>
        /// <param name="folderPath">フォルダのパス</param>
        /// <param name="syncid">ファイル同期登録番号(ディレクトリのIDが返されます）</param>
        /// <param name="subSystemType"></param>
        void RegisterSyncLocation(string folderPath, out SyncId syncid, SubSystemType subSystemType = SubSystemType.VP);

        /// <summary>
        /// ファイル同期登録処理を行います。
        /// </summary>
        /// <param name="folderPath">フォルダのパス</param>
        /// <param name="filterRegex">フィルター。<see cref="Regex"/></param>
        /// <param name="syncid">ファイル同期登録番号(ディレクトリのIDが返されます）</param>
        /// <param name="subSystemType"></param>
        void RegisterSyncLocation(string folderPath, Regex filterRegex, out SyncId syncid, SubSystemType subSystemType = SubSystemType.VP);

        /// <summary>
        /// ファイル同期の設定更新を行うメソッド
        /// </summary>
        /// <param name="syncId">ファイル同期登録ID</param>
        /// <param name="backupFolderPath">更新対象のバックアップフォルダのパス</param>
        void UpdateSyncLocation(SyncId syncId, string backupFolderPath);

        /// <summary>
        /// ファイル同期の設定更新を行うメソッド
        /// </summary>
        /// <param name="syncId">ファイル同期登録ID</param>
        /// <param name="backupFolderPath">更新対象のバックアップフォルダのパス</param>
        /// <param name="filterRegex">フィルター。<see cref="Regex"/></param>
        void UpdateSyncLocation(SyncId syncId, string backupFolderPath, Regex filterRegex);

        /// <summary>
        /// ファイル同期の登録を解除するメソッドです。
        /// </summary>
        void UnregisterSyncLocation(SyncId syncid);

        /// <summary>
        /// 登録されているファイル同期情報を取得するメソッドです。
        /// </summary>
        IList<SyncInfo> GetRegisteredSyncInfoList();

        /// <summary>
        /// ファイルのアップロードを行います。
        /// </summary>
        /// <param name="syncid">ファイル同期登録番号</param>
        /// <param name="progress">ファイル転送の進捗確認用delegate</param>
        void Upload(SyncId syncid, ProgressEventHandler progress);

        /// <summary>
        /// 管理者によるファイルのアップロードを行います。
        /// </summary>
        /// <param name="syncid">ファイル同期登録番号</param>
        /// <param name="progress">ファイル転送の進捗確認用delegate</param>
        void UploadByAdmin(SyncId syncid, ProgressEventHandler progress);

        /// <summary>
        /// ファイルのダウンロードを行います。forcedWrite FileSyncの上書きモード（デフォルトON)
        /// </summary>
        /// <param name="syncid">ファイル同期登録番号</param>
        /// <param name="downloadFolderPath">ダウンロード先のフォルダパス</param>
        /// <param name="progress">ファイル転送の進捗確認用delegate</param>
        /// <param name="bForcedWrite">上書きモード（デフォルトON)</param>
        void Download(SyncId syncid, string downloadFolderPath, ProgressEventHandler progress, bool bForcedWrite = true);

        /// <summary>
        /// Mainteinedファイルのみのファイルのダウンロードを行います。
        /// </summary>
        /// <param name="syncId">ファイル同期登録番号</param>
        /// <param name="downloadFolderPath">ダウンロード先のフォルダパス</param>
        /// <param name="progress">ファイル転送の進捗確認用delegate</param>
        /// <param name="mainteinedItems">同期するファイルのListを返す列挙子</param>
        void Download(SyncId syncId, string downloadFolderPath, ProgressEventHandler progress, IEnumerable<string> mainteinedItems);
    }
}
