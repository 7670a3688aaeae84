/*
 * Implements a reader-writer lock shared across processes on top of two RwlFile lock files in one
 * directory. A read lock is a shared-read handle on the semaphore file, kept for as long as the
 * lock is held. It is taken while briefly holding a shared handle on the mutex file, so it cannot
 * interleave with a writer that holds the mutex exclusively. A writer must already hold the read
 * lock: it takes the mutex exclusively, then swaps its semaphore handle for an exclusive one,
 * which succeeds only once all other readers have let go. ExitWriteLock returns the instance to
 * the read-locked state, so the caller still ends with ExitUpgradeableReadLock.
 */
using System;
using System.IO;
using System.Threading;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Client {
    /// <summary>
    /// プロセス間で共有可能なReader-Writerロック機構を現すインターフェイスです。
    /// System.Threading.ReaderWriterLockを置き換えます。
    /// </summary>
    /// <remarks>
    /// ReadLock中は，RwlFile.OpenForSharedRead()で確保したreader権を獲得
    /// WriteLock中は，RwlFile.TryOpenForExclusiveWriteで確保したwriter権を獲得
    /// </remarks>
    internal class GlobalInterProcessReaderWriterLock : IInterProcessReaderWriterLock, IDisposable {

        /// <summary>
        /// 廃棄済みフラグです。
        /// true: 廃棄済み,false:未廃棄
        /// </summary>
        private bool alreadyDisposed = false;

        /// <summary>
        /// GlobalInterProcessOccupationLock uses the same two file names, so both classes lock the
        /// same files when given the same directory.
        /// </summary>
        public const string MutexLockFileName = "mutex.lock";

        public const string SemaphoreLockFileName = "semaphore.lock";

        /// <summary>
        /// プロセス間ロック用の排他ファイルです。
        /// </summary>
        private readonly RwlFile mutexFile_;

        /// <summary>
        /// プロセス並列度を制限するファイル。
        /// </summary>
        private readonly RwlFile semaphoreFile_;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="directoryPath">
        /// 共有ロック用のファイルを置くフォルダのフルパスファイル名を表す文字列です。
        /// </param>
        /// <param name="pollingMilliseconds">ポーリング間隔のミリ秒単位の値です。</param>
        /// <exception cref="System.ArgumentException">
        /// directoryPath が長さ0の文字列である場合はスローされる。
        /// </exception>
        public GlobalInterProcessReaderWriterLock(string directoryPath, int pollingMilliseconds) {
            if(string.IsNullOrEmpty(directoryPath)) {
                throw new ArgumentException("invalid directory path is specified.", "directoryPath");
            }

            if(!Directory.Exists(directoryPath)) {
                throw new DirectoryNotFoundException(directoryPath + " is not found.");
            }

            if(pollingMilliseconds < 1) {
                throw new ArgumentException("invalid polling interval is specified.", "pollingMilliseconds");
            }

            //Semaphore(信号，旗)相当のロックファイル
            semaphoreFile_ = new RwlFile(Path.Combine(directoryPath, SemaphoreLockFileName), pollingMilliseconds);

            //書き込みロック獲得時はsemaphoreファイルの開閉をアトミックに処理する必要がある。
            //このため，mutexをつなげて使用する。
            mutexFile_ = new RwlFile(Path.Combine(directoryPath, MutexLockFileName), pollingMilliseconds);
        }

        /// <summary>
        /// 読込専用のロックを解放します。
        /// </summary>
        public void ExitUpgradeableReadLock() {
            ExitReadLock();
        }

        /// <summary>
        /// 書き込みロックを解除します。
        /// </summary>
        public void ExitWriteLock() {
            //semaphoreファイルはreader共有可能な状態に戻す
            semaphoreFile_.Close();
            // The shared handle is reopened while the mutex is still held exclusively, so no other
            // writer can slip in before this instance is a reader again. OpenForSharedRead waits
            // with no time limit.
            semaphoreFile_.OpenForSharedRead();

            mutexFile_.Close();
        }

        /// <summary>
        /// 新たに書き込み可能となるロックの獲得を試みます。
        /// </summary>
        public bool TryEnterUpgradeableReadLock(int millisecondsTimeout, EventHandler<ProgressEventArgs> progressHandler) {
            return TryEnterReadLock(millisecondsTimeout, progressHandler);
        }

        /// <summary>
        /// 新たに書き込み可能となるロックの獲得を試みます。
        /// </summary>
        public bool TryEnterWriteLock(int millisecondsTimeout, EventHandler<ProgressEventArgs> progressHandler) {
            // -1 means wait without limit, as in RwlFile.TryOpen. Each of the two waits below gets
            // the full timeout, so a write lock can take about twice as long.
            if(millisecondsTimeout < -1) {
                throw new ArgumentOutOfRangeException("millisecondsTimeout");
            }

            if(this.alreadyDisposed) {
                throw new ObjectDisposedException(GetType().FullName);
            }

            // The semaphore handle opened by TryEnterUpgradeableReadLock is the sign of a held
            // read lock; without it there is nothing to upgrade.
            if(!semaphoreFile_.IsOpened) {
                throw new NotSupportedException();
            }

            // While this exclusive mutex handle is open, other instances' TryEnterReadLock cannot
            // get its shared mutex handle, so no new reader joins during the upgrade. This open
            // also cannot succeed while another reader is inside that window or another writer
            // holds the mutex.
            if(!mutexFile_.TryOpenForExclusiveWrite(millisecondsTimeout, progressHandler)) {
                return false;
            }

            // This instance's own shared handle must close first, because a FileShare.None open
            // fails against any open handle, including its own. If the exclusive open fails, the
            // read lock is taken back and the mutex released, as ExitWriteLock does.
            semaphoreFile_.Close();
            // This exclusive open keeps polling until every other instance's shared semaphore
            // handle is closed, that is, until all other readers have exited.
            if(!semaphoreFile_.TryOpenForExclusiveWrite(millisecondsTimeout, progressHandler)) {
                semaphoreFile_.OpenForSharedRead();
                mutexFile_.Close();
                return false;
            }

            return true;
        }

        /// <summary>
        /// リソースの開放を行います。
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 共有可能なロックの獲得を試みます。
        /// </summary>
        private bool TryEnterReadLock(int millisecondsTimeout, EventHandler<ProgressEventArgs> progressHandler) {
            if(millisecondsTimeout < -1) {
                throw new ArgumentOutOfRangeException("millisecondsTimeout");
            }

            if(this.alreadyDisposed) {
                throw new ObjectDisposedException(GetType().FullName);
            }

            //sharedReadロックの取得の場合，一部のファイルに対するロックの取得が
            //ライタ用の排他機構と競合するかもしれないため，このタイムスパン中は
            //アトミックにロック獲得要求する。
            using(RwlFile mutexFile = new RwlFile(mutexFile_.FilePath, mutexFile_.PollingMilliseconds)) {
                // The temporary RwlFile's shared mutex handle is released by the using block on
                // every path, early returns included, and mutexFile_ stays unopened for
                // TryEnterWriteLock. This shared open fails while a writer holds the mutex
                // exclusively, so readers wait out any write lock here.
                if(!mutexFile.TryOpenForSharedRead(millisecondsTimeout, progressHandler)) {
                    return false;
                }

                if(!semaphoreFile_.TryOpenForSharedRead(millisecondsTimeout, progressHandler)) {
                    return false;
                }
            }

            // Only the semaphore's shared handle outlives this method; it is the read lock until
            // ExitReadLock closes it.
            return true;
        }

        /// <summary>
        /// 共有可能なロックを解除します。
        /// </summary>
        private void ExitReadLock() {
            // The mutex needs no release here, since the read path never keeps a handle on it.
            semaphoreFile_.Close();
        }

        /// <summary>
        /// リソースの解放処理を行います。
        /// </summary>
        /// <param name="isDisposing">
        /// callerだけがDisposeをコールしたかどうか。
        /// true: callerがDisposeをコールしたとき
        /// false: finalizerがDisposeをコールしたとき
        /// </param>
        /// <remarks>
        /// Dispose In 2-Steps
        /// remarks: https://msdn.microsoft.com/ja-jp/library/b1yfkh5e.aspx
        /// </remarks>
        private void Dispose(bool isDisposing) {
            if(this.alreadyDisposed) {
                return;
            }

            // The flag is set before releasing, so repeated Dispose calls do nothing. Disposing
            // the two RwlFile objects closes any handle they hold, and with it any lock.
            this.alreadyDisposed = true;

            //caller requested Dispose() ?
            if(isDisposing) {
                DisposeFileHandle();
            }
        }

        private void DisposeFileHandle() {
            if(semaphoreFile_ != null) {
                semaphoreFile_.Dispose();
            }

            if(this.mutexFile_ != null) {
                mutexFile_.Dispose();
            }
        }
    }
}
