/*
 * Immutable record of who holds a lock: the working copy, the account and the lock count. All
 * three are required and exposed through read-only getters.
 */
using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    /// <summary>
    /// ロック者情報を保持するクラスです。
    /// </summary>
    public class LockerCache
    {
        /// <summary>
        /// These fields are assigned only in the constructor and are never null once it returns.
        /// </summary>
        private AccountInfo accountInfo_;
        private WorkingCopyId workingCopyId_;
        private LockCount lockCount_;

        /// <summary>
        /// ロック者の<see cref="WorkingCopyId" />を取得します。
        /// </summary>
        public WorkingCopyId WorkingCopyId
        {
            get { return workingCopyId_; }
        }

        /// <summary>
        /// ロック者の<see cref="AccountInfo" />を取得します。
        /// </summary>
        public AccountInfo AccountInfo
        {
            get { return accountInfo_; }
        }

        /// <summary>
        /// ロックしている<see cref="LockCount" />を取得します。
        /// </summary>
        public LockCount LockCount
        {
            get { return lockCount_; }
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="workingCopyId">ロックしている<see cref="WorkingCopyId" /></param>
        /// <param name="accountInfo">ロックしている<see cref="AccountInfo" /></param>
        /// <param name="lockCount">ロックしている<see cref="LockCount" /></param>
        public LockerCache(WorkingCopyId workingCopyId, AccountInfo accountInfo, LockCount lockCount)
        {
            // Checks run in parameter order, so when several arguments are null the exception
            // names workingCopyId first, then accountInfo, then lockCount.
            if (null == workingCopyId)
            {
                throw new ArgumentNullException("workingCopyId");
            }

            if (null == accountInfo)
            {
                throw new ArgumentNullException("accountInfo");
            }

            if (null == lockCount)
            {
                throw new ArgumentNullException("lockCount");
            }

            // Values are stored as given, and the getters return these same instances.
            workingCopyId_ = workingCopyId;
            accountInfo_ = accountInfo;
            lockCount_ = lockCount;
        }
    }
}
