namespace Welbetor.IA.daltaRix.ChronusENG.Services.FileSync
{
    /// <summary>
    /// ファイル同期転送の進捗を報告するイベントハンドラ
    /// </summary>
    /// <param name="progress">進捗</param>
    /// <param name="isCanceled">キャンセルかどうか</param>
    public delegate void ProgressEventHandler(ServiceProgress progress, out bool isCanceled);
}
