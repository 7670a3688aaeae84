/*
 * Wraps one lock file whose open FileStream, opened with a chosen FileShare mode, is the lock
 * itself, so the operating system's sharing rules decide who may hold it across processes.
 * TryOpenForSharedRead and TryOpenForExclusiveWrite both go through TryOpen. TryOpen retries a
 * sharing violation at a fixed polling interval until it succeeds, the timeout runs out or the
 * progress handler cancels. Close releases the lock by closing the stream, after which the same
 * instance can open again. Dispose releases it for good, and every later Close or open throws.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Client {
    /// <summary>
    /// プロセス間でFileにより通信を行う際，複数プロセスの同時書き込みを防止するためのクラスです。
    /// </summary>
    /// <remarks>
    /// 機能要件
    /// (1)FileShare.None相当のロックを複数プロセスで確保する。
    /// (2)待機処理中のキャンセルを行う。
    ///
    /// 補足
    /// f_ostreamやFileStreamを使用するケースを想定し、IOExceptionが発生する際の処理のみ実装する。
    /// </remarks>
    internal class RwlFile : IDisposable {

        #region [メンバー定数]

        /// <summary>
        /// 別プロセスで使用しているリソースのコード
        /// </summary>
        private const int ERROR_SHARING_VIOLATION = 32;
        #endregion

        #region [メンバー変数]

        /// <summary>
        /// 廃棄済みフラグです。
        /// true: 廃棄済み,false:未廃棄
        /// </summary>
        private bool alreadyDisposed_ = false;

        /// <summary>
        /// write専用でロックを確保する対象のファイルパスです。
        /// </summary>
        private readonly string filePath_;

        /// <summary>
        /// 排他用のロックファイルのストリームです。
        /// </summary>
        private FileStream stream_;

        /// <summary>
        /// ロックの競合に若干の時間差がある場合は，空振りしてしまうため，
        /// 一定間隔をあけて排他獲得の成否判定を行います。
        /// その際のポーリング間隔を指定します。
        /// </summary>
        private readonly int pollingMilliseconds_;

        #endregion

        #region [コンストラクタ]

        /// <summary>
        /// ロックファイルのパスとポーリング間隔を指定してコンストラクトするコンストラクタです。
        /// </summary>
        /// <param name="filePath">ロックファイルのファイルパスです。</param>
        /// <param name="pollingMilliseconds">ポーリング間隔のミリ秒単位の値です。</param>
        public RwlFile(string filePath, int pollingMilliseconds) {
            if(string.IsNullOrEmpty(filePath)) {
                throw new ArgumentException("invalid path is specified.", "filePath");
            }
            this.filePath_ = filePath;
            this.stream_ = null;
            this.pollingMilliseconds_ = pollingMilliseconds;
        }
        #endregion

        #region [プロパティ]

        /// <summary>
        /// ロックしているファイルのファイルパスの読み取りを行います。
        /// </summary>
        public string FilePath {
            get {
                return filePath_;
            }
        }

        /// <summary>
        /// ポーリング間隔のミリ秒単位の値を読み取るプロパティです。
        /// </summary>
        public int PollingMilliseconds {
            get {
                return pollingMilliseconds_;
            }
        }

        /// <summary>
        /// ファイルを使用可能となっているか否かの値の読み取りを行います。
        /// 使用可能であれば true 、使用できなければ false を返します。
        /// </summary>
        public bool IsOpened {
            get {
                // A closed FileStream reports both CanRead and CanWrite as false, so after Close
                // this returns false even though stream_ is not cleared, which lets TryOpen open
                // again.
                return stream_ == null ? false : (true == stream_.CanRead || true == stream_.CanWrite) ? true : false;
            }
        }
        #endregion

        #region [publicメソッド]

        /// <summary>
        /// 確保しているロックを開放します。
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 確保しているロックを開放します。
        /// </summary>
        public void Close() {
            if(this.alreadyDisposed_) {
                throw new ObjectDisposedException(null);
            }

            if(stream_ != null) {
                // The field keeps the closed stream; IsOpened is what tells later calls it no
                // longer counts as held.
                stream_.Close();
            }
        }

        /// <summary>
        /// 排他可能なshared-read専用のファイルを開きます。
        /// </summary>
        public void OpenForSharedRead() {
            // Passing -1 waits without limit and with no handler, so this comes back only once the
            // shared handle is open, or through an exception for a non-sharing error.
            TryOpenForSharedRead(-1, null);
        }

        /// <summary>
        /// 排他可能なshared-read専用のファイルを開きます。
        /// </summary>
        /// <param name="millisecondsTimeout">ファイルを開く際のタイムアウト時間です。</param>
        /// <param name="progressHandler">同期処理中にUIスレッドに処理をリクエストするために使用するデリゲートです。</param>
        /// <returns>read-only attributeが付与されたファイルを開けた場合はtrue、そうでなければfalse</returns>
        /// <remarks>
        /// shared-read可能な場合に利用可能
        /// </remarks>
        public bool TryOpenForSharedRead(int millisecondsTimeout, EventHandler<ProgressEventArgs> progressHandler) {
            const FileMode EXCLUDE_MODE = FileMode.OpenOrCreate;
            const FileAccess EXCLUDE_ACCESS = FileAccess.Read;
            // Read access with FileShare.Read lets any number of such handles coexist. The open
            // fails while another handle has write access or shares nothing, as an exclusive
            // holder does.
            const FileShare EXCLUDE_SHARE = FileShare.Read;

            return TryOpen(EXCLUDE_MODE, EXCLUDE_ACCESS, EXCLUDE_SHARE, millisecondsTimeout, progressHandler);
        }

        /// <summary>
        /// 排他可能なファイルを開きます。
        /// </summary>
        /// <param name="millisecondsTimeout">ファイルを開く際のタイムアウト時間です。</param>
        /// <param name="progressHandler">同期処理中にUIスレッドに処理をリクエストするために使用するデリゲートです。</param>
        /// <returns>排他制御可能なファイルを開けた場合はtrue、そうでなければfalse</returns>
        /// <remarks>
        /// 排他モードでファイルを開くことが可能な場合に利用可能
        /// </remarks>
        public bool TryOpenForExclusiveWrite(int millisecondsTimeout, EventHandler<ProgressEventArgs> progressHandler) {
            const FileMode EXCLUDE_MODE = FileMode.OpenOrCreate;
            const FileAccess EXCLUDE_ACCESS = FileAccess.ReadWrite;
            // FileShare.None with read-write access fails while any other handle on the file is
            // open, shared or exclusive, and once open it blocks every other open.
            const FileShare EXCLUDE_SHARE = FileShare.None;

            return TryOpen(EXCLUDE_MODE, EXCLUDE_ACCESS, EXCLUDE_SHARE, millisecondsTimeout, progressHandler);
        }
        #endregion

        #region [privateメソッド]

        /// <summary>
        /// File操作に発生したExceptionから、HRESULT値の下位16ビットを取得します。
        /// </summary>
        /// <param name="exp">File操作に発生したException</param>
        /// <returns> HRESULT値の下位16ビット</returns>
        private int GetErrorCode(IOException exp) {
            // The low 16 bits of the HRESULT carry the Win32 error code, which is compared with
            // ERROR_SHARING_VIOLATION.
            return Marshal.GetHRForException(exp) & 0xFFFF;
        }

        /// <summary>
        /// リソースを解放する処理です。
        /// ファイルを開いているストリームも解放対象です。
        /// </summary>
        /// <remarks>
        /// Dispose In 2-Steps
        /// remarks: https://msdn.microsoft.com/ja-jp/library/b1yfkh5e.aspx
        /// </remarks>
        /// <param name="isDisposing">
        /// callerだけがDisposeをコールしたかどうか。
        /// true: callerがDisposeをコールしたとき
        /// false: finalizerがDisposeをコールしたとき
        /// </param>
        private void Dispose(bool isDisposing) {
            if(this.alreadyDisposed_) {
                return;
            }

            this.alreadyDisposed_ = true;

            // Only an explicit Dispose touches the stream; clearing stream_ makes IsOpened false.
            if(isDisposing && stream_ != null) {
                stream_.Dispose();
                stream_ = null;
            }
        }

        /// <summary>
        /// 可能であればファイルを開きます。
        /// </summary>
        /// <returns>ファイルを開けた場合はtrue、そうでなければfalse</returns>
        private bool TryOpen(FileMode mode, FileAccess access, FileShare share, int millisecondsTimeout, EventHandler<ProgressEventArgs> progressHandler) {
            if(this.alreadyDisposed_) {
                throw new ObjectDisposedException(null);
            }

            // already locked
            if(this.IsOpened) {
                // Each instance holds at most one stream, so opening again while open is treated
                // as recursion instead of replacing the first handle.
                throw new LockRecursionException();
            }

            int count = 0;
            // Worked example: a timeout of 1000 and polling of 300 give counts 3. The test below
            // lets count 0 to 3 through, so there are four attempts, each failed one followed by a
            // 300 ms sleep, about 1200 ms in all before false. A timeout of 0 gives exactly one
            // attempt, and -1 skips the limit so the loop runs until it opens.
            int counts = millisecondsTimeout / pollingMilliseconds_;
            while (true) {
                if(-1 != millisecondsTimeout && count > counts) {
                    return false;
                }
                count++;

                // notice polling
                if (progressHandler != null) {
                    ProgressEventArgs progArgs = new ProgressEventArgs(-1, -1, true);
                    // The handler runs before every attempt, including the first. It can stop the
                    // wait by setting IsCanceled, which surfaces as OperationCanceledException
                    // rather than false.
                    progressHandler(this, progArgs);

                    // abort
                    if(progArgs.IsCanceled) {
                        throw new OperationCanceledException();
                    }
                }

                try {
                    // On success stream_ holds the lock until Close or Dispose.
                    stream_ = new FileStream(this.filePath_, mode, access, share);
                } catch(IOException exp) {
                    // Only a sharing violation, where another handle's mode conflicts, is retried;
                    // any other IOException propagates at once.
                    if(GetErrorCode(exp) != ERROR_SHARING_VIOLATION) {
                        throw;
                    }
                    Thread.Sleep(this.pollingMilliseconds_);
                    continue;
                }
                break;
            }

            return true;
        }
        #endregion
    }
}
