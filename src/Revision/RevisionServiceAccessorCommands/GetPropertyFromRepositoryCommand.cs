/*
 * Reads Subversion properties of repository items for a list of Urps in three ways: one property
 * through the repository operation channel, one property at a given change set through the SVN
 * client, and all properties at a given change set. Each way first runs Check, and duplicate
 * targets are read once. A target that does not exist in the repository maps to null instead of
 * failing the whole call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using SharpSvn;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Channels;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Client;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Converter;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Collection;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.RevisionServiceAccessorCommands
{
	internal class GetPropertyFromRepositoryCommand 
	{
		private readonly ILogger logger;
		private readonly ICheckHelper checkHelper;
		private readonly ISvnClientWrapper svnClient;
		private readonly IRepositoryOperationServiceChannel repositoryOperationChannel;
		private readonly ProjectId projectId;

		public GetPropertyFromRepositoryCommand(BasicParameters paramters, IRepositoryOperationServiceChannel repositoryOperationChannel, ICheckHelper checkHelper = null)
		{
			this.logger = LoggerManager.Instance.GetLoggerByObject(this);
			this.checkHelper = checkHelper == null ? new CheckHelper(paramters) : checkHelper;
			this.svnClient = paramters.SvnClient;
			this.repositoryOperationChannel = repositoryOperationChannel;
			this.projectId = paramters.ProjectId;
		}

		public IDictionary<Urp, string> GetPropertyFromRepository(IList<Urp> targets, string key)
		{
			if (!this.Check(targets))
			{
				return new Dictionary<Urp, string>();
			}

			ArgumentChecker.CheckNullOrEmpty(key, "key");

			this.Log(targets, null, key);

			// Distinct is deferred and runs again for the loop below; iterating targets directly
			// would make result.Add throw on a duplicate.
			var uniqueTargets = targets.Distinct();

			var rpr2Value = this.repositoryOperationChannel.GetPropertyFromRepository(
				this.projectId,
				uniqueTargets.Select(x => new Rpr(x)),
				key);

			var result = new Dictionary<Urp, string>();
			foreach (var t in uniqueTargets)
			{
				string v = null;
				// Targets for which the channel returned nothing still get a null entry, so there
				// is one key for each distinct target.
				if (rpr2Value.TryGetValue(new Rpr(t), out v))
				{
					result.Add(t, v);
				}
				else
				{
					result.Add(t, null);
				}
			}

			return result;
		}

		public IDictionary<Urp, string> GetPropertyFromRepository(IList<Urp> targets, string key, ChangeSetId changeSetId)
		{
			if (!this.Check(targets))
			{
				return new Dictionary<Urp, string>();
			}

			ArgumentChecker.CheckNullOrEmpty(key, "key");
			ArgumentChecker.CheckNull(changeSetId, "changeSetId");

			// Unlike the overload without a change set, this one also checks the key with
			// ValidatePathPropertyArguments and checks the change set id before any repository
			// access.
			ArgumentValidator.ValidatePathPropertyArguments(key, this.logger);
			this.checkHelper.CheckChangeSetId(changeSetId);

			this.Log(targets, changeSetId, key);

			try
			{
				var result = new Dictionary<Urp, string>();
				foreach (var target in targets.Distinct())
				{
					// The entry is preset to null so that a target hitting the entry-not-found
					// catch still appears in the result.
					result[target] = null;
					try
					{
						SvnTargetPropertyCollection properties;
						this.svnClient.GetProperty(
							target.Uri,
							ChangeSetIdUtility.Convert(changeSetId),
							key,
							new SvnGetPropertyArgs()
							{
								Depth = SvnDepth.Empty,
							},
							out properties);

						// Only the first entry is read; an empty collection leaves the value null.
						if (0 < properties.Count)
						{
							result[target] = properties.First().StringValue;
						}
					}
					catch (SvnEntryNotFoundException e) when (SvnErrorCode.SVN_ERR_ENTRY_NOT_FOUND == e.SvnErrorCode)
					{
						// 引数の urp がリポジトリに存在しない場合。
						// result[target] = null; のままで...
					}
				}

				return result;
			}
			catch (SvnException e)
			{
				this.logger.Debug("GetPropertyFromRepository error", e);

				// Other Subversion errors are tested for a missing target first, then passed to
				// the generic handler; if neither handler throws, the bare throw rethrows the
				// original exception with its stack intact.
				ExceptionHandler.ThrowExceptionIfTargetDoesNotExistInRepository(e);
				ExceptionHandler.HandleSVNException(e);
				throw;
			}
			catch (Exception e)
			{
				this.logger.Debug("GetPropertyFromRepository error", e);

				ExceptionHandler.HandleWCFException(e);
				throw;
			}
		}

		public IDictionary<Urp, IDictionary<string, string>> GetPropertyFromRepository(IList<Urp> targets, ChangeSetId changeSetId)
		{
			if (!this.Check(targets))
			{
				return new Dictionary<Urp, IDictionary<string, string>>();
			}

			ArgumentChecker.CheckNull(changeSetId, "changeSetId");
			this.checkHelper.CheckChangeSetId(changeSetId);

			this.Log(targets, changeSetId);

			try
			{
				var urp2Value = new Dictionary<Urp, IDictionary<string, string>>();
				foreach (var target in targets.Distinct())
				{
					urp2Value[target] = null;
					try
					{
						this.svnClient.PropertyList(
							target.Uri,
							ChangeSetIdUtility.Convert(changeSetId),
							new SvnPropertyListArgs()
							{
								Depth = SvnDepth.Empty,
							},
							(sender, e) =>
							{
								// The callback replaces the entry each time it fires, so only the
								// last reported property set would remain.
								urp2Value[target] = new Dictionary<string, string>();
								foreach (var p in e.Properties)
								{
									urp2Value[target].Add(p.Key, p.StringValue);
								}
							});
						// If the callback never fired, the target gets an empty dictionary, which
						// keeps an existing node without properties apart from the null left for
						// an unknown one.
						if (urp2Value[target] == null)
						{
							urp2Value[target] = new Dictionary<string, string>();
						}
					}
					catch (SvnNodeException e) when (SvnErrorCode.SVN_ERR_NODE_UNKNOWN_KIND == e.SvnErrorCode)
					{
						// 引数の urp がリポジトリに存在しない場合。
						// urp2Value[target] = null; のままで...
					}
				}

				return urp2Value;
			}
			catch (SvnException e)
			{
				this.logger.Debug("GetPropertyFromRepository error", e);

				ExceptionHandler.ThrowExceptionIfTargetDoesNotExistInRepository(e);
				ExceptionHandler.HandleSVNException(e);
				throw;
			}
			catch (Exception e)
			{
				this.logger.Debug("GetPropertyFromRepository error", e);

				ExceptionHandler.HandleWCFException(e);
				throw;
			}
		}

		/// <summary>
		/// Returns false without throwing when the helper rejects the targets, so callers return an
		/// empty result; the initialization and offline checks run only after the targets pass.
		/// </summary>
		private bool Check(IList<Urp> targets)
		{
			if (!this.checkHelper.CheckTargetsArgument(targets, false, true))
			{
				return false;
			}

			this.checkHelper.ThrowExceptionIfNotInitialized();
			this.checkHelper.ThrowExceptonIfOffline();

			return true;
		}

		/// <summary>
		/// Writes one debug entry that starts with the calling method's name, then the change set
		/// number (blank when null) and key, then the targets' full paths through
		/// ToIndentedString(4).
		/// </summary>
		private void Log(IList<Urp> targets, ChangeSetId changeSetId = null, string key = null, [CallerMemberName]string callersMemberName = null)
		{
			var keyValue = string.Format(
				CultureInfo.CurrentCulture,
				@"CID='{0}' Key='{1}'",
				changeSetId?.ToLong(),
				key);

			this.logger.Debug(
				"{0}{1}" + Environment.NewLine + "{2}",
				callersMemberName,
				keyValue,
				targets.Select(x => x.FullPath).ToIndentedString(4));
		}
	}
}
