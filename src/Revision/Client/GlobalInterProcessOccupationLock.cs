/*
 * Holds both lock files of a directory exclusively at once, so while it is held no other handle,
 * reader or writer, can open either file. TryEnterUpgradeableReadLock does all the acquiring,
 * mutex file first and semaphore file second. TryEnterWriteLock only checks that both are still
 * held, so the two calls must come in that order. ExitUpgradeableReadLock and Dispose release the
 * lock by closing both files. The file names match the constants of
 * GlobalInterProcessReaderWriterLock, so instances of both classes given one directory contend for
 * the same two files.
 */
using System;
using System.IO;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Client {
    /// <summary>
    /// 複数ロック機構を実現するためのクラスです。
    /// </summary>
    internal class GlobalInterProcessOccupationLock : IInterProcessReaderWriterLock, IDisposable  {
        /// <summary>ロガーインスタンスです。</summary>
        private readonly ILogger logger_;

        /// <summary>タイムアウト時間です。</summary>
        private readonly TimeSpan timeout_;

        /// <summary>
        /// ユーザー単位で権利を確保するためのロックファイルです。
        /// </summary>
        private readonly RwlFile mutexFile_;

        /// <summary>
        /// グローバルで権利を確保するためのロックファイルです。
        /// (semaphore=信号,旗 の意)
        /// </summary>
        private readonly RwlFile semaphoreFile_;

        /// <summary>このオブジェクトが廃棄済みであるか否かを示すフラグです。</summary>
        private bool disposedValue = false;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="directoryPath">ファイルを置くディレクトリパスです。</param>
        /// <param name="timeout">最大ロック時間です。</param>
        /// <param name="pollingInterval">ロック獲得を試みる間隔です。</param>

        public GlobalInterProcessOccupationLock(string directoryPath, TimeSpan timeout, TimeSpan pollingInterval) {
            ArgumentChecker.CheckNullOrEmpty(directoryPath, "directoryPath");

            if (!Directory.Exists(directoryPath)) {
                throw new DirectoryNotFoundException(directoryPath + " is not found.");
            }

            // The int cast truncates before the test, so a sub-millisecond value such as 0.5 ms
            // becomes 0 and is rejected, as is any negative value. The polling interval on the
            // next line follows the same rule, which keeps the divisor in RwlFile's retry count
            // non-zero.
            ArgumentChecker.CheckValue(timeout != TimeSpan.Zero && (int)timeout.TotalMilliseconds > 0, "timeout");
            ArgumentChecker.CheckValue(pollingInterval != TimeSpan.Zero && (int)pollingInterval.TotalMilliseconds > 0, "pollingInterval");

            logger_ = LoggerManager.Instance.GetLoggerByObject(this);
            timeout_ = timeout;
            semaphoreFile_ = new RwlFile(Path.Combine(directoryPath, "semaphore.lock"), (int)pollingInterval.TotalMilliseconds);
            mutexFile_ = new RwlFile(Path.Combine(directoryPath, "mutex.lock"), (int)pollingInterval.TotalMilliseconds);
        }

        /// <summary>
        /// 読込専用のロックを解放します。
        /// </summary>

        public void ExitUpgradeableReadLock() {
            semaphoreFile_.Close();
            mutexFile_.Close();
        }

        /// <summary>
        /// 書き込みロックを解除します。
        /// </summary>

        public void ExitWriteLock() {
        }

        /// <summary>
        /// 新たに書き込み可能となるロックの獲得を試みます。
        /// </summary>

        public bool TryEnterUpgradeableReadLock(int millisecondsTimeout, EventHandler<ProgressEventArgs> progressHandler) {
            if(disposedValue) {
                throw new ObjectDisposedException(GetType().FullName);
            }

            logger_.Debug("locking for writing (timeout={0})", timeout_);

            DateTime start = DateTime.Now;

            // Each of the two opens may wait roughly the constructor's timeout, so a full
            // acquisition can take about twice that. If the semaphore wait fails, the mutex is
            // closed again so no half-held state is left behind.
            if(!mutexFile_.TryOpenForExclusiveWrite((int)timeout_.TotalMilliseconds, progressHandler)) {
                return false;
            }

            if(!semaphoreFile_.TryOpenForExclusiveWrite((int)timeout_.TotalMilliseconds, progressHandler)) {
                mutexFile_.Close();
                return false;
            }

            logger_.Debug("locked for writing ({0})", DateTime.Now - start);

            return true;
        }

        /// <summary>
        /// 新たに書き込み可能となるロックの獲得を試みます。
        /// </summary>
        /// <remarks>
        /// Read専用ロックの状態から遷移するので，判定のみ行う．
        /// </remarks>

        public bool TryEnterWriteLock(int millisecondsTimeout, EventHandler<ProgressEventArgs> progressHandler) {
            if(disposedValue) {
                throw new ObjectDisposedException(GetType().FullName);
            }

            // Both files count as held only between a successful TryEnterUpgradeableReadLock and
            // the next release; outside that window this throws rather than acquiring anything.
            if(!semaphoreFile_.IsOpened || !mutexFile_.IsOpened) {
                throw new NotSupportedException();
            }

            return true;
        }

        /// <summary>
        /// リソースを解放するメソッドです。
        /// </summary>
        /// <param name="disposing">リソース解放モード指定フラグです。</param>
        protected virtual void Dispose(bool disposing) {
            if(!this.disposedValue) {
                // The files are closed only on an explicit Dispose. The flag is set either way, so
                // later lock attempts throw ObjectDisposedException.
                if(disposing) {
                    semaphoreFile_.Close();
                    mutexFile_.Close();
                }

                this.disposedValue = true;
            }
        }

        /// <summary>
        /// リソースを解放するためのメソッドです。
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
