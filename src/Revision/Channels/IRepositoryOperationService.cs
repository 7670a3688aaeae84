/*
 * Declares the WCF contract of the server's repository operations and, beside it, the client-side
 * channel that the accessors call. The contract reports each outcome as a ServiceResult or
 * LockResult and passes data back through out parameters. The channel returns that data directly
 * and has no result codes in its signatures. Only the channel has SetRepositoryId, and several
 * channel methods take bundled or differently typed arguments, as noted below.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Label;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
using Welbetor.IA.daltaRix.ChronusENG.Services.Version;
using Welbetor.IA.daltaRix.ChronusENG.Services.WCF.KeepAlive;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Channels
{
    /// <summary>
    /// The repository operations of the server (Revision/Operation): locks, labels, property
    /// search and listing on the project's repository and the server's own records.
    /// </summary>
    [ServiceContract]
    [ServiceKnownType(typeof(Rpr))]
    public interface IRepositoryOperationService : ISustainableChannel
    {
        /// <summary>
        /// Status of checking the project's repository id; the channel's CheckRepositoryId takes
        /// the same ProjectId and returns nothing.
        /// </summary>
        [OperationContract]
        ServiceResult CheckRepositoryId(ProjectId projectId);

        /// <summary>
        /// Answers with a LockResult and lists in missingEntries the targets reported as missing;
        /// isLightLock chooses the light lock. Here checkInMode comes after the out parameters, but
        /// on the channel it comes before lockedTimeUtc, so keep the two orders apart when editing
        /// either.
        /// </summary>
        [OperationContract]
        LockResult Lock(ProjectEntries targets, LockerInfo lockerInfo, bool isLightLock, out IList<Rpr> missingEntries, out DateTime lockedTimeUtc, CheckInMode checkInMode);

        /// <summary>
        /// Unlike Lock, takes no check-in mode and reports no lock time.
        /// </summary>
        [OperationContract]
        LockResult Unlock(ProjectEntries targets, LockerInfo lockerInfo, out IList<Rpr> missingEntries);

        [OperationContract]
        ServiceResult GetLockCount(ProjectId projectId, LockerInfo lockerInfo, out LockCount lockCount);

        [OperationContract]
        ServiceResult GetLockStatus(ProjectEntries targets, out IDictionary<Rpr, LockStatus> statusDic);

        /// <summary>
        /// keepLocks and checkInMode travel with the targets, and the outcome comes back as a
        /// ChangedLockStatus.
        /// </summary>
        [OperationContract]
        ServiceResult UpdateLockStatusByCommitWithoutChange(ProjectId projectId, IList<Rpr> targets, bool keepLocks, LockerInfo lockerInfo, out ChangedLockStatus result, CheckInMode checkInMode);

        [OperationContract]
        ServiceResult GetLockedPaths(ProjectId projectId, LockerInfo locker, out LockerLockedPaths result);

        [OperationContract]
        ServiceResult SearchByProperty(ProjectEntries targets, SearchPropertyArgs args, out IList<Rpr> result);

        /// <summary>
        /// One property key is read for every target, and the result maps each Rpr to its value.
        /// </summary>
        [OperationContract]
        ServiceResult GetPropertyFromRepository(ProjectId projectId, IEnumerable<Rpr> targets, string key, out IDictionary<Rpr, string> result);

        /// <summary>
        /// Takes name, description and targets separately, where the channel's CreateLabel takes
        /// them bundled in a ChangeableLabelInfo.
        /// </summary>
        [OperationContract]
        ServiceResult CreateLabel(ProjectId projectId, AccountInfo accountInfo, string name, string description, IEnumerable<Rpr> targets, out LabelId labelId);

        /// <summary>
        /// The four label queries answer with LabelInfoCache, which the channel's GetLabelInfo
        /// overloads return as LabelInfo; ByTargets takes Rpr targets where the matching channel
        /// overload takes Urp.
        /// </summary>
        [OperationContract]
        ServiceResult GetLabelInfoAll(ProjectId projectId, out IList<LabelInfoCache> labelInfoCacheList);

        [OperationContract]
        ServiceResult GetLabelInfoByName(ProjectId projectId, string labelName, out IList<LabelInfoCache> labelInfoCacheList);

        [OperationContract]
        ServiceResult GetLabelInfoByTargets(ProjectId projectId, IList<Rpr> targets, out IList<LabelInfoCache> labelInfoCacheList);

        [OperationContract]
        ServiceResult GetLabelInfoByLabelId(ProjectId projectId, LabelId labelId, out LabelInfoCache labelInfoCache);

        [OperationContract]
        ServiceResult UpdateLabelInfo(ProjectId projectId, LabelId labelId, string name, string description, IEnumerable<Rpr> targets);

        [OperationContract]
        ServiceResult DeleteLabel(ProjectId projectId, LabelId labelId);

        /// <summary>
        /// The caller's AccessLibVersion goes with the request, while the channel's
        /// GetCurrentServerTime takes no argument.
        /// </summary>
        [OperationContract]
        ServiceResult GetCurrentServerTime(AccessLibVersion accessLibVersion, out DateTime serverTime);

        /// <summary>
        /// isRecursive widens the listing below each target and changeSetId names the change set
        /// listed; each result pairs a path with its kind.
        /// </summary>
        [OperationContract]
        ServiceResult GetList(ProjectId projectId, IEnumerable<Rpr> targets, bool isRecursive, ChangeSetId changeSetId, out IEnumerable<RprAndNodeKind> result);
    }

    /// <summary>The client side of the repository operations, in the accessors' terms.</summary>
    internal interface IRepositoryOperationServiceChannel
    {
        /// <summary>
        /// No service operation has this shape; it is the channel's only setter.
        /// </summary>
        void SetRepositoryId(RepositoryId id);

        void CheckRepositoryId(ProjectId projectId);

        IList<Rpr> Lock(ProjectEntries targets, LockerInfo lockerInfo, bool isLightLock, CheckInMode checkInMode, out DateTime lockedTimeUtc);

        IList<Rpr> Unlock(ProjectEntries targets, LockerInfo lockerInfo);

        LockCount GetLockCount(ProjectId projectId, LockerInfo lockerInfo);

        IDictionary<Rpr, LockStatus> GetLockStatus(ProjectEntries targets);

        ChangedLockStatus UpdateLockStatusByCommitWithoutChange( ProjectId projectId, IList<Rpr> targets, bool keepLocks, LockerInfo lockerInfo, CheckInMode checkInMode);

        LockerLockedPaths GetLockedPaths(ProjectId projectId, LockerInfo locker);

        IList<Rpr> SearchByProperty(ProjectEntries targets, SearchPropertyArgs args);

        IDictionary<Rpr, string> GetPropertyFromRepository(ProjectId projectId, IEnumerable<Rpr> targets, string key);

        LabelId CreateLabel(ProjectId projectId, AccountInfo accountInfo, ChangeableLabelInfo changeableLabelInfo);

        IList<LabelInfo> GetLabelInfo(ProjectId projectId);

        IList<LabelInfo> GetLabelInfo(ProjectId projectId, string labelName);

        IList<LabelInfo> GetLabelInfo(ProjectId projectId, IList<Urp> targets);

        LabelInfo GetLabelInfo(ProjectId projectId, LabelId labelId);

        void UpdateLabelInfo(ProjectId projectId, LabelId labelId, ChangeableLabelInfo changeableLabelInfo);

        void DeleteLabel(ProjectId projectId, LabelId labelId);

        DateTime GetCurrentServerTime();

        IEnumerable<RprAndNodeKind> GetList(ProjectId projectId, IEnumerable<Rpr> targets, bool isRecursive, ChangeSetId changeSetId);
    }
}
