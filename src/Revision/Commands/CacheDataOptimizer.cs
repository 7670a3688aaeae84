/*
 * Measures and shrinks a working copy's pristine cache. Both public operations first validate the
 * folder with CheckWorkingCopy, and GetCacheFolderSize then reads sizes from wc.db.
 * OptimizeCacheFolder takes the inter-process lock in two steps, reads the node count and the
 * unreferenced pristine size, and runs Subversion cleanup. During cleanup, SharpSvn's Cancel
 * callbacks become progress events, and afterwards the freed size is logged. Progress stays at or
 * below 90% of the total during cleanup and jumps to 100% once it finishes.
 */
using System;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using SharpSvn;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Client;
using Welbetor.IA.daltaRix.ChronusENG.Services.Persistence.Revision;
using System.Globalization;
using System.IO;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Commands
{
    public class CacheDataOptimizer : ICacheDataOptimizer
    {
        readonly ILogger logger;
        readonly IRawSvnClient rawSvnClient;
        readonly ISqliteSvnWcDbFiller sqliteSvnWcDbFiller;
        readonly IInterProcessReaderWriterLockCreator interProcessReaderWriterLockCreator;
        #region Initialize

        internal CacheDataOptimizer(
            IRawSvnClient rawSvnClient,
            ISqliteSvnWcDbFiller sqliteSvnWcDbFiller,
            IInterProcessReaderWriterLockCreator interProcessReaderWriterLockCreator)
        {
            ArgumentChecker.CheckNull(rawSvnClient, nameof(rawSvnClient));
            ArgumentChecker.CheckNull(sqliteSvnWcDbFiller, nameof(sqliteSvnWcDbFiller));
            ArgumentChecker.CheckNull(interProcessReaderWriterLockCreator, nameof(interProcessReaderWriterLockCreator));

            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
            this.rawSvnClient = rawSvnClient;
            this.sqliteSvnWcDbFiller = sqliteSvnWcDbFiller;
            this.interProcessReaderWriterLockCreator = interProcessReaderWriterLockCreator;
        }

        #endregion

        #region ICacheDataOptimizer members

        public CacheFolderSize GetCacheFolderSize(WorkingCopyFolderPath workingCopyFolderPath)
        {
            ArgumentChecker.CheckNull(workingCopyFolderPath, nameof(workingCopyFolderPath));

            this.logger.Debug("{0} args={1}", nameof(this.GetCacheFolderSize), workingCopyFolderPath);

            CheckWorkingCopy(workingCopyFolderPath);

            return this.sqliteSvnWcDbFiller.GetPristineFolderSize(workingCopyFolderPath.SdbFilePath);
        }

        public void OptimizeCacheFolder(WorkingCopyFolderPath workingCopyFolderPath, TimeSpan timeout, EventHandler<OptimizeCacheDataProgressEventArgs> progress)
        {
            ArgumentChecker.CheckNull(workingCopyFolderPath, nameof(workingCopyFolderPath));
            CheckWorkingCopy(workingCopyFolderPath);

            // The lock is built for this path alone and is disposed when the block ends, including
            // when one of the timeout exceptions below is thrown.
            using (IInterProcessReaderWriterLock rwLock = this.interProcessReaderWriterLockCreator.Create(workingCopyFolderPath.ToString()))
            {
                // The upgradeable read lock must come before the write lock. Each wait gets the
                // full timeout, truncated to whole milliseconds, so the total wait can reach about
                // twice that.
                if (!rwLock.TryEnterUpgradeableReadLock((int)timeout.TotalMilliseconds, (sender, e) => progress?.Invoke(sender, new OptimizeCacheDataProgressEventArgs(e))))
                {
                    var ex = new TimeoutException(ErrorCodeDetailServerServiceRevisionService.WorkingCopyAccessTimeout, "another process has already gotten writer lock.");
                    this.logger.Info(ex.Message);
                    throw ex;
                }

                if (!rwLock.TryEnterWriteLock((int)timeout.TotalMilliseconds, (sender, e) => progress?.Invoke(sender, new OptimizeCacheDataProgressEventArgs(e))))
                {
                    var ex = new TimeoutException(ErrorCodeDetailServerServiceRevisionService.WorkingCopyAccessTimeout, "another process has already gotten lock.");
                    this.logger.Info(ex.Message);
                    throw ex;
                }

                long nodeCount = 0;
                int cancelNotifiedCount = 0;
                // Declared outside the try so the second measurement below can subtract from the
                // size read before cleanup.
                CacheFolderSize before = null;
                try
                {
                    nodeCount = this.sqliteSvnWcDbFiller.GetNodeCounts(workingCopyFolderPath.SdbFilePath);
                    before = this.sqliteSvnWcDbFiller.GetPristineFolderSize(workingCopyFolderPath.SdbFilePath);
                    this.logger.Info("{0} for {1} nodes, unreferenced size = ({2})", nameof(CacheDataOptimizer.OptimizeCacheFolder), nodeCount, before);

                    // The node count is the progress total, with a floor of 100: a copy with 30
                    // nodes reports against 100, one with 4000 nodes against 4000.
                    nodeCount = (nodeCount < 100) ? 100 : nodeCount;

                    var args = new SvnCleanUpArgs();
                    // The Cancel event is used only as a heartbeat: each raise advances the
                    // counter by one, and Cancel is never set, so cleanup runs to its end.
                    args.Cancel += (sender, e) =>
                    {
                        NotifyProgress(progress, "", ++cancelNotifiedCount, nodeCount);
                    };
                    // The first event reports progress 0 and the erasable size read before
                    // cleanup.
                    NotifyProgress(progress, string.Format(CultureInfo.CurrentCulture, "Optimizing cache data, Erasable cache size is {0} bytes", before.TotalUnreferencedSize), cancelNotifiedCount, nodeCount);
                    this.rawSvnClient.CleanUp(workingCopyFolderPath.ToString(), args);
                }
                catch (Exception ex)
                {
                    this.logger.Debug("CleanUp error", ex);
                    // The handler may translate the exception; if it returns, the original
                    // exception is rethrown unchanged.
                    CacheDataOptimizer.HandleExceptionIfNotChronusException(ex);
                    throw;
                }
                // A failure of this post-cleanup measurement is only logged, so a finished cleanup
                // still returns normally and sends the final event.
                try
                {
                    var cooked = this.sqliteSvnWcDbFiller.GetPristineFolderSize(workingCopyFolderPath.SdbFilePath);
                    // Freed bytes are the unreferenced size before minus after, e.g. 5,000,000 -
                    // 1,200,000 = 3,800,000.
                    this.logger.Info("{0} reduced pristine {1} byte(s).", nameof(this.OptimizeCacheFolder), before.TotalUnreferencedSize - cooked.TotalUnreferencedSize);
                }
                catch (Exception ex)
                {
                    this.logger.Warn("GetPristineFolderSize error", ex);
                }
                progress?.Invoke(this, new OptimizeCacheDataProgressEventArgs("Cache data are optimized.", nodeCount, nodeCount, false));
            }
        }

        #endregion

        /// <summary>
        /// The order of the checks fixes which error code the caller gets: bad characters first,
        /// then a missing folder, then a folder without ".svn".
        /// </summary>
        static void CheckWorkingCopy(WorkingCopyFolderPath workingCopyFolderPath)
        {
            if (workingCopyFolderPath.ContainsInvalidPathChars)
            {
                throw new ServiceException(ErrorCodeDetailServerServiceRevisionService.WorkingCopyPathIsInvalidFormat, "The specified path is invalid format.");
            }

            if (!workingCopyFolderPath.Exists())
            {
                throw new ServiceException(ErrorCodeDetailServerServiceRevisionService.WorkingCopyCannotBeAccessed, "The specified folder cannot be accessed.");
            }

            if (!Directory.Exists(workingCopyFolderPath.WcAdmFolderPath))
            {
                throw new ServiceException(ErrorCodeDetailServerServiceRevisionService.NotWorkingCopyFolder, "The specified folder is not working copy folder.");
            }
        }

        void NotifyProgress(EventHandler<OptimizeCacheDataProgressEventArgs> progress, string message, long currentProgress, long totalProgress)
        {
            // Integer arithmetic caps the reported progress at 90%. With a total of 100 the cap is
            // 90, so the 95th Cancel tick still reports 90; with a total of 250 the cap is 225.
            var maxProgress = totalProgress * 9 / 10;
            if (progress != null)
            {
                var args = new OptimizeCacheDataProgressEventArgs(message, (currentProgress < maxProgress) ? currentProgress : maxProgress, totalProgress, false);
                progress(this, args);
            }
        }

        /// <summary>
        /// A non-Chronus exception can match more than one test. Each matching handler runs in
        /// order unless one throws, and HandleWCFException is reached for any exception that no
        /// earlier handler throws on.
        /// </summary>
        public static void HandleExceptionIfNotChronusException(Exception exp)
        {
            if (exp is ChronusException)
            {
                return;
            }

            if (exp is SvnException)
            {
                ExceptionHandler.HandleSVNException(exp as SvnException);
            }

            if (exp is SystemException)
            {
                ExceptionHandler.HandleIOException(exp as SystemException);
            }

            ExceptionHandler.HandleWCFException(exp);
        }
    }
}
