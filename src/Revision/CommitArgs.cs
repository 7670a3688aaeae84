/*
 * Carries the options for one commit. The public constructors form two chains that each add
 * defaults and end in one private constructor. The chain taking an isMasterCommit flag supplies
 * empty master and work target lists and leaves per-file generation status mode off. The chain
 * taking explicit target lists forces IsMasterCommit to false and turns that mode on. The private
 * constructor validates every input and stores the target lists without duplicates. Later,
 * ValidateMasterTarget and ValidateWorkTarget check that each declared target is among the entries
 * actually being checked in.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    /// <summary>
    /// コミット時の引数を表すクラスです。
    /// </summary>
    public class CommitArgs
    {
        /// <summary>
        /// This is the timeout used by every constructor that takes no timeout parameter. One hour
        /// is 3,600,000 milliseconds, well inside the range the private constructor accepts.
        /// </summary>
        public static readonly TimeSpan DefaultTimeout = TimeSpan.FromHours(1);

        /// <summary>
        /// This backing field is never null after construction. Both the private constructor and
        /// the property setter reject null.
        /// </summary>
        private AdditionalChangeSetInformation additionalChangeSetInformation;

        /// <summary>
        /// 成果物の作成完了のロックを引き続き維持するかどうかの値および、その判別のために使用する入力ファイルと成果物の値が同一であるというプロパティーを維持するかどうかの値を取得または設定します。
        /// </summary>
        /// <value><c>true</c>ならばロックおよびプロパティーを維持する</value>
        public bool KeepLocks
        {
            get;
            set;
        }

        /// <summary>
        /// マスターコミットかどうかを取得または設定します。
        /// </summary>
        /// <value><c>true</c>ならばマスターコミット</value>
        public bool IsMasterCommit
        {
            get;
            set;
        }

        /// <summary>
        /// ロック・ロック解除対象のマスターバージョン管理エントリーのコレクションを取得します。
        /// </summary>
        /// <value>ロック・ロック解除対象のマスターバージョン管理エントリーのコレクション</value>
        public IEnumerable<Urp> MasterTargets
        {
            // Only the private constructor assigns this value, as a duplicate-free view of the
            // caller's sequence. For instances built through the isMasterCommit chain, it is
            // empty.
            get;
            private set;
        }

        /// <summary>
        /// ロック・ロック解除対象のワークバージョン管理エントリーのコレクションを取得します。
        /// </summary>
        /// <value>ロック・ロック解除対象のワークバージョン管理エントリーのコレクション</value>
        public IEnumerable<Urp> WorkTargets
        {
            get;
            private set;
        }

        /// <summary>
        /// 成果物の作成状態を１つのファイルごとに個別に判断して設定するかどうかの値を取得します。
        /// </summary>
        internal bool IsGenerationStatusSettingIndividualMode
        {
            // This is true only for instances built through the constructor chain that takes
            // explicit master and work target lists.
            get;
            private set;
        }

        /// <summary>
        /// 更新時刻の更新するかどうかを設定するのフラグを取得または設定します。
        /// </summary>
        /// <value>更新時刻の更新するかどうかを設定するフラグ</value>
        public bool ShouldUpdateModifiedTime
        {
            get;
            set;
        }

        /// <summary>
        /// 成果物の作成に必要な情報更新を行うかどうかのフラグを取得または設定します。
        /// </summary>
        /// <value>成果物の作成に必要な情報の更新を行うかどうか</value>
        public bool ShouldUpdateGenerationInformation
        {
            get;
            set;
        }

        /// <summary>
        /// バージョン管理下にないファイルの成果物化を許可するかどうかを取得または設定します。
        /// </summary>
        /// <value>バージョン管理下にないファイルの成果物化を許可するかどうか</value>
        public bool IsAllowedNotVersionedInWorkingCopyTarget
        {
            get;
            set;
        }

        /// <summary>
        /// プログレスイベントを登録を取得または設定します。
        /// </summary>
        /// <value>プログレスイベントの登録</value>
        public EventHandler<ProgressEventArgs> Progress
        {
            // No constructor sets this handler, so it stays null until a caller assigns one.
            get;
            set;
        }

        /// <summary>
        /// 追加の変更セット情報を取得または設定します。
        /// </summary>
        /// <value>追加の変更セット情報</value>
        public AdditionalChangeSetInformation AdditionalChangeSetInformation
        {
            get
            {
                return this.additionalChangeSetInformation;
            }

            set
            {
                // Rejecting null here keeps the same invariant the constructor enforces, even
                // after construction.
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }

                this.additionalChangeSetInformation = value;
            }
        }

        /// <summary>
        /// コミットの Wait 時間を取得または設定します。
        /// </summary>
        /// <value>コミットの Wait 時間</value>
        public TimeSpan Timeout
        {
            // The constructor's range check on the timeout does not run again for values assigned
            // later through this setter.
            get;
            set;
        }

        /// <summary>
        /// 新しいインスタンスを作成します。
        /// </summary>
        public CommitArgs()
            : this(false, false, new AdditionalChangeSetInformation())
        {
        }

        /// <summary>
        /// 新しいインスタンスを作成します。
        /// </summary>
        /// <param name="keepLocks">ロックおよびプロパティーを変更するかどうか</param>
        /// <param name="isMasterCommit">マスターコミットかどうか</param>
        /// <param name="additionalChangeSetInformation">追加の変更セット情報</param>
        public CommitArgs(bool keepLocks, bool isMasterCommit, AdditionalChangeSetInformation additionalChangeSetInformation)
            : this(keepLocks, isMasterCommit, true, true, additionalChangeSetInformation)
        {
        }

        /// <summary>
        /// 新しいインスタンスを作成します。
        /// </summary>
        /// <param name="keepLocks">ロックおよびプロパティーを変更するかどうか</param>
        /// <param name="masterTargets">ロック・ロック解除対象のマスターバージョン管理エントリーのコレクション</param>
        /// <param name="workTargets">ロック・ロック解除対象のワークバージョン管理エントリーのコレクション</param>
        /// <param name="additionalChangeSetInformation">追加の変更セット情報</param>
        public CommitArgs(bool keepLocks, IEnumerable<Urp> masterTargets, IEnumerable<Urp> workTargets, AdditionalChangeSetInformation additionalChangeSetInformation)
            : this(keepLocks, masterTargets, workTargets, true, true, additionalChangeSetInformation)
        {
        }

        /// <summary>
        /// 新しいインスタンスを作成します。
        /// </summary>
        /// <param name="keepLocks">ロックおよびプロパティーを変更するかどうか</param>
        /// <param name="isMasterCommit">マスターコミットかどうか</param>
        /// <param name="shouldUpdateModificatedTime">更新時刻の更新がするかどうかを設定するフラグ</param>
        /// <param name="shouldUpdateGenerationInformation">生成物形跡情報の更新がするかどうかを設定するフラグ</param>
        /// <param name="additionalChangeSetInformation">追加の変更セット情報</param>
        public CommitArgs(bool keepLocks, bool isMasterCommit, bool shouldUpdateModificatedTime, bool shouldUpdateGenerationInformation, AdditionalChangeSetInformation additionalChangeSetInformation)
            : this(keepLocks, isMasterCommit, shouldUpdateModificatedTime, shouldUpdateGenerationInformation, additionalChangeSetInformation, DefaultTimeout)
        {
        }

        /// <summary>
        /// 新しいインスタンスを作成します。
        /// </summary>
        /// <param name="keepLocks">ロックおよびプロパティーを変更するかどうか</param>
        /// <param name="masterTargets">ロック・ロック解除対象のマスターバージョン管理エントリーのコレクション</param>
        /// <param name="workTargets">ロック・ロック解除対象のワークバージョン管理エントリーのコレクション</param>
        /// <param name="shouldUpdateModificatedTime">更新時刻の更新がするかどうかを設定するフラグ</param>
        /// <param name="shouldUpdateGenerationInformation">生成物形跡情報の更新がするかどうかを設定するフラグ</param>
        /// <param name="additionalChangeSetInformation">追加の変更セット情報</param>
        public CommitArgs(bool keepLocks, IEnumerable<Urp> masterTargets, IEnumerable<Urp> workTargets, bool shouldUpdateModificatedTime, bool shouldUpdateGenerationInformation, AdditionalChangeSetInformation additionalChangeSetInformation)
            : this(keepLocks, masterTargets, workTargets, shouldUpdateModificatedTime, shouldUpdateGenerationInformation, additionalChangeSetInformation, DefaultTimeout)
        {
        }

        /// <summary>
        /// 新しいインスタンスを作成します。
        /// </summary>
        /// <param name="keepLocks">ロックおよびプロパティーを変更するかどうか</param>
        /// <param name="isMasterCommit">マスターコミットかどうか</param>
        /// <param name="shouldUpdateModificatedTime">更新時刻の更新がするかどうかを設定するフラグ</param>
        /// <param name="shouldUpdateGenerationInformation">生成物形跡情報の更新がするかどうかを設定するフラグ</param>
        /// <param name="additionalChangeSetInformation">追加の変更セット情報</param>
        /// <param name="timeout">β。コミットのタイムアウト時間</param>
        public CommitArgs(bool keepLocks, bool isMasterCommit, bool shouldUpdateModificatedTime, bool shouldUpdateGenerationInformation, AdditionalChangeSetInformation additionalChangeSetInformation, TimeSpan timeout)
            : this(keepLocks, isMasterCommit, shouldUpdateModificatedTime, shouldUpdateGenerationInformation, additionalChangeSetInformation, timeout, false)
        {
        }

        /// <summary>
        /// 新しいインスタンスを作成します。
        /// </summary>
        /// <param name="keepLocks">ロックおよびプロパティーを変更するかどうか</param>
        /// <param name="masterTargets">ロック・ロック解除対象のマスターバージョン管理エントリーのコレクション</param>
        /// <param name="workTargets">ロック・ロック解除対象のワークバージョン管理エントリーのコレクション</param>
        /// <param name="shouldUpdateModificatedTime">更新時刻の更新がするかどうかを設定するフラグ</param>
        /// <param name="shouldUpdateGenerationInformation">生成物形跡情報の更新がするかどうかを設定するフラグ</param>
        /// <param name="additionalChangeSetInformation">追加の変更セット情報</param>
        /// <param name="timeout">β。コミットのタイムアウト時間</param>
        public CommitArgs(bool keepLocks, IEnumerable<Urp> masterTargets, IEnumerable<Urp> workTargets, bool shouldUpdateModificatedTime, bool shouldUpdateGenerationInformation, AdditionalChangeSetInformation additionalChangeSetInformation, TimeSpan timeout)
            : this(keepLocks, masterTargets, workTargets, shouldUpdateModificatedTime, shouldUpdateGenerationInformation, additionalChangeSetInformation, timeout, false)
        {
        }

        /// <summary>
        /// 新しいインスタンスを作成します。
        /// </summary>
        /// <param name="keepLocks">ロックおよびプロパティーを変更するかどうか</param>
        /// <param name="isMasterCommit">マスターコミットかどうか</param>
        /// <param name="shouldUpdateModificatedTime">更新時刻の更新がするかどうかを設定するフラグ</param>
        /// <param name="shouldUpdateGenerationInformation">生成物形跡情報の更新がするかどうかを設定するフラグ</param>
        /// <param name="additionalChangeSetInformation">追加の変更セット情報</param>
        /// <param name="timeout">β。コミットのタイムアウト時間</param>
        /// <param name="isAllowedNotVersionedInWorkingCopyTarget">バージョン管理下にないファイルの成果物を許可するか</param>
        public CommitArgs(bool keepLocks, bool isMasterCommit, bool shouldUpdateModificatedTime, bool shouldUpdateGenerationInformation, AdditionalChangeSetInformation additionalChangeSetInformation, TimeSpan timeout, bool isAllowedNotVersionedInWorkingCopyTarget)
            : this(keepLocks, isMasterCommit, shouldUpdateModificatedTime, shouldUpdateGenerationInformation, additionalChangeSetInformation, timeout, isAllowedNotVersionedInWorkingCopyTarget, new List<Urp>(), new List<Urp>())
        {
            // This runs after the chained constructor has stored empty master and work target
            // lists. Instances from this chain decide generation status as a whole, not file by
            // file.
            this.IsGenerationStatusSettingIndividualMode = false;
        }

        /// <summary>
        /// 新しいインスタンスを作成します。
        /// </summary>
        /// <param name="keepLocks">ロックおよびプロパティーを変更するかどうか</param>
        /// <param name="masterTargets">ロック・ロック解除対象のマスターバージョン管理エントリーのコレクション</param>
        /// <param name="workTargets">ロック・ロック解除対象のワークバージョン管理エントリーのコレクション</param>
        /// <param name="shouldUpdateModificatedTime">更新時刻の更新がするかどうかを設定するフラグ</param>
        /// <param name="shouldUpdateGenerationInformation">生成物形跡情報の更新がするかどうかを設定するフラグ</param>
        /// <param name="additionalChangeSetInformation">追加の変更セット情報</param>
        /// <param name="timeout">β。コミットのタイムアウト時間</param>
        /// <param name="isAllowedNotVersionedInWorkingCopyTarget">バージョン管理下にないファイルの成果物を許可するか</param>
        public CommitArgs(bool keepLocks, IEnumerable<Urp> masterTargets, IEnumerable<Urp> workTargets, bool shouldUpdateModificatedTime, bool shouldUpdateGenerationInformation, AdditionalChangeSetInformation additionalChangeSetInformation, TimeSpan timeout, bool isAllowedNotVersionedInWorkingCopyTarget)
            : this(keepLocks, false, shouldUpdateModificatedTime, shouldUpdateGenerationInformation, additionalChangeSetInformation, timeout, isAllowedNotVersionedInWorkingCopyTarget, masterTargets, workTargets)
        {
            // The chained call passed false for isMasterCommit. An instance with explicit targets
            // is therefore never a master commit, even if its master target list is non-empty.
            this.IsGenerationStatusSettingIndividualMode = true;
        }

        /// <summary>
        /// 新しいインスタンスを作成します。
        /// </summary>
        /// <param name="keepLocks">ロックおよびプロパティーを変更するかどうか</param>
        /// <param name="isMasterCommit">マスターコミットかどうか</param>
        /// <param name="shouldUpdateModificatedTime">更新時刻の更新がするかどうかを設定するフラグ</param>
        /// <param name="shouldUpdateGenerationInformation">生成物形跡情報の更新がするかどうかを設定するフラグ</param>
        /// <param name="additionalChangeSetInformation">追加の変更セット情報</param>
        /// <param name="timeout">β。コミットのタイムアウト時間</param>
        /// <param name="isAllowedNotVersionedInWorkingCopyTarget">バージョン管理下にないファイルの成果物を許可するか</param>
        /// <param name="masterTargets">ロック・ロック解除対象のマスターバージョン管理エントリーのコレクション</param>
        /// <param name="workTargets">ロック・ロック解除対象のワークバージョン管理エントリーのコレクション</param>
        private CommitArgs(bool keepLocks, bool isMasterCommit, bool shouldUpdateModificatedTime, bool shouldUpdateGenerationInformation, AdditionalChangeSetInformation additionalChangeSetInformation, TimeSpan timeout, bool isAllowedNotVersionedInWorkingCopyTarget, IEnumerable<Urp> masterTargets, IEnumerable<Urp> workTargets)
        {
            // The property setter would also reject null, but checking here reports the
            // constructor parameter's name.
            if (additionalChangeSetInformation == null)
            {
                throw new ArgumentNullException("additionalChangeSetInformation");
            }

            // These target checks can only fail through the explicit-targets chain. The
            // isMasterCommit chain always passes new empty lists.
            if (masterTargets == null)
            {
                throw new ArgumentNullException("masterTargets");
            }

            if (workTargets == null)
            {
                throw new ArgumentNullException("workTargets");
            }

            // The overlap is found with the entries' own equality. For master targets {a, b} and
            // work targets {b, c}, the overlap is {b}, so the next step throws and lists b's full
            // path.
            IEnumerable<Urp> intersectTargets = masterTargets.Intersect(workTargets);

            if (intersectTargets.Any())
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Exist same path for both master targets and work targets. Path={0}", string.Join(Environment.NewLine, intersectTargets.Select(x => x.FullPath).ToArray())));
            }

            // The accepted range is -1 to int.MaxValue milliseconds, which is -1 to 2,147,483,647.
            // TimeSpan.FromDays(30) is 2,592,000,000 ms and is rejected. Minus two milliseconds is
            // also rejected.
            if (timeout.TotalMilliseconds < -1 || int.MaxValue < timeout.TotalMilliseconds)
            {
                throw new ArgumentOutOfRangeException("timeout");
            }

            this.KeepLocks = keepLocks;
            this.IsMasterCommit = isMasterCommit;
            this.ShouldUpdateModifiedTime = shouldUpdateModificatedTime;
            this.ShouldUpdateGenerationInformation = shouldUpdateGenerationInformation;
            this.IsAllowedNotVersionedInWorkingCopyTarget = isAllowedNotVersionedInWorkingCopyTarget;
            // This assignment goes through the property setter, whose null check cannot fail here
            // because of the earlier test.
            this.AdditionalChangeSetInformation = additionalChangeSetInformation;
            this.Timeout = timeout;

            // Distinct is evaluated lazily. The stored sequence is recomputed from the caller's
            // collection each time it is enumerated, so later changes to that collection show
            // through.
            this.MasterTargets = masterTargets.Distinct();
            this.WorkTargets = workTargets.Distinct();
        }

        /// <summary>
        /// マスターコミット対象を検証します。
        /// </summary>
        /// <param name="commitTargets">マスターバージョン管理のチェックイン対象</param>
        public void ValidateMasterTarget(IEnumerable<Urp> commitTargets)
        {
            // Every master target must appear among the commit targets; extra commit targets are
            // allowed. With MasterTargets {a, b} and commit targets {a, c}, b is left over, so the
            // method throws. An empty MasterTargets always passes.
            var exceptTargets = this.MasterTargets.Except(commitTargets);

            if (exceptTargets.Any())
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Does not exist master target path in commit targets. Path={0}", string.Join(Environment.NewLine, exceptTargets.Select(x => x.FullPath).ToArray())));
            }
        }

        /// <summary>
        /// ワークコミット対象を検証します。
        /// </summary>
        /// <param name="commitTargets">ワークバージョン管理のチェックイン対象</param>
        public void ValidateWorkTarget(IEnumerable<Urp> commitTargets)
        {
            // This is the same one-way check for work targets. A declared work target that is
            // missing from the check-in list fails, and unrelated extra entries do not.
            var exceptTargets = this.WorkTargets.Except(commitTargets);

            if (exceptTargets.Any())
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Does not exist work target path in commit targets. Path={0}", string.Join(Environment.NewLine, exceptTargets.Select(x => x.FullPath).ToArray())));
            }
        }
    }
}
