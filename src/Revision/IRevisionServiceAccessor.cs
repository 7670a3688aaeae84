/*
 * Declares the version-control operations on one project's working copy and its repository:
 * syncing and fetching files, committing and rolling back, locks, properties, revision status,
 * change-set history, labels and repository listing. Targets are given as Urp paths, and results
 * come back keyed by Urp. Unlike IRepositoryOperationServiceChannel, none of the methods take a
 * ProjectId. Many pairs of overloads differ only by an added CheckInMode, recursion flag or change
 * set.
 */
using System;
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Label;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
using Welbetor.IA.daltaRix.ChronusENG.Services.Version;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    /// <summary>
    /// Version control of a project working copy: the operations of RevisionServiceAccessor and
    /// the accessors that wrap it.
    /// </summary>
    public interface IRevisionServiceAccessor
    {
        void Initialize();

        void DeleteProjectCache();

        void SyncWorkingCopyWithRepository(IList<Urp> targets, SyncWorkingCopyWithRepositoryArgs syncWorkingCopyWithRepositoryArgs = null);

        void GetReferenceFiles(IEnumerable<Urp> targets, GetReferenceFilesArgs getReferenceArgsFiles = null);

        void GetLabelledFiles(IEnumerable<Urp> targets, GetLabelledFilesArgs getLabelledArgsFiles);

        /// <summary>
        /// The overload without CheckInMode leaves the mode to the implementation; commitArgs may
        /// be omitted in both.
        /// </summary>
        CommitResult Commit(IList<Urp> targets, CommitArgs commitArgs = null);

        CommitResult Commit(IList<Urp> targets, CheckInMode mode, CommitArgs commitArgs = null);

        void RollbackModification(IList<Urp> targets);

        void RollbackModification(IList<Urp> targets, bool isRecursive);

        /// <summary>
        /// isRecursive and isLightLock both default to false, so only the named targets get a
        /// normal lock unless asked otherwise.
        /// </summary>
        IEnumerable<Urp> Lock(IList<Urp> targets, bool isRecursive = false, bool isLightLock = false);

        IEnumerable<Urp> Lock(IList<Urp> targets, CheckInMode mode, bool isRecursive = false, bool isLightLock = false);

        IEnumerable<Urp> Unlock(IList<Urp> targets, bool isRecursive = false);

        /// <summary>
        /// Reads the lock status kept in the working copy and reports through lockCacheStatus how
        /// that cache stands; IsLockCacheSynchronized and the repository variant give the other
        /// views.
        /// </summary>
        IDictionary<Urp, LockStatus> GetLockStatusFromWorkingCopy(IList<Urp> targets, out LockCacheStatus lockCacheStatus,bool isRecursive = false);

        IDictionary<Urp, LockStatus> GetLockStatusFromRepository(IList<Urp> targets, bool isRecursive = false);

        bool IsLockCacheSynchronized();

        void RegisterToWorkingCopy(IList<Urp> targets);

        void DeleteFromWorkingCopy(IList<Urp> targets);

        void SetProperty(IList<Urp> targets, string propertyName, string value);

        void DeleteProperty(IList<Urp> targets, string propertyName);

        IDictionary<Urp, IDictionary<string, string>> GetProperty(IList<Urp> targets);

        IDictionary<Urp, string> GetPropertyFromRepository(IList<Urp> targets, string key);

        /// <summary>
        /// Depth defaults to TargetOnly, so without it only the targets themselves are reported.
        /// </summary>
        IDictionary<Urp, RevisionStatus> GetRevisionStatus(IEnumerable<Urp> targets, Depth depth = Depth.TargetOnly);

        IDictionary<Urp, RevisionStatusFromWorkingCopy> GetRevisionStatusFromWorkingCopy(IEnumerable<Urp> targets, Depth depth = Depth.TargetOnly);

        IDictionary<Urp, RevisionStatusFromRepository> GetRevisionStatusFromRepository(IEnumerable<Urp> targets, Depth depth = Depth.TargetOnly);

        IDictionary<Urp, RevisionStatusFromRepository> GetRevisionStatusFromRepositoryOfMaster(IEnumerable<Urp> targets);

        /// <summary>
        /// target may be left null in this overload, and parentFolderNotDeleted also defaults to
        /// null where it is optional.
        /// </summary>
        IList<ChangeSetInformation> GetChangeSetInformationList(Urp target = null);

        IList<ChangeSetInformation> GetChangeSetInformationList(Urp target, ListRange listRange);

        IList<ChangeSetInformation> GetChangeSetInformationList(IList<Urp> targets, ListRange listRange, Urp parentFolderNotDeleted = null);

        IList<ChangeSetInformation> GetChangeSetInformationList(IList<Urp> targets, Urp parentFolderNotDeleted);

        ChangeSetInformation GetChangeSetInformation(ChangeSetId changeSetId);

        /// <summary>
        /// Maps a point in time to a ChangeSetId.
        /// </summary>
        ChangeSetId GetChangeSetId(DateTime dateTime);

        IEnumerable<Urp> SearchProperty(IList<Urp> targets, SearchPropertyArgs searchPropertyArgs);

        void UpdateChangeSetInformation(ChangeSetId changeSetId, AdditionalChangeSetInformation additionalChangeSetInformation);

        /// <summary>
        /// Unlike those of IRepositoryOperationServiceChannel, the label operations here take no
        /// ProjectId; they take or return the ChangeableLabelInfo and LabelInfo types.
        /// </summary>
        LabelId CreateLabel(ChangeableLabelInfo changeableLabelInfo);

        void UpdateLabelInfo(LabelId labelId, ChangeableLabelInfo changeableLabelInfo);

        void DeleteLabel(LabelId id);

        IList<LabelInfo> GetLabelInfo();

        IList<LabelInfo> GetLabelInfo(string labelName);

        IList<LabelInfo> GetLabelInfo(IList<Urp> targets);

        LabelInfo GetLabelInfo(LabelId labelId);

        void DeleteFromRepository(IEnumerable<Urp> targets, DeleteFromRepositoryArgs args = null);

        void DeleteFromRepository(IEnumerable<Urp> targets, CheckInMode mode, DeleteFromRepositoryArgs args = null);

        DifferenceKind GetDifference(Urp target, ChangeSetId from, ChangeSetId to);

        /// <summary>
        /// searchRepositoryOption defaults to File, so folders are left out unless FileAndDirectory
        /// is given.
        /// </summary>
        IList<Urp> SearchRepository(Urp target, string key, SearchRepositoryOption searchRepositoryOption = SearchRepositoryOption.File);

        DateTime GetCurrentServerTime();

        ResolveConflictAsWorkingCopyResult ResolveConflictAsWorkingCopy(IList<Urp> targets);

        ResolveConflictAsWorkingCopyResult ResolveConflictAsWorkingCopy(IList<Urp> targets, bool isRecursive);

        void SetVersionProperty(IList<Urp> targets, ProductVersions productVersions);

        void DeleteVersionProperty(IList<Urp> targets);

        IDictionary<Urp, ProductVersions> GetVersionProperty(IList<Urp> targets);

        IDictionary<Urp, ProductVersions> GetVersionPropertyFromRepository(IList<Urp> targets);

        /// <summary>
        /// Reads one key at a given change set; the next overload reads every property, keyed by
        /// name under each Urp.
        /// </summary>
        IDictionary<Urp, string> GetPropertyFromRepository(IList<Urp> targets, string key, ChangeSetId changeSetId);

        IDictionary<Urp, IDictionary<string, string>> GetPropertyFromRepository(IList<Urp> targets, ChangeSetId changeSetId);

        /// <summary>
        /// Both depth and changeSetId are required here, unlike the default depth of
        /// GetRevisionStatus.
        /// </summary>
        IEnumerable<Urp> ListEntriesFromRepository(IEnumerable<Urp> targets, Depth depth, ChangeSetId changeSetId);
    }
}
