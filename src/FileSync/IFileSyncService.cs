using System.Collections.Generic;
using System.ServiceModel;
using System.Text.RegularExpressions;
using Welbetor.IA.daltaRix.ChronusENG.Services.FileSync.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Version;
using Welbetor.IA.daltaRix.ChronusENG.Services.WCF.KeepAlive;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.FileSync
{
    /// <summary>
    /// サービスコントラクト
    /// </summary>
    
    [ServiceContract]
    [ServiceKnownType(typeof(RegexOptions))]
	public interface IFileSyncService : ISustainableChannel
    {
        /// <summary>
        /// ファイル同期登録メソッド
        /// (今回は登録完了した時点でバックアップは行う)
        /// </summary>
        /// <param name="pid">プロジェクト名</param>
        /// <param name="folderPath">フォルダのパス</param>
        /// <param name="filterString">フィルタ文字列</param>
        /// <param name="Syncid">ファイル同期登録番号</param>
        [OperationContract]
        ServiceResult RegisterSyncLocation(ProjectId pid, string folderPath, string filterString, out SyncId Syncid);

        /// <summary>
        /// Same as RegisterSyncLocation, but also passes the access library version and the
        /// subsystem type. Like every operation here, it reports its outcome through ServiceResult,
        /// and Syncid is sent back in the reply. The filter is a string at registration, while
        /// UpdateSyncLocation takes a Regex, and RegexOptions is declared as a known type on this
        /// contract.
        /// </summary>
        [OperationContract]
        ServiceResult RegisterSyncLocationWithSubSystemType(ProjectId pid, AccessLibVersion accessLibVersion, string folderPath, string filterString, SubSystemType subSystemType, out SyncId Syncid);

        /// <summary>
        /// ファイル同期の設定更新を行うメソッド
        /// </summary>
        /// <param name="syncId">ファイル同期登録ID</param>
        /// <param name="backupFolderPath">更新対象のバックアップフォルダのパス</param>
        /// <param name="filterRegex">フィルターを表す <see cref="System.Text.RegularExpressions.Regex"/></param>
        /// <param name="pId">ファイル同期を実施したプロジェクトの<see cref="ProjectId"/></param>
        [OperationContract]
        ServiceResult UpdateSyncLocation(SyncId syncId, string backupFolderPath, Regex filterRegex, ProjectId pId);

        /// <summary>
        /// ファイル同期の最終再取りシート取得日時を更新する(VPバックアップ時に使用)
        /// </summary>
        [OperationContract]
        ServiceResult UpdatedLastUploadDateTime(ProjectId pid, SyncId syncid);

        /// <summary>
        /// ファイル同期の最終再取りシート取得日時を更新する(サーバー管理パネル用)
        /// </summary>
        [OperationContract]
        ServiceResult UpdatedLastUploadDateTimeByAdmin(ProjectId pid, SyncId syncid);
        /// <summary>
        /// ファイル登録解除メソッド
        /// <param name="pid">プロジェクトID</param>
        /// <param name="Syncid">ファイル同期登録番号</param>
        /// </summary>
        [OperationContract]
        ServiceResult UnregisterSyncLocation(ProjectId pid, SyncId Syncid);

        /// <summary>
        /// アップロード処理を行います。
        /// </summary>
        /// <param name="pid">プロジェクトID</param>
        /// <param name="syncid">ファイル同期登録番号</param>
        /// <param name="dicDifferenceInfo">同期データ一覧</param>
        [OperationContract]
        ServiceResult Upload(ProjectId pid, SyncId syncid, Dictionary<string, DifferenceInfo> dicDifferenceInfo);

        /// <summary>
        /// ダウンロード処理を行います。
        /// </summary>
        /// <param name="pid">プロジェクトID</param>
        /// <param name="syncid">ファイル同期登録番号</param>
        /// <param name="specifiedRecordInformations">差分情報</param>
        /// <param name="readDwounloadData">同期データ一覧</param>
        [OperationContract]
        ServiceResult Download(ProjectId pid, SyncId syncid, Dictionary<string, DifferenceInfo> specifiedRecordInformations, out Dictionary<string, DifferenceInfo> readDwounloadData);

        /// <summary>
        /// ファイル同期登録情報を取得(サーバー管理用)
        /// <param name="pid">プロジェクトID</param>
        /// <param name="list">ファイル同期情報</param>
        /// </summary>
        [OperationContract]
        ServiceResult GetRegisteredSyncInfoList(ProjectId pid, out IList<SyncInfo> list);

        /// <summary>
        /// ダウンロード、アップロードの際に返すSyncIndex、キャッシュのマージ時に返すキャッシュの情報を取得するメソッド
        /// </summary>
        /// <param name="pid">プロジェクトID</param>
        /// <param name="syncid">ファイル同期ID</param>
        /// <param name="syncAndIndexConfiguration">ファイル同期情報とファイル同期情報</param>
        [OperationContract]
        ServiceResult CollectedDbInformation(ProjectId pid, SyncId syncid, out SyncAndIndexConfiguration syncAndIndexConfiguration);

        /// <summary>
        /// トランザクション開始の処理メソッド
        /// <param name="pid">プロジェクトID</param>
        /// <param name="syncid">ファイル同期ID</param>
        /// </summary>
        [OperationContract]
        ServiceResult TransactionStart(ProjectId pid , SyncId syncid);

        /// <summary>
        /// トランザクション開始の処理メソッド(サーバー設定コマンド用)
        /// <param name="pid">プロジェクトID</param>
        /// <param name="syncid">ファイル同期ID</param>
        /// </summary>
        [OperationContract]
        ServiceResult TransactionStartByAdmin(ProjectId pid, SyncId syncid);

        /// <summary>
        /// トランザクションにてコミットする処理を行うメソッド
        /// <param name="pid">プロジェクトID</param>
        /// <param name="syncid">ファイル同期ID</param>
        /// <param name="endMode"><see cref="Transactionendmode"/></param>
        /// </summary>
        [OperationContract]
        ServiceResult TransactionEnd(ProjectId pid,SyncId syncid ,Transactionendmode endMode);
    }
}
