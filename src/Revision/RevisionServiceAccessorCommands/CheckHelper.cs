/*
 * Validates preconditions for revision service commands before they do real SVN work. It checks
 * the shape of target lists and that the accessor is initialized and not offline. It checks
 * whether a change set number exists in the repository or working copy, and whether a path is
 * versioned. All state is copied from BasicParameters in the constructor and never changes, so
 * every check answers against that snapshot. Change set checks return at once for Latest;
 * otherwise they ask the SVN client for an upper bound and treat a bound left at Invalid as an
 * error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SharpSvn;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Client;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.RevisionServiceAccessorCommands
{
    internal class CheckHelper : ICheckHelper
    {
        private readonly ILogger logger;
        private readonly IPathHolder pathHolder;
        private readonly IUrpCreator urpCreator;
        private readonly SessionType sessionType;
        private readonly bool isInitialized;
        private readonly ISvnClientWrapper svnClient;

        /// <summary>
        /// Copies only what the checks need; a logger is obtained per instance from the shared
        /// LoggerManager.
        /// </summary>
        public CheckHelper(BasicParameters paramters)
        {
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
            this.pathHolder = paramters.PathHolder;
            this.urpCreator = paramters.UrpCreator;
            this.sessionType = paramters.SessionType;
            this.isInitialized = paramters.IsInitialized;
            this.svnClient = paramters.SvnClient;
        }

        /// <summary>
        /// コマンド引数 targets のチェック
        /// </summary>
        /// <param name="targets">targets</param>
        /// <param name="shouldCheckFileExistence">ターゲットファイルの存在チェックを行うか(検出した場合にNotFoundException)</param>
        /// <param name="shouldCheckIsEmpty">ターゲットが空の場合に戻り値falseで返却する</param>
        public bool CheckTargetsArgument(IEnumerable<Urp> targets, bool shouldCheckFileExistence = true, bool shouldCheckIsEmpty = false)
        {
            // Null is rejected before the empty test, so null always throws even when
            // shouldCheckIsEmpty is true.
            if (targets == null)
            {
                this.logger.Debug("\"targets\" argument is null.");
                throw new ArgumentNullException("targets");
            }

            // Only with shouldCheckIsEmpty does an empty sequence return false; otherwise it skips
            // the loop and returns true. Count() enumerates the sequence once here and the loop
            // enumerates it again.
            if (shouldCheckIsEmpty && targets.Count() < 1)
            {
                return false;
            }

            foreach (Urp item in targets)
            {
                // A null item throws at the point it is reached, so items before it have already
                // been checked.
                if (item == null)
                {
                    this.logger.Debug("\"targets\" argument include null item.");
                    throw new ArgumentException("\"targets\" argument include null item.");
                }

                // A target belonging to a different working copy than this helper's path holder is
                // rejected with a general RevisionServiceException.
                if (item.WorkingCopyPath != this.pathHolder.WorkingCopyPath)
                {
                    this.logger.Debug("target working copy is " + item.WorkingCopyPath + ". but this RevisionServiceAccessor working copy is " + this.pathHolder.WorkingCopyPath);
                    throw new RevisionServiceException(ErrorCodeDetailServerServiceRevisionService.General, "target working copy is " + item.WorkingCopyPath + ". but this RevisionServiceAccessor working copy is " + this.pathHolder.WorkingCopyPath + ".");
                }

                // When the check is on, a target passes if it exists as either a file or a
                // directory; callers that may name deleted items pass false here.
                if (shouldCheckFileExistence && !File.Exists(item.FullPath) && !Directory.Exists(item.FullPath))
                {
                    this.logger.Debug("target full path is " + item.FullPath + ". The file does not exist.");
                    throw new NotFoundException(ErrorCodeDetailServerServiceRevisionService.TargetFileDoesNotExist, "target full path is " + item.FullPath + ". The file does not exist.");
                }
            }

            // True means every target passed; it also covers an empty sequence when the empty
            // check is off.
            return true;
        }

        /// <summary>
        /// RevisionServiceAccessorが初期化されているかどうかのチェック
        /// </summary>
        public void ThrowExceptionIfNotInitialized()
        {
            // Reads the flag captured at construction, not the live accessor state.
            if (this.isInitialized)
            {
                return;
            }

            this.logger.Debug("This RevisionServiceAccessor is not initialized.");
            throw new RevisionServiceException(ErrorCodeDetailServerServiceRevisionService.RevisionServiceAccessorIsNotInitialized, "This RevisionServiceAccessor is not initialized.");
        }

        /// <summary>
        /// オフラインモードチェック
        /// </summary>
        public void ThrowExceptonIfOffline()
        {
            // Only SessionType.Offline throws; every other session type passes.
            if (this.sessionType != SessionType.Offline)
            {
                return;
            }

            this.logger.Debug("Access has been denied in Offline mode.");
            throw new EndPointNotFoundException(ErrorCodeDetailServerAccessLib.OfflineModeAccess, "Access has been denied in Offline mode.");
        }

        /// <summary>
        /// RepositoryにあるChageSetIdのチェック
        /// </summary>
        /// <param name="changeSetId">チェック対象のChangeSetId</param>
        /// <exception cref="T:NotFoundException">changeSetIdが存在してない</exception>
        public void CheckChangeSetId(ChangeSetId changeSetId)
        {
            // Latest needs no repository query, so it returns without contacting SVN.
            if (changeSetId == ChangeSetId.Latest)
            {
                return;
            }

            // This contacts the repository, so callers run the offline check before this one.
            ChangeSetId latestChangeSetId = this.GetLatestRepositoryChangeSetId();

            // Valid ids lie in 0..latest inclusive. With a latest revision of 120, ids 0 and 120
            // pass, while -1 and 121 throw NotFoundException.
            if (changeSetId.ToLong() < 0 || changeSetId.ToLong() > latestChangeSetId.ToLong())
            {
                this.logger.Debug("changeSetId is " + changeSetId.ToLong() + ". Latest repository ChangeSet Id is " + latestChangeSetId.ToLong() + ".");
                throw new NotFoundException(ErrorCodeDetailServerServiceRevisionService.ChangeSetIdIsNotFound, "changeSetId is " + changeSetId.ToLong() + ". Latest repository ChangeSet Id is " + latestChangeSetId.ToLong() + ".");
            }
        }

        /// <summary>
        /// Svnからリポジトリの最新版情報を取得する
        /// </summary>
        /// <returns>Trunk内でのRevision</returns>
        private ChangeSetId GetLatestRepositoryChangeSetId()
        {
            // Starts at the Invalid sentinel so that a call that never invokes the callback can be
            // detected below.
            long latestRepositoryRevision = ChangeSetId.Invalid.ToLong();
            // The Urp built from an empty relative path supplies the URI whose info is queried.
            Uri directoryUri = this.urpCreator.CreateUrp(string.Empty).Uri;
            try
            {
                // The lambda closes over the local, so the value set in the callback is visible
                // after Info returns.
                var targetArgs = new SvnUriTarget(directoryUri);
                var arg = new SvnInfoArgs();
                var infoEventHandler = new EventHandler<SvnInfoEventArgs>((object sender, SvnInfoEventArgs infoHandler) =>
                {
                    // If the callback fires more than once, the last reported revision wins.
                    latestRepositoryRevision = infoHandler.Revision;
                });

                this.svnClient.Info(targetArgs, arg, infoEventHandler);
            }
            catch (SvnException ex)
            {
                this.logger.Debug("UpdateChangeSetInformation error", ex);
                // If the handler returns instead of throwing, the sentinel check below still
                // reports the failure.
                ExceptionHandler.HandleSVNException(ex);
            }
            catch (Exception ex)
            {
                this.logger.Debug("UpdateChangeSetInformation error", ex);
                ExceptionHandler.HandleWCFException(ex);
            }

            // Reached when the callback never ran or an exception handler returned; either way no
            // usable revision was obtained.
            if (latestRepositoryRevision == ChangeSetId.Invalid.ToLong())
            {
                throw new RevisionServiceException(ErrorCodeDetailServerServiceRevisionService.ChangeSetIdIsInvalid, directoryUri.ToString() + " has invalid ChangeSetId.");
            }

            return new ChangeSetId(latestRepositoryRevision);
        }

        /// <summary>
        /// WorkingCopy内にあるChageSetIdのチェック
        /// </summary>
        /// <param name="changeSetId">チェック対象のChangeSetId</param>
        /// <param name="wrapperArgs">SvnClientに渡す引数</param>
        /// <exception cref="T:NotFoundException">changeSetIdが存在してない</exception>
        public void CheckWorkingCopyChangeSetId(ChangeSetId changeSetId, SvnClientWrapperArgs wrapperArgs)
        {
            if (changeSetId == ChangeSetId.Latest)
            {
                return;
            }

            ChangeSetId latestChangeSetId = this.GetLatestWorkingCopyChangeSetId(wrapperArgs);

            // The bound is the highest revision found in the working copy. With a working copy
            // spanning 95:100, id 100 passes and id 101 throws NotFoundException.
            if (changeSetId.ToLong() < 0 || latestChangeSetId.ToLong() < changeSetId.ToLong())
            {
                this.logger.Debug("changeSetId is " + changeSetId.ToLong() + ". Latest Workingcopy ChangeSet Id is " + latestChangeSetId.ToLong() + ".");
                throw new NotFoundException(ErrorCodeDetailServerServiceRevisionService.ChangeSetIdIsNotFound, "changeSetId is " + changeSetId.ToLong() + ". Latest Workingcopy ChangeSet Id is " + latestChangeSetId.ToLong() + ".");
            }
        }

        /// <summary>
        /// ワーキングコピー内の最新版情報を取得する
        /// </summary>
        /// <param name="wrapperArgs">SvnClientに渡す引数</param>
        /// <returns>ワーキングコピー内でのRevision</returns>
        private ChangeSetId GetLatestWorkingCopyChangeSetId(SvnClientWrapperArgs wrapperArgs)
        {
            long latestChangeSetId = ChangeSetId.Invalid.ToLong();
            var directoryInfo = this.urpCreator.CreateUrp(string.Empty);
            try
            {
                // The working copy version is read from the local path of the empty-path Urp, not
                // from the repository, and wrapperArgs are forwarded to the client.
                this.svnClient.GetWorkingCopyVersion(
                    directoryInfo.FullPath,
                    new SvnGetWorkingCopyVersionArgs(),
                    out SvnWorkingCopyVersion workingCopyVersion,
                    wrapperArgs);

                // End is the top of the revision span reported for the working copy, used as the
                // highest reachable id.
                latestChangeSetId = workingCopyVersion.End;
            }
            catch (SvnException ex)
            {
                this.logger.Debug("GetLatestWorkingCopyChangeSetId error", ex);
                ExceptionHandler.HandleSVNException(ex);
            }
            catch (Exception ex)
            {
                this.logger.Debug("GetLatestWorkingCopyChangeSetId error", ex);
                ExceptionHandler.HandleWCFException(ex);
            }

            if (latestChangeSetId == ChangeSetId.Invalid.ToLong())
            {
                throw new RevisionServiceException(ErrorCodeDetailServerServiceRevisionService.ChangeSetIdIsInvalid, " invalid ChangeSetId.");
            }

            return new ChangeSetId(latestChangeSetId);
        }

        /// <summary>
        /// Stops at the first unversioned target and throws for it; that RevisionServiceException
        /// is not an SvnException, so it leaves without going through the catch below.
        /// </summary>
        public void CheckIfTargetIsUnderVersionControl(IEnumerable<Urp> targets, SvnClientWrapperArgs wrapperArgs)
        {
            try
            {
                foreach (var target in targets)
                {
                    if (!this.IsUnderVersionControl(target.FullPath, wrapperArgs))
                    {
                        throw new RevisionServiceException(ErrorCodeDetailServerServiceRevisionService.TargetFileIsNotUnderVersionControl, target.FullPath + " is not under version control.");
                    }
                }
            }
            catch (SvnException ex)
            {
                this.logger.Debug("CheckIfTargetIsUnderVersionControl error", ex);
                ExceptionHandler.HandleSVNException(ex);
            }
        }

        /// <summary>
        /// Reports whether a single path is under version control by running a status query on that
        /// path alone and inspecting the local content status it returns.
        /// </summary>
        public bool IsUnderVersionControl(string path, SvnClientWrapperArgs wrapperArgs)
        {
            SvnStatus status = SvnStatus.Zero;
            // Depth Empty limits the query to the path itself; RetrieveAllEntries makes unmodified
            // items report a status too, so a clean versioned file still triggers the callback.
            var statusArgs = new SvnStatusArgs
            {
                Depth = SvnDepth.Empty,
                RetrieveAllEntries = true,
            };
            try
            {
                this.svnClient.Status(
                    path,
                    statusArgs,
                    (sender, statusHandler) =>
                    {
                        status = statusHandler.LocalContentStatus;
                    },
                    wrapperArgs);
            }
            catch (SvnException ex)
            {
                // A path outside any working copy counts as unversioned instead of raising an
                // error; every other SVN error is rethrown.
                if (ex.SvnErrorCode == SvnErrorCode.SVN_ERR_WC_PATH_NOT_FOUND)
                {
                    status = SvnStatus.Zero;
                }
                else
                {
                    this.logger.Debug("IsRegisteredInWorkingCopy error", ex);
                    throw;
                }
            }

            // Zero means the callback never fired or the path was not found; together with
            // NotVersioned these give false, and every other status, such as Normal, Modified,
            // Added or Missing, gives true.
            if (status == SvnStatus.NotVersioned || status == SvnStatus.Zero)
            {
                return false;
            }

            return true;
        }
    }
}
