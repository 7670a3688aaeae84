using System;
using System.Collections.Generic;

using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
using Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Client;
using Welbetor.IA.daltaRix.ChronusENG.Services.Version;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Label;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Channels;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    /// <summary>
    /// This class is imbued with all the knowledge needed to manipulate the repository.
    /// This includes commands such as check in and check out, estolish a working copy from the repository and show the differences between various versions.
    /// </summary>
    internal class SynchronizedRevisionServiceAccessor : IRevisionServiceAccessor
    {
        /// <summary>
        /// Every public member forwards to this single instance while holding lockObject, so at
        /// most one repository operation of this accessor runs at a time across threads.
        /// </summary>
        private RevisionServiceAccessor accessorImpl;

        /// <summary>
        /// Private and never exposed, so only the members of this class can take this lock; code
        /// outside cannot block it by locking the same object.
        /// </summary>
        private object lockObject = new object();

        /// <summary>
        /// Both constructors only build the wrapped accessor and do no repository work, so the lock
        /// is not needed until Initialize or another member is called.
        /// </summary>
        internal SynchronizedRevisionServiceAccessor(IPathHolder pathHolder, IUrpCreator urpCreator, IProjectDefinition projectDefinition, ISvnClientWrapper svnClient,IInterProcessReaderWriterLockCreator interProcessReaderWriterLockCreator, ServiceSessionConfiguration serviceSessionConfiguration, AccountInfo userAccount, string computerName, string localCacheFolder, ICommitEventNotifier commitEventNotifier, IRepositoryOperationService repositoryOperationService,RevisionServiceAccessorType type, SessionId revisionCommunicationServiceSessionId, ProductVersions productVersions)
        {
            accessorImpl = new RevisionServiceAccessor(pathHolder, urpCreator, projectDefinition, svnClient, interProcessReaderWriterLockCreator, serviceSessionConfiguration, userAccount, computerName, localCacheFolder, commitEventNotifier, repositoryOperationService, type, revisionCommunicationServiceSessionId, productVersions);
        }

        /// <summary>
        /// This overload passes no commit notifier, repository operation service, session id or
        /// product versions on to the wrapped accessor.
        /// </summary>
        internal SynchronizedRevisionServiceAccessor(IPathHolder pathHolder, IUrpCreator urpCreator, IProjectDefinition projectDefinition, ISvnClientWrapper svnClient, IInterProcessReaderWriterLockCreator interProcessReaderWriterLockCreator, ServiceSessionConfiguration serviceSessionConfiguration, AccountInfo userAccount, string computerName, string localCacheFolder, RevisionServiceAccessorType type)
        {
            accessorImpl = new RevisionServiceAccessor(pathHolder, urpCreator, projectDefinition, svnClient, interProcessReaderWriterLockCreator, serviceSessionConfiguration, userAccount, computerName, localCacheFolder, type);
        }

        /// <summary>
        /// An SvnException is thrown if the cache path does not exist or if the repository is invalid.
        /// </summary>
        public void Initialize()
        {
            // Initialize runs under the same lock as every other member, so no operation can
            // overlap it on this instance; an exception from the wrapped call leaves the lock
            // released by the lock statement.
            lock (lockObject)
            {
                this.accessorImpl.Initialize();
            }
        }

        /// <summary>
        /// Runs under the lock so the cache is never deleted while another thread is in the middle
        /// of an operation on the same working copy.
        /// </summary>
        public void DeleteProjectCache()
        {
            lock (lockObject)
            {
                this.accessorImpl.DeleteProjectCache();
            }
        }

        /// <summary>
        /// This method updates the working copy to the latest revision.
        /// </summary>
        public void SyncWorkingCopyWithRepository(IList<Urp> targets, SyncWorkingCopyWithRepositoryArgs syncWorkingCopyWithRepositoryArgs = null)
        {
            // The args may be null and are passed on as null; any default behaviour for a null
            // value is decided by the wrapped accessor.
            lock (lockObject)
            {
                this.accessorImpl.SyncWorkingCopyWithRepository(targets,syncWorkingCopyWithRepositoryArgs);
            }
        }

        /// <summary>
        /// This method updates the working copy with the latest revision. Unlike "SyncWorkingCopyWithRepository" method, current working copy is not targeted. Alternatively, a copy of the current working copy is targeted and
        /// updated, and stored into the ReferenceWorkingCopyFolder folder for later reference.
        /// </summary>
        public void GetReferenceFiles(IEnumerable<Urp> targets, GetReferenceFilesArgs getReferenceArgsFiles = null)
        {
            // The lock is held for the whole call, including the update of the reference copy, so
            // a long transfer blocks every other member of this instance.
            lock (lockObject)
            {
                this.accessorImpl.GetReferenceFiles(targets,getReferenceArgsFiles);
            }
        }

        /// <summary>
        /// This method update the working copy with the revision indicated by the label
        /// </summary>
        public void GetLabelledFiles(IEnumerable<Urp> targets, GetLabelledFilesArgs getLabelledArgsFiles)
        {
            lock (lockObject)
            {
                this.accessorImpl.GetLabelledFiles(targets, getLabelledArgsFiles);
            }
        }

        /// <summary>
        /// This method may only be called when a folder or a file is conflicted or is in a Tree-Conflict state.
        /// If the file is in just a pure 'conflicted' state (no Tree-Conflict) then ConflictHandling may be
        /// any value. If the file is in a Tree-Conflict state then:
        /// 
        ///     ConflictHandling = 
        ///         > ConflictHandling.AcceptMine: Use this value to modify the working copy such that it keeps all the changes
        ///                                        of the file as specified in the local working copy.
        /// 
        ///         > ConflictHandling.AcceptTheirs: Use this value to modify the working copy such that it keeps all the changes
        ///                                          of the file as specified in the repository.
        ///         
        /// </summary>
        public void Resolve(IList<Urp> targets, ConflictHandling conflictHandling)
        {
            lock (lockObject)
            {
                this.accessorImpl.Resolve(targets,conflictHandling);
            }
        }

        /// <summary>
        /// This method will commit targets to the repository.
        /// </summary>
        public CommitResult Commit(IList<Urp> targets, CommitArgs commitArgs = null)
        {
            // The return happens inside the lock, so the result is produced before the lock is
            // released.
            lock (lockObject)
            {
                return this.accessorImpl.Commit(targets,commitArgs);
            }
        }

        public CommitResult Commit(IList<Urp> targets, CheckInMode mode, CommitArgs commitArgs = null)
        {
            lock (lockObject)
            {
                return this.accessorImpl.Commit(targets, mode, commitArgs);
            }
        }

        /// <summary>
        /// This method discards all the modified changes in the <code>targets</code> within the working copy.
        /// </summary>
        public void RollbackModification(IList<Urp> targets)
        {
            lock (lockObject)
            {
                this.accessorImpl.RollbackModification(targets);
            }
        }

        /// <summary>
        /// This method discards all the modified changes in the <code>targets</code> within the working copy.
        /// </summary>
        public void RollbackModification(IList<Urp> targets, bool isRecursive)
        {
            lock (lockObject)
            {
                this.accessorImpl.RollbackModification(targets, isRecursive);
            }
        }

        /// <summary>
        /// This method will lock the targets in the repository.
        /// </summary>
        public IEnumerable<Urp> Lock(IList<Urp> targets, bool isRecursive = false, bool isLightLock = false)
        {
            // Only this process's threads are serialized here; the lock does not cover other
            // processes using the same working copy.
            lock (lockObject)
            {
                return this.accessorImpl.Lock(targets, isRecursive,isLightLock);
            }
        }

        public IEnumerable<Urp> Lock(IList<Urp> targets, CheckInMode mode, bool isRecursive = false, bool isLightLock = false)
        {
            lock (lockObject)
            {
                return this.accessorImpl.Lock(targets, mode, isRecursive, isLightLock);
            }
        }

        /// <summary>
        /// This method will unlock the targets in the repository.
        /// </summary>
        public IEnumerable<Urp> Unlock(IList<Urp> targets, bool isRecursive = false)
        {
            lock (lockObject)
            {
                return this.accessorImpl.Unlock(targets, isRecursive);
            }
        }

        /// <summary>
        /// This method obtains the lock status of the targets in the local working copy.
        /// 
        /// This method may return LockStatus.None even when the file is locked in the repository.
        /// This behaviour occurs when the file has not been referenced since lockCache was last updated.
        /// </summary>
        public IDictionary<Urp, LockStatus> GetLockStatusFromWorkingCopy(IList<Urp> targets, out LockCacheStatus lockCacheStatus,bool isRecursive = false)
        {
            // An out parameter must be assigned on every path before return; this assignment
            // satisfies that rule before the wrapped call overwrites it.
            lockCacheStatus = null;
            // If the wrapped call throws, the caller still sees lockCacheStatus as null from the
            // assignment above.
            lock (lockObject)
            {
                return this.accessorImpl.GetLockStatusFromWorkingCopy(targets, out lockCacheStatus, isRecursive);
            }
        }

        /// <summary>
        /// This method obtains the lock status of the targets from the repository.
        /// </summary>
        public IDictionary<Urp, LockStatus> GetLockStatusFromRepository(IList<Urp> targets, bool isRecursive = false)
        {
            lock (lockObject)
            {
                return this.accessorImpl.GetLockStatusFromRepository(targets, isRecursive);
            }
        }

        /// <summary>
        /// Reads the lock cache state under the same lock as the operations that change it, so the
        /// answer is consistent with no concurrent update in flight.
        /// </summary>
        public bool IsLockCacheSynchronized()
        {
            lock (lockObject)
            {
                return this.accessorImpl.IsLockCacheSynchronized();
            }
        }

        /// <summary>
        /// This method adds targets to the working copy
        /// </summary>
        public void RegisterToWorkingCopy(IList<Urp> targets)
        {
            lock (lockObject)
            {
                this.accessorImpl.RegisterToWorkingCopy(targets);
            }
        }

        /// <summary>
        /// This method deletes targets to the working copy
        /// </summary>
        public void DeleteFromWorkingCopy(IList<Urp> targets)
        {
            lock (lockObject)
            {
                this.accessorImpl.DeleteFromWorkingCopy(targets);
            }
        }

        /// <summary>
        /// This method registers property to working copies
        /// </summary>
        public void SetProperty(IList<Urp> targets, string propertyName, string value)
        {
            lock (lockObject)
            {
                this.accessorImpl.SetProperty(targets, propertyName, value);
            }
        }

        /// <summary>
        /// This method deletes property from working copies
        /// </summary>
        public void DeleteProperty(IList<Urp> targets, string propertyName)
        {
            lock (lockObject)
            {
                this.accessorImpl.DeleteProperty(targets, propertyName);
            }
        }

        /// <summary>
        /// This method obtains all properties from working copies
        /// </summary>
        public IDictionary<Urp, IDictionary<string, string>> GetProperty(IList<Urp> targets)
        {
            lock (lockObject)
            {
                return this.accessorImpl.GetProperty(targets);
            }
        }

        public IDictionary<Urp, string> GetPropertyFromRepository(IList<Urp> targets, string key)
        {
            lock (lockObject)
            {
                return this.accessorImpl.GetPropertyFromRepository(targets, key);
            }
        }

        /// <summary>
        /// Depth defaults to TargetOnly, so without an explicit depth only the listed targets are
        /// reported, not their children.
        /// </summary>
        public IDictionary<Urp, RevisionStatus> GetRevisionStatus(IEnumerable<Urp> targets, Depth depth = Depth.TargetOnly)
        {
            lock (lockObject)
            {
                return this.accessorImpl.GetRevisionStatus(targets, depth);
            }
        }

        public IDictionary<Urp, RevisionStatusFromWorkingCopy> GetRevisionStatusFromWorkingCopy(IEnumerable<Urp> targets, Depth depth = Depth.TargetOnly)
        {
            lock (lockObject)
            {
                return this.accessorImpl.GetRevisionStatusFromWorkingCopy(targets, depth);
            }

        }

        public IDictionary<Urp, RevisionStatusFromRepository> GetRevisionStatusFromRepository(IEnumerable<Urp> targets,
            Depth depth = Depth.TargetOnly)
        {
            lock (lockObject)
            {
                return this.accessorImpl.GetRevisionStatusFromRepository(targets, depth);
            }
        }

        public IDictionary<Urp, RevisionStatusFromRepository> GetRevisionStatusFromRepositoryOfMaster(IEnumerable<Urp> targets)
        {
            lock (lockObject)
            {
                return this.accessorImpl.GetRevisionStatusFromRepositoryOfMaster(targets);
            }
        }

        /// <summary>
        /// A null target is a valid call and is passed on unchanged; how null is read is up to the
        /// wrapped accessor.
        /// </summary>
        public IList<ChangeSetInformation> GetChangeSetInformationList(Urp target = null)
        {
            lock (lockObject)
            {
                return this.accessorImpl.GetChangeSetInformationList(target);
            }
        }

        public IList<ChangeSetInformation> GetChangeSetInformationList(Urp target, ListRange listRange)
        {
            lock (lockObject)
            {
                return this.accessorImpl.GetChangeSetInformationList(target,listRange);
            }
        }

        public IList<ChangeSetInformation> GetChangeSetInformationList(IList<Urp> targets, ListRange listRange, Urp parentFolderNotDeleted = null)
        {
            lock (lockObject)
            {
                return this.accessorImpl.GetChangeSetInformationList(targets,listRange,parentFolderNotDeleted);
            }
        }

        public IList<ChangeSetInformation> GetChangeSetInformationList(IList<Urp> targets, Urp parentFolderNotDeleted)
        {
            lock (lockObject)
            {
                return this.accessorImpl.GetChangeSetInformationList(targets, parentFolderNotDeleted);
            }
        }
        
        public ChangeSetInformation GetChangeSetInformation(ChangeSetId changeSetId)
        {
            lock (lockObject)
            {
                return this.accessorImpl.GetChangeSetInformation(changeSetId);
            }
        }

        public ChangeSetId GetChangeSetId(DateTime dateTime)
        {
            lock (lockObject)
            {
                return this.accessorImpl.GetChangeSetId(dateTime);
            }
        }

        /// <summary>
        /// Sequences returned from here are handed back as is; if the wrapped accessor returns a
        /// deferred sequence, enumerating it later happens outside this lock.
        /// </summary>
        public IEnumerable<Urp> SearchProperty(IList<Urp> targets, SearchPropertyArgs searchPropertyArgs)
        {
            lock (lockObject)
            {
                return this.accessorImpl.SearchProperty(targets, searchPropertyArgs);
            }
        }

        public void UpdateChangeSetInformation(ChangeSetId changeSetId, AdditionalChangeSetInformation additionalChangeSetInformation)
        {
            lock (lockObject)
            {
                this.accessorImpl.UpdateChangeSetInformation(changeSetId, additionalChangeSetInformation);
            }
        }

        public LabelId CreateLabel(ChangeableLabelInfo changeableLabelInfo)
        {
            lock (lockObject)
            {
                return this.accessorImpl.CreateLabel(changeableLabelInfo);
            }
        }

        public void UpdateLabelInfo(LabelId labelId, ChangeableLabelInfo changeableLabelInfo)
        {
            lock (lockObject)
            {
                this.accessorImpl.UpdateLabelInfo(labelId, changeableLabelInfo);
            }
        }

        public void DeleteLabel(LabelId id)
        {
            lock (lockObject)
            {
                this.accessorImpl.DeleteLabel(id);
            }
        }

        public IList<LabelInfo> GetLabelInfo()
        {
            lock (lockObject)
            {
                return this.accessorImpl.GetLabelInfo();
            }
        }

        public IList<LabelInfo> GetLabelInfo(string labelName)
        {
            lock (lockObject)
            {
                return this.accessorImpl.GetLabelInfo(labelName);
            }
        }

        public IList<LabelInfo> GetLabelInfo(IList<Urp> targets)
        {
            lock (lockObject)
            {
                return this.accessorImpl.GetLabelInfo(targets);
            }
        }

        public LabelInfo GetLabelInfo(LabelId labelId)
        {
            lock (lockObject)
            {
                return this.accessorImpl.GetLabelInfo(labelId);
            }
        }

        /// <summary>
        /// This method will delete targets from the repository.
        /// </summary>
        public void DeleteFromRepository(IEnumerable<Urp> targets, DeleteFromRepositoryArgs args = null)
        {
            lock (lockObject)
            {
                this.accessorImpl.DeleteFromRepository(targets,args);
            }
        }

        public void DeleteFromRepository(IEnumerable<Urp> targets, CheckInMode mode, DeleteFromRepositoryArgs args = null)
        {
            lock (lockObject)
            {
                this.accessorImpl.DeleteFromRepository(targets,mode, args);
            }
        }

        /// <summary>
        /// This method returns Differencekind representing that differeces are in "properties", "file contents", "none",or"properties and file contents".
        /// </summary>
        public DifferenceKind GetDifference(Urp target, ChangeSetId from, ChangeSetId to)
        {
            lock (lockObject)
            {
                return this.accessorImpl.GetDifference(target,from,to);
            }
        }

        /// <summary>
        /// This method returns URPs in Repository that matches key.  
        /// </summary>
        public IList<Urp> SearchRepository(Urp target, string key, SearchRepositoryOption searchRepositoryOption = SearchRepositoryOption.File)
        {
            lock (lockObject)
            {
                return this.accessorImpl.SearchRepository(target,key,searchRepositoryOption);
            }
        }

        /// <summary>
        /// Even a read of the server time waits for any operation in progress on this instance,
        /// because every member shares one lock.
        /// </summary>
        public DateTime GetCurrentServerTime()
        {
            lock (lockObject)
            {
                return this.accessorImpl.GetCurrentServerTime();
            }
        }

        /// <summary>
        /// This method will resolve conflict staus as working copy when conflict occur in svn communication.
        /// This method use when user desire to remark working files instead of repository file.
        /// </summary>
        public ResolveConflictAsWorkingCopyResult ResolveConflictAsWorkingCopy(IList<Urp> targets)
        {
            lock (lockObject)
            {
                return this.accessorImpl.ResolveConflictAsWorkingCopy(targets);
            }
        }

        /// <summary>
        /// This method will resolve conflict staus as working copy when conflict occur in svn communication.
        /// This method use when user desire to remark working files instead of repository file.
        /// isRecursive parameter is no effect if targets exclude directory.
        /// </summary>
        public ResolveConflictAsWorkingCopyResult ResolveConflictAsWorkingCopy(IList<Urp> targets, bool isRecursive)
        {
            lock (lockObject)
            {
                return this.accessorImpl.ResolveConflictAsWorkingCopy(targets,isRecursive);
            }
        }

        /// <summary>
        /// This method registers product version property to working copies
        /// </summary>
        public void SetVersionProperty(IList<Urp> targets, ProductVersions productVersions)
        {
            lock (lockObject)
            {
                this.accessorImpl.SetVersionProperty(targets, productVersions);
            }
        }

        /// <summary>
        /// This method deletes product version property from working copies
        /// </summary>
        public void DeleteVersionProperty(IList<Urp> targets)
        {
            lock (lockObject)
            {
                this.accessorImpl.DeleteVersionProperty(targets);
            }
        }

        /// <summary>
        /// This method obtains all product version property from working copies
        /// </summary>
        public IDictionary<Urp, ProductVersions> GetVersionProperty(IList<Urp> targets)
        {
            lock (lockObject)
            {
                return this.accessorImpl.GetVersionProperty(targets);
            }
        }

        /// <summary>
        /// This method obtains latest all version property from repositories
        /// </summary>
        public IDictionary<Urp, ProductVersions> GetVersionPropertyFromRepository(IList<Urp> targets)
        {
            lock (lockObject)
            {
                return this.accessorImpl.GetVersionPropertyFromRepository(targets);
            }
        }

        /// <summary>
        /// This method obtain a property in repository by URP of specific changeSetId.
        /// </summary>
        public IDictionary<Urp, string> GetPropertyFromRepository(IList<Urp> targets, string key, ChangeSetId changeSetId)
        {
            lock (lockObject)
            {
                return this.accessorImpl.GetPropertyFromRepository(targets,key,changeSetId);
            }
        }

        /// <summary>
        /// This method obtain all property in repository by URP of specific changeSetId.
        /// </summary>
        public IDictionary<Urp, IDictionary<string, string>> GetPropertyFromRepository(IList<Urp> targets, ChangeSetId changeSetId)
        {
            lock (lockObject)
            {
                return this.accessorImpl.GetPropertyFromRepository(targets, changeSetId);
            }
        }

        /// <summary>
        /// This method lists the entries under the targets in the repository at the given changeSetId.
        /// </summary>
        public IEnumerable<Urp> ListEntriesFromRepository(IEnumerable<Urp> targets, Depth depth, ChangeSetId changeSetId)
        {
            // The returned sequence is only protected while this method runs; any deferred
            // enumeration after return is not covered by the lock.
            lock (lockObject)
            {
                return this.accessorImpl.ListEntriesFromRepository(targets, depth, changeSetId);
            }
        }
    }
}
