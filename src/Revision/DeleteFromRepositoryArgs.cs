using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    /// <summary>
    /// リポジトリファイル削除時のオプションクラスです。
    /// </summary>
    public class DeleteFromRepositoryArgs
    {
        /// <summary>
        /// コミットメッセージを取得または設定します。
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// ロックオプションを取得または設定します。
        /// </summary>
        public bool AutoLock { get; set; }

        /// <summary>
        /// タイムアウトを取得または設定します。
        /// </summary>
        public TimeSpan Timeout { get; set; }

        /// <summary>
        /// デフォルトタイムアウト1時間
        /// </summary>
        public static readonly TimeSpan DefaultTimeout = TimeSpan.FromHours(1);

        /// <summary>
        /// データを初期化する。
        /// </summary>
        public DeleteFromRepositoryArgs() : this(null)
        {
        }

        /// <summary>
        /// データを初期化する。
        /// </summary>
        /// <param name="s">コミットメッセージ</param>
        public DeleteFromRepositoryArgs(string s) : this(s, false)
        {
        }

        /// <summary>
        /// データを初期化する。
        /// </summary>
        /// <param name="s">コミットメッセージ</param>
        /// <param name="autoLock">ロックオプション</param>
        public DeleteFromRepositoryArgs(string s, bool autoLock) : this(s, autoLock, DefaultTimeout)
        {
        }

        /// <summary>
        /// データを初期化する。
        /// </summary>
        /// <param name="s">コミットメッセージ</param>
        /// <param name="autoLock">ロックオプション</param>
        /// <param name="timeout">タイムアウト</param>
        public DeleteFromRepositoryArgs(string s, bool autoLock, TimeSpan timeout)
        {
            // Accepts -1 through int.MaxValue milliseconds, the range of an int millisecond
            // timeout where -1 conventionally means infinite. The upper bound is about 24.8 days
            // (2147483647 ms), and the one-hour default (3600000 ms) passes. Anything else throws
            // before any property is set.
            if (timeout.TotalMilliseconds < -1 || int.MaxValue < timeout.TotalMilliseconds)
                throw new ArgumentOutOfRangeException("timeout");
            // A null message is stored as-is; the parameterless constructor passes null.
            Message = s;
            AutoLock = autoLock;
            Timeout = timeout;
        }
    }
}
