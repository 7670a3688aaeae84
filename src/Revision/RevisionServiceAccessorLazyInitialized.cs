/*
 * Wraps another revision service accessor and delays its Initialize until a revision operation
 * first needs it. Every interface method except Initialize calls LazyInitialize and then passes
 * its arguments and result unchanged to the wrapped accessor. LazyInitialize logs the calling
 * member's name and runs the wrapped Initialize while isInitialized is false, setting the flag
 * only after that call returns. The explicit Initialize runs the wrapped initialization at once
 * only when the working copy lacks a .svn folder.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;
using Welbetor.IA.daltaRix.ChronusENG.Services.Version;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    /// <summary>
    /// <see cref="IRevisionServiceAccessor"/> を遅延初期化可能な実装です。
    /// </summary>
    internal class RevisionServiceAccessorLazyInitialized : IRevisionServiceAccessor
    {
        /// <summary>
        /// ロガー取得
        /// </summary>
        private readonly ILogger logger;
        /// <summary>
        /// 実装
        /// </summary>
        private readonly IRevisionServiceAccessor accessorImpl;
        /// <summary>
        /// パス
        /// </summary>
        private readonly IPathHolder pathHolder;
        /// <summary>
        /// 初期化済か否か
        /// </summary>
        private bool isInitialized;

        #region コンストラクタ
        /// <summary>
        /// 生成する
        /// </summary>
        /// <param name="accessor">初期化可能なRevisionServiceAccessor</param>
        /// <param name="pathHolder">Pathフォルダ</param>
        internal RevisionServiceAccessorLazyInitialized(IRevisionServiceAccessor accessor, IPathHolder pathHolder)
        {
            // Note:パラメータ null チェック
            ArgumentChecker.CheckNull(accessor, nameof(accessor));
            // Both arguments are checked before any field is set, so a failed check throws before
            // the object is usable.
            ArgumentChecker.CheckNull(pathHolder, nameof(pathHolder));
            // The wrapped accessor is not initialized here; construction stays cheap, and the
            // first LazyInitialize call does that work.
            accessorImpl = accessor;
            this.pathHolder = pathHolder;
            // The logger is obtained for this instance, and LazyInitialize writes an info entry
            // through it on every forwarded call.
            logger = LoggerManager.Instance.GetLoggerByObject(this);
        }
        #endregion

        #region IRevisionServiceAccessor メンバー

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.Initialize" /> です。
        /// </summary>
        /// <remarks>断続的な初期化不要状態になるため特別に早期初期化できる機能を提供します。</remarks>
        public void Initialize()
        {
            // A missing .svn folder under the working copy path means the working copy is not set
            // up, so initialization runs now. When the folder exists, the wrapped Initialize waits
            // for the first operation.
            if (!System.IO.Directory.Exists(System.IO.Path.Combine(pathHolder.WorkingCopyPath, ".svn")))
            {
                // Goes through LazyInitialize, so the flag is set and later calls skip the work;
                // CallerMemberName logs this call as Initialize.
                LazyInitialize();
            }
            else
            {
                // isInitialized stays false on this path, so the next forwarded call still
                // triggers the wrapped Initialize.
                logger.Info("Initialize is not performend. It will be made as it is needed.");
            }
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.DeleteProjectCache" /> です。
        /// </summary>
        public void DeleteProjectCache()
        {
            // Even cache deletion initializes the wrapped accessor first, as every forwarding
            // method below does.
            LazyInitialize();
            accessorImpl.DeleteProjectCache();
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.SyncWorkingCopyWithRepository" /> です。
        /// </summary>
        public void SyncWorkingCopyWithRepository(IList<Urp> targets, SyncWorkingCopyWithRepositoryArgs syncWorkingCopyWithRepositoryArgs = null)
        {
            // A null args value is passed on as null; any default is left to the wrapped accessor.
            LazyInitialize();
            accessorImpl.SyncWorkingCopyWithRepository(targets, syncWorkingCopyWithRepositoryArgs);
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.GetReferenceFiles" /> です。
        /// </summary>
        public void GetReferenceFiles(IEnumerable<Urp> targets, GetReferenceFilesArgs getReferenceArgsFiles = null)
        {
            // Targets are forwarded as an IEnumerable without being enumerated here, so a lazy
            // sequence is evaluated only by the wrapped accessor.
            LazyInitialize();
            accessorImpl.GetReferenceFiles(targets, getReferenceArgsFiles);
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.GetLabelledFiles" /> です。
        /// </summary>
        public void GetLabelledFiles(IEnumerable<Urp> targets, GetLabelledFilesArgs getLabelledArgsFiles)
        {
            // Unlike the reference overload, the label args have no default here and are passed
            // through as received.
            LazyInitialize();
            accessorImpl.GetLabelledFiles(targets, getLabelledArgsFiles);
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.Commit(IList<Urp>,CommitArgs)" />です。
        /// </summary>
        public CommitResult Commit(IList<Urp> targets, CommitArgs commitArgs = null)
        {
            LazyInitialize();
            // The CommitResult comes straight from the wrapped accessor; nothing in this layer
            // inspects or changes it.
            return accessorImpl.Commit(targets, commitArgs);
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.Commit(IList<Urp>,CheckInMode,CommitArgs)" />です。
        /// </summary>
        public CommitResult Commit(IList<Urp> targets, CheckInMode mode, CommitArgs commitArgs = null)
        {
            LazyInitialize();
            // This overload shares the Commit name, so its log line cannot be told apart from the
            // other Commit overload.
            return accessorImpl.Commit(targets, mode, commitArgs);
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.RollbackModification(IList<Urp>)" />です。
        /// </summary>
        public void RollbackModification(IList<Urp> targets)
        {
            LazyInitialize();
            accessorImpl.RollbackModification(targets);
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.RollbackModification(IList<Urp>,bool)" />です。
        /// </summary>
        public void RollbackModification(IList<Urp> targets, bool isRecursive)
        {
            LazyInitialize();
            // Both rollback overloads log as RollbackModification, and the recursive flag is
            // forwarded untouched.
            accessorImpl.RollbackModification(targets, isRecursive);
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.Lock(IList<Urp>,bool,bool)" />です。
        /// </summary>
        public IEnumerable<Urp> Lock(IList<Urp> targets, bool isRecursive = false, bool isLightLock = false)
        {
            LazyInitialize();
            // Callers holding the interface type get the interface's defaults for omitted flags;
            // the defaults declared here apply only to calls made through this class.
            return accessorImpl.Lock(targets, isRecursive, isLightLock);
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.Lock(IList<Urp>,CheckInMode,bool,bool)" />です。
        /// </summary>
        public IEnumerable<Urp> Lock(IList<Urp> targets, CheckInMode mode, bool isRecursive = false, bool isLightLock = false)
        {
            LazyInitialize();
            // The mode overload returns the wrapped accessor's sequence of locked paths as is.
            return accessorImpl.Lock(targets, mode, isRecursive, isLightLock);
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.Unlock(IList<Urp>,bool)" />です。
        /// </summary>
        public IEnumerable<Urp> Unlock(IList<Urp> targets, bool isRecursive = false)
        {
            LazyInitialize();
            // Unlock likewise returns the wrapped sequence directly, without copying or
            // enumerating it.
            return accessorImpl.Unlock(targets, isRecursive);
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.GetLockStatusFromWorkingCopy(IList<Urp>,bool)" />です。
        /// </summary>
        public IDictionary<Urp, LockStatus> GetLockStatusFromWorkingCopy(IList<Urp> targets, out LockCacheStatus lockCacheStatus, bool isRecursive = false)
        {
            LazyInitialize();
            // The out value is assigned by the wrapped accessor. If LazyInitialize throws first,
            // the method exits by exception, so the out rule still holds.
            return accessorImpl.GetLockStatusFromWorkingCopy(targets, out lockCacheStatus, isRecursive);
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.GetLockStatusFromRepository" />です。
        /// </summary>
        public IDictionary<Urp, LockStatus> GetLockStatusFromRepository(IList<Urp> targets, bool isRecursive = false)
        {
            LazyInitialize();
            // Reading lock status from the repository still initializes the wrapped accessor
            // first.
            return accessorImpl.GetLockStatusFromRepository(targets, isRecursive);
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.IsLockCacheSynchronized"/>です。
        /// </summary>
        public bool IsLockCacheSynchronized()
        {
            LazyInitialize();
            // Checking cache synchronization also counts as first use and can trigger
            // initialization.
            return accessorImpl.IsLockCacheSynchronized();
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.RegisterToWorkingCopy(IList<Urp>)" />です。
        /// </summary>
        public void RegisterToWorkingCopy(IList<Urp> targets)
        {
            LazyInitialize();
            accessorImpl.RegisterToWorkingCopy(targets);
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.DeleteFromWorkingCopy(IList<Urp>)" />です。
        /// </summary>
        public void DeleteFromWorkingCopy(IList<Urp> targets)
        {
            LazyInitialize();
            // Working copy add and delete go through the same initialize-then-forward step.
            accessorImpl.DeleteFromWorkingCopy(targets);
        }

        /// <summary>
        ///  <see cref="IRevisionServiceAccessor.SetProperty" />です。
        /// </summary>
        public void SetProperty(IList<Urp> targets, string propertyName, string value)
        {
            LazyInitialize();
            // The property name and value are forwarded without checks in this layer.
            accessorImpl.SetProperty(targets, propertyName, value);
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.DeleteProperty" />です。
        /// </summary>
        public void DeleteProperty(IList<Urp> targets, string propertyName)
        {
            LazyInitialize();
            accessorImpl.DeleteProperty(targets, propertyName);
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.GetProperty" />です。
        /// </summary>
        public IDictionary<Urp, IDictionary<string, string>> GetProperty(IList<Urp> targets)
        {
            LazyInitialize();
            // The nested dictionary is returned as produced by the wrapped accessor.
            return accessorImpl.GetProperty(targets);
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.GetPropertyFromRepository(IList<Urp>,string)" />です。
        /// </summary>
        public IDictionary<Urp, string> GetPropertyFromRepository(IList<Urp> targets, string key)
        {
            LazyInitialize();
            return accessorImpl.GetPropertyFromRepository(targets, key);
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.GetRevisionStatus" />です。
        /// </summary>
        public IDictionary<Urp, RevisionStatus> GetRevisionStatus(IEnumerable<Urp> targets, Depth depth = Depth.TargetOnly)
        {
            LazyInitialize();
            // Depth defaults to TargetOnly for calls through this class; as with Lock, interface
            // callers get the interface's default.
            return accessorImpl.GetRevisionStatus(targets, depth);
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.GetRevisionStatusFromWorkingCopy" />です。
        /// </summary>
        public IDictionary<Urp, RevisionStatusFromWorkingCopy> GetRevisionStatusFromWorkingCopy(IEnumerable<Urp> targets, Depth depth = Depth.TargetOnly)
        {
            LazyInitialize();
            return accessorImpl.GetRevisionStatusFromWorkingCopy(targets, depth);
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.GetRevisionStatusFromRepository" />です。
        /// </summary>
        public IDictionary<Urp, RevisionStatusFromRepository> GetRevisionStatusFromRepository(IEnumerable<Urp> targets, Depth depth = Depth.TargetOnly)
        {
            LazyInitialize();
            return accessorImpl.GetRevisionStatusFromRepository(targets, depth);
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.GetRevisionStatusFromRepositoryOfMaster" />です。
        /// </summary>
        public IDictionary<Urp, RevisionStatusFromRepository> GetRevisionStatusFromRepositoryOfMaster(IEnumerable<Urp> targets)
        {
            LazyInitialize();
            // The master variant takes no depth argument and forwards only the targets.
            return accessorImpl.GetRevisionStatusFromRepositoryOfMaster(targets);
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.GetChangeSetInformationList(Urp)" />です。
        /// </summary>
        public IList<ChangeSetInformation> GetChangeSetInformationList(Urp target = null)
        {
            LazyInitialize();
            // A null target is forwarded as null, and its meaning is decided by the wrapped
            // accessor.
            return accessorImpl.GetChangeSetInformationList(target);
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.GetChangeSetInformationList(Urp,ListRange)" />です。
        /// </summary>
        public IList<ChangeSetInformation> GetChangeSetInformationList(Urp target, ListRange listRange)
        {
            LazyInitialize();
            // The ListRange carries the converted revision bounds and cap, and it is forwarded as
            // the same instance.
            return accessorImpl.GetChangeSetInformationList(target, listRange);
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.GetChangeSetInformationList(IList<Urp>,ListRange,Urp)" />です。
        /// </summary>
        public IList<ChangeSetInformation> GetChangeSetInformationList(IList<Urp> targets, ListRange listRange, Urp parentFolderNotDeleted = null)
        {
            LazyInitialize();
            // parentFolderNotDeleted defaults to null here and is forwarded alongside the range.
            return accessorImpl.GetChangeSetInformationList(targets, listRange, parentFolderNotDeleted);
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.GetChangeSetInformationList(IList<Urp>,Urp)" />です。
        /// </summary>
        public IList<ChangeSetInformation> GetChangeSetInformationList(IList<Urp> targets, Urp parentFolderNotDeleted)
        {
            LazyInitialize();
            // This overload takes no ListRange and forwards only the targets and the parent
            // folder.
            return accessorImpl.GetChangeSetInformationList(targets, parentFolderNotDeleted);
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.GetChangeSetInformation" />です。
        /// </summary>
        public ChangeSetInformation GetChangeSetInformation(ChangeSetId changeSetId)
        {
            LazyInitialize();
            return accessorImpl.GetChangeSetInformation(changeSetId);
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.GetChangeSetId" />です。
        /// </summary>
        public ChangeSetId GetChangeSetId(DateTime dateTime)
        {
            LazyInitialize();
            // The time is forwarded as received, with no time zone conversion in this layer.
            return accessorImpl.GetChangeSetId(dateTime);
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.SearchProperty" />です。
        /// </summary>
        public IEnumerable<Urp> SearchProperty(IList<Urp> targets, SearchPropertyArgs searchPropertyArgs)
        {
            LazyInitialize();
            return accessorImpl.SearchProperty(targets, searchPropertyArgs);
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.UpdateChangeSetInformation" />です。
        /// </summary>
        public void UpdateChangeSetInformation(ChangeSetId changeSetId, AdditionalChangeSetInformation additionalChangeSetInformation)
        {
            LazyInitialize();

            // Initialization completes before the change set information is updated, so a throwing
            // Initialize prevents the update.
            accessorImpl.UpdateChangeSetInformation(changeSetId, additionalChangeSetInformation);
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.CreateLabel(ChangeableLabelInfo)" />です。
        /// </summary>
        public LabelId CreateLabel(Label.ChangeableLabelInfo changeableLabelInfo)
        {
            LazyInitialize();
            // The new LabelId is whatever the wrapped accessor returns.
            return accessorImpl.CreateLabel(changeableLabelInfo);
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.UpdateLabelInfo(LabelId,ChangeableLabelInfo)" />です。
        /// </summary>
        public void UpdateLabelInfo(LabelId labelId, Label.ChangeableLabelInfo changeableLabelInfo)
        {
            LazyInitialize();
            // The label id and the new info are forwarded together; no existence check happens in
            // this layer.
            accessorImpl.UpdateLabelInfo(labelId, changeableLabelInfo);
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.DeleteLabel(LabelId)" />です。
        /// </summary>
        public void DeleteLabel(LabelId id)
        {
            LazyInitialize();
            accessorImpl.DeleteLabel(id);
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.GetLabelInfo()" />です。
        /// </summary>
        public IList<Label.LabelInfo> GetLabelInfo()
        {
            LazyInitialize();
            return accessorImpl.GetLabelInfo();
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.GetLabelInfo(string)" />です。
        /// </summary>
        public IList<Label.LabelInfo> GetLabelInfo(string labelName)
        {
            LazyInitialize();
            return accessorImpl.GetLabelInfo(labelName);
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.GetLabelInfo(IList<Urp>)" />です。
        /// </summary>
        public IList<Label.LabelInfo> GetLabelInfo(IList<Urp> targets)
        {
            LazyInitialize();
            return accessorImpl.GetLabelInfo(targets);
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.GetLabelInfo(LabelId)" />です。
        /// </summary>
        public Label.LabelInfo GetLabelInfo(LabelId labelId)
        {
            LazyInitialize();
            // All four GetLabelInfo overloads log under the same member name, so only the order of
            // log lines separates them.
            return accessorImpl.GetLabelInfo(labelId);
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.DeleteFromRepository(IEnumerable<Urp>,DeleteFromRepositoryArgs)" />です。
        /// </summary>
        public void DeleteFromRepository(IEnumerable<Urp> targets, DeleteFromRepositoryArgs args = null)
        {
            LazyInitialize();
            accessorImpl.DeleteFromRepository(targets, args);
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.DeleteFromRepository(IEnumerable<Urp>,CheckInMode,DeleteFromRepositoryArgs)" />です。
        /// </summary>
        public void DeleteFromRepository(IEnumerable<Urp> targets, CheckInMode mode, DeleteFromRepositoryArgs args=null )
        {
            LazyInitialize();
            // args defaults to null in both DeleteFromRepository overloads and is forwarded as
            // null when omitted.
            accessorImpl.DeleteFromRepository(targets, mode, args);
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.GetDifference" />です。
        /// </summary>
        public DifferenceKind GetDifference(Urp target, ChangeSetId from, ChangeSetId to)
        {
            LazyInitialize();
            // The from and to ids are forwarded in the order received.
            return accessorImpl.GetDifference(target, from, to);
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.SearchRepository" />です。
        /// </summary>
        public IList<Urp> SearchRepository(Urp target, string key, SearchRepositoryOption searchRepositoryOption = SearchRepositoryOption.File)
        {
            LazyInitialize();
            // searchRepositoryOption defaults to File when callers of this class omit it.
            return accessorImpl.SearchRepository(target, key, searchRepositoryOption);
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.GetCurrentServerTime" />です。
        /// </summary>
        public DateTime GetCurrentServerTime()
        {
            LazyInitialize();
            // Even reading the server time initializes the wrapped accessor first.
            return accessorImpl.GetCurrentServerTime();
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.ResolveConflictAsWorkingCopy(IList<Urp>)" />です。
        /// </summary>
        public ResolveConflictAsWorkingCopyResult ResolveConflictAsWorkingCopy(IList<Urp> targets)
        {
            LazyInitialize();
            // Conflict resolution results are returned as produced, including by the recursive
            // overload below.
            return accessorImpl.ResolveConflictAsWorkingCopy(targets);
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.ResolveConflictAsWorkingCopy(IList<Urp>,bool)" />です。
        /// </summary>
        public ResolveConflictAsWorkingCopyResult ResolveConflictAsWorkingCopy(IList<Urp> targets, bool isRecursive)
        {
            LazyInitialize();
            return accessorImpl.ResolveConflictAsWorkingCopy(targets, isRecursive);
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.SetVersionProperty"  />です。
        /// </summary>
        public void SetVersionProperty(IList<Urp> targets, ProductVersions productVersions)
        {
            LazyInitialize();
            accessorImpl.SetVersionProperty(targets, productVersions);
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.DeleteVersionProperty" />です。
        /// </summary>
        public void DeleteVersionProperty(IList<Urp> targets)
        {
            LazyInitialize();
            // Deleting the version property initializes first, like every other write here.
            accessorImpl.DeleteVersionProperty(targets);
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.GetVersionProperty" />です。
        /// </summary>
        public IDictionary<Urp, ProductVersions> GetVersionProperty(IList<Urp> targets)
        {
            LazyInitialize();
            return accessorImpl.GetVersionProperty(targets);
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.GetVersionPropertyFromRepository" />です。
        /// </summary>
        public IDictionary<Urp, ProductVersions> GetVersionPropertyFromRepository(IList<Urp> targets)
        {
            LazyInitialize();
            // The working copy and repository variants of the version property read are forwarded
            // to separate wrapped methods.
            return accessorImpl.GetVersionPropertyFromRepository(targets);
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.GetPropertyFromRepository(IList<Urp>,string,ChangeSetId)" />です。
        /// </summary>
        public IDictionary<Urp, string> GetPropertyFromRepository(IList<Urp> targets, string key, ChangeSetId changeSetId)
        {
            LazyInitialize();
            // The ChangeSetId overloads of GetPropertyFromRepository share one log name with the
            // key-only overload.
            return accessorImpl.GetPropertyFromRepository(targets, key, changeSetId);
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.GetPropertyFromRepository(IList<Urp>,ChangeSetId)" />です。
        /// </summary>
        public IDictionary<Urp, IDictionary<string, string>> GetPropertyFromRepository(IList<Urp> targets, ChangeSetId changeSetId)
        {
            LazyInitialize();
            return accessorImpl.GetPropertyFromRepository(targets, changeSetId);
        }

        /// <summary>
        /// <see cref="IRevisionServiceAccessor.ListEntriesFromRepository" />です。
        /// </summary>
        public IEnumerable<Urp> ListEntriesFromRepository(IEnumerable<Urp> targets, Depth depth, ChangeSetId changeSetId)
        {
            LazyInitialize();
            // The wrapped sequence is returned unchanged, so any deferred enumeration runs after
            // this method has returned.
            return accessorImpl.ListEntriesFromRepository(targets, depth, changeSetId);
        }


        #endregion

        /// <summary>
        /// コードが必要になったら呼び出すべし
        /// </summary>
        /// <param name="callersMemberName">呼び出し元</param>
        private void LazyInitialize([CallerMemberName] string callersMemberName = null)
        {
            // Logged on every call, with the caller filled in by CallerMemberName: for example
            // "Commit before initialization" on a first Commit and "Commit after initialization"
            // afterwards.
            logger.Info("{0} {1}", callersMemberName, isInitialized ? "after initialization" : "before initialization");

            //初期化済の場合
            if (isInitialized)
            {
                // Once the flag is set, this is an early return, and the wrapped Initialize is not
                // called again by this instance.
                return;
            }

            //初期化
            accessorImpl.Initialize();
            // Set only after Initialize returns, so an exception leaves the flag false and the
            // next forwarded call tries again.
            isInitialized = true;
        }
    }
}
