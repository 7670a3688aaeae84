/*
 * Finds which of the given Urps, or the entries beneath them, exist in the repository at a change
 * set. Each distinct target is listed at the requested depth. With TargetOnly the target itself is
 * recorded once the listing succeeds; otherwise each reported entry is rebuilt as a Urp from the
 * target's relative path plus the entry's path. Targets that are not found are skipped, and the
 * result is a set, so overlapping targets add each Urp only once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SharpSvn;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Client;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Converter;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.RevisionServiceAccessorCommands
{
	internal class ListEntriesFromRepositoryCommand
	{
		private readonly ILogger logger;
		private readonly ICheckHelper checkHelper;
		private readonly ISvnClientWrapperArgsCreator wrapperArgsCreator;
		private readonly Urp_.IUrpCreator urpCreator;
		private readonly ISvnClientWrapper svnClient;

		public ListEntriesFromRepositoryCommand(BasicParameters paramters, IInterProcessReaderWriterLockCreator interProcessReaderWriterLockCreator, ICheckHelper checkHelper = null, ISvnClientWrapperArgsCreator svnClientWrapperArgsCreator = null)
		{
			this.logger = LoggerManager.Instance.GetLoggerByObject(this);
			this.checkHelper = checkHelper == null ? new CheckHelper(paramters) : checkHelper;
			this.wrapperArgsCreator = svnClientWrapperArgsCreator == null ? new SvnClientWrapperArgsCreator(paramters.PathHolder, paramters.WorkingCopyId) : svnClientWrapperArgsCreator;
			this.urpCreator = paramters.UrpCreator;
			this.svnClient = paramters.SvnClient;
		}

		public IEnumerable<Urp> ListEntriesFromRepository(IEnumerable<Urp> targets, Depth depth, ChangeSetId changeSetId)
		{
			this.checkHelper.CheckTargetsArgument(targets, false, false);
			ArgumentChecker.CheckNull(changeSetId, "changeSetId");

			this.logger.Debug("ListEntriesFromRepository({0}Targets, {1}, {2})" + Environment.NewLine
				+ string.Join(Environment.NewLine, targets.Select(x => "\t" + x.RelativePath)), targets.Count(), depth, changeSetId.ToLong());

			this.checkHelper.ThrowExceptionIfNotInitialized();
			this.checkHelper.ThrowExceptonIfOffline();

			var args = new SvnListArgs()
			{
				Depth = depth.ToSvnDepth(),
				RetrieveEntries = SvnDirEntryItems.None,
			};

			try
			{
				var existingUrps = new HashSet<Urp>();
				foreach (var urp in targets.Distinct())
				{
					// Latest becomes a plain URI target, which Subversion resolves at Head; any
					// other id pins the revision.
					var target = ChangeSetId.Latest.Equals(changeSetId) ?
						new SvnUriTarget(urp.Uri) :
						new SvnUriTarget(urp.Uri, ChangeSetIdUtility.Convert(changeSetId));

					try
					{
						this.svnClient.List(
							target,
							args,
							(sender, eventArgs) =>
							{
								if (depth != Depth.TargetOnly)
								{
									// Entry paths are relative to the listed target, so each one
									// is joined onto the target's relative path to rebuild a Urp.
									existingUrps.Add(this.urpCreator.CreateUrp(IO.PathExtension.Combine(urp.RelativePath, eventArgs.GetRelativePath())));
								}
							});

						// The target is added only after List returns without a not-found error,
						// which is what shows that it exists.
						if (depth == Depth.TargetOnly)
						{
							existingUrps.Add(urp);
						}
					}
					catch (SvnFileSystemException e) when (SvnErrorCode.SVN_ERR_FS_NOT_FOUND == e.SvnErrorCode)
					{
						// target が存在しないのでは、エラーにしないで skip します。
						continue;
					}
					catch (SvnClientUnrelatedResourcesException e) when (SvnErrorCode.SVN_ERR_CLIENT_UNRELATED_RESOURCES == e.SvnErrorCode)
					{
						// target が存在しないのでは、エラーにしないで skip します。
						continue;
					}
				}

				return existingUrps;
			}
			catch (SvnException e)
			{
				this.logger.Debug("ListEntriesFromRepository error", e);
				// A nonexistent revision gets its own exception first; otherwise the generic
				// handler runs and the original exception is rethrown.
				ExceptionHandler.ThrowExceptionIfNoSuchRevision(e);
				ExceptionHandler.HandleSVNException(e);
				throw;
			}
			catch (Exception e)
			{
				this.logger.Debug("ListEntriesFromRepository error", e);
				ExceptionHandler.HandleWCFException(e);
				throw;
			}
		}
	}
}
