/*
 * Builds SvnClientWrapperArgs for SVN client calls after taking an upgradeable read lock on the
 * given inter-process reader/writer lock. The shorter overload uses the path holder's working-copy
 * path. When a progress notifier is given, its OnCancelSvnCommand handler is passed to the lock
 * wait and also to the returned arguments.
 */
using System;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Client;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.RevisionServiceAccessorCommands
{
	internal class SvnClientWrapperArgsCreator : ISvnClientWrapperArgsCreator
	{
		private readonly ILogger logger;
		private readonly IPathHolder pathHolder;
		private readonly WorkingCopyId workingCopyId;

		public SvnClientWrapperArgsCreator(IPathHolder pathHolder, WorkingCopyId workingCopyId)
		{
			this.logger = LoggerManager.Instance.GetLoggerByObject(this);
			this.pathHolder = pathHolder;
			this.workingCopyId = workingCopyId;
		}

		public SvnClientWrapperArgs GetSvnClientWrapperArgs(IInterProcessReaderWriterLock rwlock, CommitProgressNotifier progressNotifier = null)
		{
			return this.GetSvnClientWrapperArgs(rwlock, this.pathHolder.WorkingCopyPath, progressNotifier);
		}

		public SvnClientWrapperArgs GetSvnClientWrapperArgs(IInterProcessReaderWriterLock rwlock, string workingCopyPath, CommitProgressNotifier progressNotifier = null)
		{
			EventHandler<ProgressEventArgs> onCancel = null;
			if (progressNotifier != null)
			{
				onCancel = progressNotifier.OnCancelSvnCommand;
			}

			// The wait limit is 1000 * 60 = 60000; on success the lock stays held and goes into
			// the returned arguments, while on failure another process holds the writer lock and a
			// TimeoutException with the working-copy access timeout code is thrown.
			bool isLocked = rwlock.TryEnterUpgradeableReadLock(1000 * 60, onCancel);
			if (!isLocked)
			{
				this.logger.Info("another process has already gotten writer lock.");
				throw new TimeoutException(ErrorCodeDetailServerServiceRevisionService.WorkingCopyAccessTimeout, "another process has already gotten writer lock.");
			}

			return new SvnClientWrapperArgs(rwlock, workingCopyPath, this.workingCopyId, this.pathHolder.RepositoryUri, onCancel);
		}
	}
}
