using System;
using Welbetor.IA.daltaRix.ChronusENG.Services.FileSync.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.FileSync
{
    /// <summary>
    /// Data for one sync registration. SyncId is a raw long here, and LastUploadDateTime may be
    /// null.
    /// </summary>
    public interface ISyncInfo
    {
        /// <summary>
        /// ファイル同期登録番号
        /// </summary>
        long SyncId { get; set; }

        /// <summary>
        /// Projectの物理パス
        /// </summary>
        string Path { get; set; }

        /// <summary>
        /// 最終再取込日時
        /// </summary>
        DateTime? LastUploadDateTime { get; set; }

        /// <summary>
        /// フィルタ文字列
        /// </summary>
        string FilterString { get; set; }

        /// <summary>
        /// VP or RS
        /// </summary>
        SubSystemType SubSystemType { get; set; }
    }
}
