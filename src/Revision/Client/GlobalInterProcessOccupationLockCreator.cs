/*
 * Builds occupation-style inter-process locks for a working copy, all rooted in the folder
 * ".svn/_lock4wcdb_" under that copy. The timeout and polling interval come from the constructor,
 * from the defaults, or from Occupation.conf in the same folder through TryGetParameters.
 * Initialize creates the folder and two empty marker files, semaphore.lock and mutex.lock. Create
 * then hands the folder and timings to GlobalInterProcessOccupationLock. Create(string) ignores
 * this instance's settings: it reads the config for the given path, builds a fresh creator,
 * initializes it and creates the lock from that.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Client
{
    internal class GlobalInterProcessOccupationLockCreator : IInterProcessReaderWriterLockCreator
    {
        readonly ILogger logger_;
        readonly string directoryPath;
        readonly string[] lockFilePaths;
        readonly TimeSpan timeout;
        readonly TimeSpan pollingInterval;

        /// <summary>
        /// The default wait comes from the commit settings, so lock waits and commit waits share
        /// one value unless Occupation.conf overrides it.
        /// </summary>
        public static readonly TimeSpan DefaultTimeout = CommitArgs.DefaultTimeout;
        public static readonly TimeSpan DefaultPollingInterval = TimeSpan.FromSeconds(1.0);
        public const string ConfigurationFileName = "Occupation.conf";

        public GlobalInterProcessOccupationLockCreator(string workingCopyPath, TimeSpan timeout, TimeSpan pollingInterval)
        {
            ArgumentChecker.CheckNullOrEmpty(workingCopyPath, nameof(workingCopyPath));
            // Only TimeSpan.Zero is compared here, so a negative duration still gives true to
            // these checks.
            ArgumentChecker.CheckValue(timeout != TimeSpan.Zero, nameof(timeout));
            ArgumentChecker.CheckValue(pollingInterval != TimeSpan.Zero, nameof(pollingInterval));

            this.logger_ = LoggerManager.Instance.GetLoggerByObject(this);
            // The folder is not created here; Initialize does that, so constructing a creator
            // leaves the disk untouched.
            this.directoryPath = Path.Combine(workingCopyPath, ".svn", "_lock4wcdb_");
            this.lockFilePaths = new string[]
            {
                Path.Combine(this.directoryPath, "semaphore.lock"),
                Path.Combine(this.directoryPath, "mutex.lock"),
            };
            this.timeout = timeout;
            this.pollingInterval = pollingInterval;

            this.logger_.Info("LOCK dir path={0} timeout={1} pollingInterval={2}", this.directoryPath, timeout, pollingInterval);
        }

        public GlobalInterProcessOccupationLockCreator(string workingCopyPath)
            : this(workingCopyPath, DefaultTimeout, DefaultPollingInterval)
        {
        }

        /// <summary>
        /// Parse a text file in path "{workingCopyPath}\.svn\_lock4wcdb_\Occupation.conf".
        /// Lines starting with "//" are ignored.
        /// Format example is:
        /// Timeout=00:05:10
        /// PollingInterval=00:00:01
        /// </summary>
        /// <returns>If the all parameter is not retreived, then false</returns>
        public static bool TryGetParameters(string workingCopyPath, out TimeSpan timeout, out TimeSpan pollingInterval)
        {
            ArgumentChecker.CheckNullOrEmpty(workingCopyPath, nameof(workingCopyPath));
            // Both outputs start at TimeSpan.Zero, which also serves as the "not found" marker
            // tested after the loop.
            timeout = TimeSpan.Zero;
            pollingInterval = TimeSpan.Zero;
            try
            {
                var confFilePath = Path.Combine(workingCopyPath, ".svn", "_lock4wcdb_", ConfigurationFileName);
                if (!File.Exists(confFilePath))
                {
                    return false;
                }

                // Lines are kept untrimmed, so a key with surrounding spaces such as " Timeout"
                // matches no case below.
                var lines = File.ReadAllLines(confFilePath, Encoding.UTF8)
                    .Where(l => !l.StartsWith("//"));
                foreach (var line in lines)
                {
                    // With RemoveEmptyEntries, "Timeout=" yields one part and "a=b=c" yields
                    // three; both are skipped, as is any line without '='.
                    var parameter = line.Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
                    if (2 != parameter.Length)
                    {
                        continue;
                    }

                    var key = parameter[0];
                    switch (key)
                    {
                        case "Timeout":
                            TimeSpan l;
                            if (!TimeSpan.TryParse(parameter[1], out l))
                            {
                                // This continue moves on to the next line of the file and leaves
                                // timeout at whatever an earlier line set.
                                continue;
                            }

                            // Only positive values are taken: "Timeout=00:00:00" parses but leaves
                            // timeout unchanged. A later valid line overrides an earlier one.
                            if (0 < (int)l.TotalMilliseconds)
                            {
                                timeout = l;
                            }
                            break;
                        case "PollingInterval":
                            TimeSpan i;
                            if (!TimeSpan.TryParse(parameter[1], out i))
                            {
                                continue;
                            }

                            if (0 < (int)i.TotalMilliseconds)
                            {
                                pollingInterval = i;
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any read or parse failure is logged and reported as false, so Create(string)
                // falls back to the defaults.
                LoggerManager.Instance.GetLogger(nameof(GlobalInterProcessOccupationLockCreator)).Warn("Failed to retrive config", ex);
                return false;
            }

            // Both values must be found: "Timeout=00:05:10" plus "PollingInterval=00:00:01" gives
            // true with 310 s and 1 s. If the polling line is missing, the method returns false
            // and the valid timeout is discarded too.
            if (TimeSpan.Zero == timeout)
            {
                return false;
            }
            if (TimeSpan.Zero == pollingInterval)
            {
                return false;
            }

            return true;
        }

        #region IInterProcessReaderWriterLockCreator members

        /// <summary>
        /// The directory and lock files are not made here; call Initialize first, or use
        /// Create(string), which does.
        /// </summary>
        public IInterProcessReaderWriterLock Create()
        {
            return new GlobalInterProcessOccupationLock(this.directoryPath, this.timeout, this.pollingInterval);
        }

        public IInterProcessReaderWriterLock Create(string workingCopyPath)
        {
            TimeSpan timeout;
            TimeSpan pollingInterval;
            // The two timings are all-or-nothing: either both come from the file or both come from
            // the defaults.
            GlobalInterProcessOccupationLockCreator crtr = (TryGetParameters(workingCopyPath, out timeout, out pollingInterval)) ?
                new GlobalInterProcessOccupationLockCreator(workingCopyPath, timeout, pollingInterval) :
                new GlobalInterProcessOccupationLockCreator(workingCopyPath);
            crtr.Initialize();
            return crtr.Create();
        }

        public void Initialize()
        {
            // Errors from creating the directory are not caught and reach the caller, unlike the
            // per-file errors below.
            if (!Directory.Exists(this.directoryPath))
            {
                Directory.CreateDirectory(this.directoryPath);
            }
            foreach (var path in this.lockFilePaths)
            {
                if (!File.Exists(path))
                {
                    try
                    {
                        // Opening with OpenOrCreate and disposing at once only makes an empty
                        // file. FileShare.ReadWrite lets other processes keep reading and writing
                        // it during this brief open.
                        using (new FileStream(path, FileMode.OpenOrCreate, FileAccess.Read, FileShare.ReadWrite))
                        {
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure on one file is only logged, so the loop still tries the next
                        // file.
                        this.logger_.Warn("File creation", ex);
                    }
                }
            }
        }

        #endregion
    }
}
