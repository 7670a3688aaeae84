/*
 * Client-side adapter over an IRepositoryOperationService proxy for locking, lock status, labels,
 * properties, listings and server time. Every operation follows one pattern: push the repository
 * id stored by SetRepositoryId into thread data, call the proxy, and on any exception log it at
 * debug level, hand it to ExceptionHandler.HandleWCFException and rethrow. After a successful
 * call, ThrowExceptionIfError is run on the returned ServiceResult with the URP creator, so errors
 * reported inside a result also surface as exceptions before any out value is returned. Until
 * SetRepositoryId is called, the id pushed into thread data is null. Label results come back as
 * cache objects and are converted through the same creator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Client;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Label;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
using Welbetor.IA.daltaRix.ChronusENG.Services.Version;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Channels
{
	internal class RepositoryOperationServiceChannel : IRepositoryOperationServiceChannel
	{
		private readonly ILogger logger;
		private readonly IUrpCreator urpCreator_;
		private readonly IRepositoryOperationService channel;
		/// <summary>
		/// This is the only mutable field. Each call reads it at call time, so a later
		/// SetRepositoryId redirects all subsequent operations on this instance.
		/// </summary>
		private RepositoryId repositoryId_;

		public RepositoryOperationServiceChannel(IRepositoryOperationService channel, IUrpCreator urpCreator)
		{
			if (channel == null)
			{
				throw new ArgumentNullException("channel");
			}
			if (urpCreator == null)
			{
				throw new ArgumentNullException("urpCreator");
			}
			this.logger = LoggerManager.Instance.GetLoggerByObject(this);
			this.channel = channel;
			this.urpCreator_ = urpCreator;
		}


		/// <summary>
		/// 接続に使用するリポジトリの ID を設定します。
		/// </summary>
		/// <param name="id">
		/// リポジトリの ID オブジェクト。
		/// </param>
		/// <exception cref="System.ArgumentNullException">
		/// <para>id に <c>null</c> が設定されました。</para>
		/// </exception>
		public void SetRepositoryId(RepositoryId id)
		{
			if (id == null)
			{
				throw new ArgumentNullException("id");
			}
			repositoryId_ = id;
		}

		/// <summary>
		/// Returns nothing. A valid id is indicated only by the absence of an exception.
		/// </summary>
		public void CheckRepositoryId(ProjectId projectId)
		{
			ServiceResult result = null;
			try
			{
				// The thread data is set on the calling thread immediately before the proxy call.
				ThreadDataAccessor.SetThreadData(repositoryId_);
				result = channel.CheckRepositoryId(projectId);
			}
			catch (Exception exp)
			{
				this.logger.Debug("CheckRepositoryId error", exp);
				// If HandleWCFException returns, the bare throw rethrows the original exception
				// with its stack trace intact.
				ExceptionHandler.HandleWCFException(exp);
				throw;
			}

			// Reached only when the proxy call did not throw. Errors the service reported inside
			// the result are raised here instead.
			result.ThrowExceptionIfError(urpCreator_);
		}

		/// <summary>
		/// The value returned is the proxy's first out list, and lockedTimeUtc is whatever the
		/// proxy writes to its out argument.
		/// </summary>
		public IList<Rpr> Lock(ProjectEntries targets, LockerInfo lockerInfo, bool isLightLock, CheckInMode checkInMode, out DateTime lockedTimeUtc)
		{
			IList<Rpr> missingEntries = null;
			LockResult result = null;
			lockedTimeUtc = DateTime.MinValue;
			try
			{
				ThreadDataAccessor.SetThreadData(repositoryId_);
				// The argument order differs from this method's own signature: the two out values
				// come before checkInMode.
				result = channel.Lock(targets, lockerInfo, isLightLock, out missingEntries, out lockedTimeUtc, checkInMode);
			}
			catch (Exception exp)
			{
				this.logger.Debug("Lock error", exp);
				ExceptionHandler.HandleWCFException(exp);
				throw;
			}

			// The result is a LockResult, so the override in this document maps AlreadyLocked,
			// NotLocked, LockInvalidFiles and NotSupportedVersions to their specific exceptions,
			// with the paths built through urpCreator_.
			result.ThrowExceptionIfError(urpCreator_);

			// The server gives back the paths it locked; the accessor caches them.
			return missingEntries;
		}

		public IList<Rpr> Unlock(ProjectEntries targets, LockerInfo lockerInfo)
		{
			IList<Rpr> missingEntries = null;
			LockResult result = null;
			try
			{
				ThreadDataAccessor.SetThreadData(repositoryId_);
				result = channel.Unlock(targets, lockerInfo, out missingEntries);
			}
			catch (Exception exp)
			{
				this.logger.Debug("Unlock error", exp);
				ExceptionHandler.HandleWCFException(exp);
				throw;
			}

			// Unlock uses the same LockResult mapping as Lock, so lock-specific error codes
			// produce the same exception types.
			result.ThrowExceptionIfError(urpCreator_);

			return missingEntries;
		}

		public LockCount GetLockCount(ProjectId projectId, LockerInfo lockerInfo)
		{
			LockCount lockCount = null;
			ServiceResult result = null;
			try
			{
				ThreadDataAccessor.SetThreadData(repositoryId_);
				result = channel.GetLockCount(projectId, lockerInfo, out lockCount);
			}
			catch (Exception exp)
			{
				this.logger.Debug("GetLockCount error", exp);
				ExceptionHandler.HandleWCFException(exp);
				throw;
			}
			result.ThrowExceptionIfError(urpCreator_);
			return lockCount;
		}

		/// <summary>
		/// The dictionary is the proxy's out value returned as is, keyed by the repository paths
		/// the service reported.
		/// </summary>
		public IDictionary<Rpr, LockStatus> GetLockStatus(ProjectEntries targets)
		{
			IDictionary<Rpr, LockStatus> statusDic = null;
			ServiceResult result = null;
			try
			{
				ThreadDataAccessor.SetThreadData(repositoryId_);
				result = channel.GetLockStatus(targets, out statusDic);
			}
			catch (Exception exp)
			{
				this.logger.Debug("GetLockStatus error", exp);
				ExceptionHandler.HandleWCFException(exp);
				throw;
			}
			result.ThrowExceptionIfError(urpCreator_);
			return statusDic;
		}

		/// <summary>
		/// keepLocks and checkInMode are forwarded unchanged. This method only relays the service's
		/// ChangedLockStatus after the result check.
		/// </summary>
		public ChangedLockStatus UpdateLockStatusByCommitWithoutChange(
			ProjectId projectId, IList<Rpr> targets, bool keepLocks, LockerInfo lockerInfo, CheckInMode checkInMode)
		{
			ChangedLockStatus result = null;
			ServiceResult dataContractResult = null;
			try
			{
				ThreadDataAccessor.SetThreadData(repositoryId_);
				dataContractResult = channel.UpdateLockStatusByCommitWithoutChange(
					projectId, targets, keepLocks, lockerInfo, out result, checkInMode);
			}
			catch (Exception exp)
			{
				this.logger.Debug("GetRevisionAndLockStatus error", exp);
				ExceptionHandler.HandleWCFException(exp);
				throw;
			}
			dataContractResult.ThrowExceptionIfError(urpCreator_);
			return result;
		}


		public LockerLockedPaths GetLockedPaths(ProjectId projectId, LockerInfo locker)
		{
			LockerLockedPaths result = null;
			ServiceResult statusCode = null;
			try
			{
				ThreadDataAccessor.SetThreadData(repositoryId_);
				statusCode = channel.GetLockedPaths(projectId, locker, out result);
			}
			catch (Exception exp)
			{
				this.logger.Debug("GetLockedPaths error", exp);
				ExceptionHandler.HandleWCFException(exp);
				throw;
			}
			statusCode.ThrowExceptionIfError(urpCreator_);
			return result;
		}

		public IList<Rpr> SearchByProperty(ProjectEntries targets, SearchPropertyArgs args)
		{
			ServiceResult status = null;
			IList<Rpr> result = null;
			try
			{
				ThreadDataAccessor.SetThreadData(repositoryId_);
				status = channel.SearchByProperty(targets, args, out result);
			}
			catch (Exception exp)
			{
				this.logger.Debug("SearchByProperty error", exp);
				ExceptionHandler.HandleWCFException(exp);
				throw;
			}
			status.ThrowExceptionIfError(urpCreator_);
			return result;
		}
		/// <summary>
		/// result needs no initializer because the out argument assigns it, and the catch block
		/// always rethrows.
		/// </summary>
		public IDictionary<Rpr, string> GetPropertyFromRepository(ProjectId projectId, IEnumerable<Rpr> targets, string key)
		{
			ServiceResult status = null;
			IDictionary<Rpr, string> result;
			try
			{
				ThreadDataAccessor.SetThreadData(repositoryId_);
				status = channel.GetPropertyFromRepository(projectId, targets, key, out result);
			}
			catch (Exception exp)
			{
				this.logger.Debug("GetPropertyFromRepository error", exp);
				ExceptionHandler.HandleWCFException(exp);
				throw;
			}
			status.ThrowExceptionIfError(urpCreator_);
			return result;
		}

		/// <summary>
		/// Unlike the lock methods, the label methods validate their arguments locally before
		/// touching thread data or the proxy.
		/// </summary>
		public LabelId CreateLabel(ProjectId projectId, AccountInfo accountInfo, ChangeableLabelInfo changeableLabelInfo)
		{
			if (null == projectId)
			{
				throw new ArgumentNullException("projectId");
			}
			if (null == accountInfo)
			{
				throw new ArgumentNullException("accountInfo");
			}
			if (null == changeableLabelInfo)
			{
				throw new ArgumentNullException("changeableLabelInfo");
			}
			LabelId label_id = null;
			ServiceResult result = null;
			try
			{
				ThreadDataAccessor.SetThreadData(repositoryId_);
				// The Select is deferred, so the Rpr objects are built only when the proxy
				// enumerates the targets.
				result = channel.CreateLabel(projectId, accountInfo, changeableLabelInfo.Name, changeableLabelInfo.Description, changeableLabelInfo.Targets.Select(x => new Rpr(x)), out label_id);
			}
			catch (Exception exp)
			{
				this.logger.Debug("CreateLabel error", exp);
				ExceptionHandler.HandleWCFException(exp);
				throw;
			}
			result.ThrowExceptionIfError(urpCreator_);
			return label_id;
		}

		/// <summary>
		/// The four GetLabelInfo overloads query all labels, labels by name, labels by target
		/// paths, or one label by id. The first three share CreateLabelInfoList for conversion.
		/// </summary>
		public IList<LabelInfo> GetLabelInfo(ProjectId projectId)
		{
			if (null == projectId) { throw new ArgumentNullException("projectId"); }
			IList<LabelInfoCache> labelInfoCacheList = null;
			ServiceResult result = null;
			try
			{
				ThreadDataAccessor.SetThreadData(repositoryId_);
				result = channel.GetLabelInfoAll(projectId, out labelInfoCacheList);
			}
			catch (Exception exp)
			{
				this.logger.Debug("GetLabelInfo error", exp);
				ExceptionHandler.HandleWCFException(exp);
				throw;
			}
			result.ThrowExceptionIfError(urpCreator_);

			return CreateLabelInfoList(labelInfoCacheList);
		}

		public IList<LabelInfo> GetLabelInfo(ProjectId projectId, string labelName)
		{
			if (null == projectId) { throw new ArgumentNullException("projectId"); }
			// Only null is rejected, so an empty label name is passed to the service.
			if (labelName == null) { throw new ArgumentNullException("labelName"); }
			IList<LabelInfoCache> labelInfoCacheList = null;
			ServiceResult result = null;
			try
			{
				ThreadDataAccessor.SetThreadData(repositoryId_);
				result = channel.GetLabelInfoByName(projectId, labelName, out labelInfoCacheList);
			}
			catch (Exception exp)
			{
				this.logger.Debug("GetLabelInfo error", exp);
				ExceptionHandler.HandleWCFException(exp);
				throw;
			}
			result.ThrowExceptionIfError(urpCreator_);

			return CreateLabelInfoList(labelInfoCacheList);
		}

		public IList<LabelInfo> GetLabelInfo(ProjectId projectId, IList<Urp> targets)
		{
			if (null == projectId) { throw new ArgumentNullException("projectId"); }
			if (targets == null) { throw new ArgumentNullException("targets"); }
			IList<LabelInfoCache> labelInfoCacheList = null;
			ServiceResult result = null;
			try
			{
				ThreadDataAccessor.SetThreadData(repositoryId_);
				// ToList materializes the converted targets because the proxy expects a list
				// rather than a lazy sequence.
				result = channel.GetLabelInfoByTargets(projectId, targets.Select(x => new Rpr(x)).ToList(), out labelInfoCacheList);
			}
			catch (Exception exp)
			{
				this.logger.Debug("GetLabelInfo error", exp);
				ExceptionHandler.HandleWCFException(exp);
				throw;
			}
			result.ThrowExceptionIfError(urpCreator_);

			return CreateLabelInfoList(labelInfoCacheList);
		}

		public LabelInfo GetLabelInfo(ProjectId projectId, LabelId labelId)
		{
			if (null == projectId) { throw new ArgumentNullException("projectId"); }
			if (null == labelId) { throw new ArgumentNullException("labelId"); }
			LabelInfoCache labelInfoCache = null;
			ServiceResult result = null;
			try
			{
				ThreadDataAccessor.SetThreadData(repositoryId_);
				result = channel.GetLabelInfoByLabelId(projectId, labelId, out labelInfoCache);
			}
			catch (Exception exp)
			{
				this.logger.Debug("GetLabelInfo error", exp);
				ExceptionHandler.HandleWCFException(exp);
				throw;
			}
			result.ThrowExceptionIfError(urpCreator_);

			// A single cache object is converted directly with the same creator that
			// CreateLabelInfoList uses.
			return labelInfoCache.Convert(urpCreator_);
		}

		public void UpdateLabelInfo(ProjectId projectId, LabelId labelId, ChangeableLabelInfo changeableLabelInfo)
		{
			if (null == projectId) { throw new ArgumentNullException("projectId"); }
			if (null == labelId) { throw new ArgumentNullException("labelId"); }
			if (null == changeableLabelInfo) { throw new ArgumentNullException("changeableLabelInfo"); }
			ServiceResult result = null;
			try
			{
				ThreadDataAccessor.SetThreadData(repositoryId_);
				result = channel.UpdateLabelInfo(projectId, labelId, changeableLabelInfo.Name, changeableLabelInfo.Description, changeableLabelInfo.Targets.Select(x => new Rpr(x)));
			}
			catch (Exception exp)
			{
				this.logger.Debug("UpdateLabelInfo error", exp);
				ExceptionHandler.HandleWCFException(exp);
				throw;
			}
			result.ThrowExceptionIfError(urpCreator_);
		}

		public void DeleteLabel(ProjectId projectId, LabelId labelId)
		{
			if (null == projectId) { throw new ArgumentNullException("projectId"); }
			if (null == labelId) { throw new ArgumentNullException("labelId"); }
			ServiceResult result = null;
			try
			{
				ThreadDataAccessor.SetThreadData(repositoryId_);
				result = channel.DeleteLabel(projectId, labelId);
			}
			catch (Exception exp)
			{
				this.logger.Debug("DeleteLabel error", exp);
				ExceptionHandler.HandleWCFException(exp);
				throw;
			}
			result.ThrowExceptionIfError(urpCreator_);
		}

		/// <summary>
		/// This is the only operation that does not set thread data. It sends
		/// CurrentAccessLibVersion with the request instead.
		/// </summary>
		public DateTime GetCurrentServerTime()
		{
			DateTime result;
			ServiceResult dataContractResult = null;
			try
			{
				dataContractResult = channel.GetCurrentServerTime(AccessLibVersion.CurrentAccessLibVersion, out result);
			}
			catch (Exception exp)
			{
				this.logger.Debug("GetCurrentServerTime error", exp);
				ExceptionHandler.HandleWCFException(exp);
				throw;
			}
			dataContractResult.ThrowExceptionIfError(urpCreator_);
			return result;
		}

		/// <summary>
		/// The service's enumerable is returned without copying or conversion.
		/// </summary>
		public IEnumerable<RprAndNodeKind> GetList(ProjectId projectId, IEnumerable<Rpr> targets, bool isRecursive, ChangeSetId changeSetId)
		{
			ServiceResult status = null;
			IEnumerable<RprAndNodeKind> result = null;
			try
			{
				ThreadDataAccessor.SetThreadData(repositoryId_);
				status = channel.GetList(projectId, targets, isRecursive, changeSetId, out result);
			}
			catch (Exception exp)
			{
				this.logger.Debug("List error", exp);
				ExceptionHandler.HandleWCFException(exp);
				throw;
			}
			status.ThrowExceptionIfError(urpCreator_);
			return result;
		}

		// private method
		private IList<LabelInfo> CreateLabelInfoList(IList<LabelInfoCache> labelInfoCacheList)
		{
			// Each cache entry is converted in input order, so an empty list from the service
			// yields an empty result.
			IList<LabelInfo> result = new List<LabelInfo>();
			foreach (var labelInfoCache in labelInfoCacheList)
			{
				result.Add(labelInfoCache.Convert(urpCreator_));
			}
			return result;
		}

	}
}
