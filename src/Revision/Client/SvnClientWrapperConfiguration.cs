using SharpSvn;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Client
{
    /// <summary>
    /// SvnClientWrapper 設定情報
    /// SvnClientWrapper configuration information
    /// </summary>
    internal class SvnClientWrapperConfiguration
    {
        /// <summary>
        /// リトライタイムアウト msec デフォルト
        /// Retry timeout msec Default
        /// </summary>
        public const int DefaultRetryTimeoutMsec = 900000;

        /// <summary>
        /// リトライインターバル msec デフォルト
        /// Retry interval msec Default
        /// </summary>
        public const int DefaultRetryIntervalMsec = 10000;

        /// <summary>
        /// Read ロックタイムアウト msec デフォルト
        /// Read lock timeout msec Default
        /// </summary>
        public const int DefaultReadLockTimeoutMsec = 60000;

        /// <summary>
        /// Write ロックタイムアウト msec デフォルト
        /// Write lock timeout msec Default
        /// </summary>
        public const int DefaultWriteLockTimeoutMsec = 0;

        /// <summary>
        /// Write ロックタイムアウト msec デフォルト (DB破損リカバリ用)
        /// Write lock timeout msec default (for DB corrupt recovery)
        /// </summary>
        public const int DefaultWriteLockTimeoutMsecToRecoverDBCorrupt = 5000;

        /// <summary>
        /// リトライタイムアウト msec
        /// Re-try timeout msec
        /// </summary>
        /// <value>The re try timeout MSEC.</value>
        public int RetryTimeoutMsec { get; private set; }

        /// <summary>
        /// リトライインターバル msec
        /// Re-try interval msec
        /// </summary>
        /// <value>The size of the re try interval MSEC.</value>
        public int RetryIntervalMsec { get; private set; }

        /// <summary>
        /// Write ロックタイムアウト msec
        /// Write lock timeout msec
        /// </summary>
        /// <value>The write lock timeout MSEC.</value>
        public int WriteLockTimeoutMsec { get; private set; }

        /// <summary>
        /// Write ロックタイムアウト（DB破損リカバリー用） msec
        /// Write lock timeout (for DB corrupt recovery) msec
        /// </summary>
        /// <value>The write lock timeout msec to recover database corrupt.</value>
        public int WriteLockTimeoutMsecToRecoverDBCorrupt { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SvnClientWrapperConfiguration" /> class.
        /// </summary>
        /// <param name="retryTimeoutMsec">The retry timeout msec.</param>
        /// <param name="retryIntervalMsec">The retry interval msec.</param>
        /// <param name="writeLockTimeoutMsec">The write lock timeout msec.</param>
        /// <param name="writeLockTimeoutMsecToRecoverDBCorrupt">The write lock timeout msec to recover database corrupt.</param>
        internal SvnClientWrapperConfiguration(int retryTimeoutMsec, int retryIntervalMsec, 
                                               int writeLockTimeoutMsec, int writeLockTimeoutMsecToRecoverDBCorrupt)
        {
            // The values are stored without any range check, so zero or negative timeouts are kept
            // exactly as passed.
            RetryTimeoutMsec     = retryTimeoutMsec;
            RetryIntervalMsec    = retryIntervalMsec;
            WriteLockTimeoutMsec = writeLockTimeoutMsec;

            WriteLockTimeoutMsecToRecoverDBCorrupt = writeLockTimeoutMsecToRecoverDBCorrupt;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SvnClientWrapperConfiguration" /> class.
        /// </summary>
        internal SvnClientWrapperConfiguration()
        {
            // With the defaults, retries run for up to 900000 ms (15 minutes), spaced 10000 ms
            // apart, which allows about 90 attempts.
            RetryTimeoutMsec     = DefaultRetryTimeoutMsec;
            RetryIntervalMsec    = DefaultRetryIntervalMsec;
            // The default write lock timeout is 0 ms, while recovering from a corrupt DB gets 5000
            // ms. A timeout of 0 gives a lock request no wait time.
            WriteLockTimeoutMsec = DefaultWriteLockTimeoutMsec;

            // The read lock default is defined above but has no matching property, so this
            // constructor never applies DefaultReadLockTimeoutMsec.
            WriteLockTimeoutMsecToRecoverDBCorrupt = DefaultWriteLockTimeoutMsecToRecoverDBCorrupt;
        }
    } 
}
