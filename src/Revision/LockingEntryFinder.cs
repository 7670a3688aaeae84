/*
 * Sorts the entries reported by a commit item provider into four sets. Two sets hold entries whose
 * normal or light lock must be checked. The other two hold entries to lock or to unlock. The
 * keepLocks flag decides whether edited and unchanged entries end up locked or unlocked. All four
 * sets are empty until Initialize fills them from the provider, so the properties and
 * ShouldUpdateLock only become meaningful after that call. MakeString works separately from any
 * instance and renders a provider's counts and entry lists as text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Collection;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    /// <summary>
    /// ロック対象を見つけ出すヘルパークラスです。
    /// </summary>
    /// <remarks>
    /// このクラスは参照専用、不変クラスです。
    /// </remarks>
    public class LockingEntryFinder : IRevisonServiceLockTargets
    {
        /// <summary>
        /// 操作用のプロバイダー
        /// </summary>
        private readonly ICommitItemProvider provider_;

        /// <summary>
        /// ロックを維持するかどうか
        /// </summary>
        private readonly bool keepLocks_;

        /// <summary>
        /// 通常ロックが存在するか調査するオブジェクトのコレクション
        /// </summary>
        private HashSet<Rpr> entriesToCheckNormalLock_;

        /// <summary>
        /// 軽量なロックが存在するか調査するオブジェクトのコレクション
        /// </summary>
        private HashSet<Rpr> entriesToCheckLightLock_;

        /// <summary>
        /// 通常ロックをかけるオブジェクトのコレクション
        /// </summary>
        private HashSet<Rpr> entriesToNormalLock_;

        /// <summary>
        /// ロックを解除するオブジェクトのコレクション
        /// </summary>
        private HashSet<Rpr> entriesToUnlock_;

        /// <summary>
        /// ロックが存在するか調査するオブジェクトのコレクションを取得します。
        /// </summary>
        /// <value>ロックが存在するか調査するオブジェクトのコレクション</value>
        public IEnumerable<Rpr> EntriesToCheckNormalLock
        {
            get
            {
                // Each property returns the live set itself, so its contents reflect whatever
                // Initialize has added so far.
                return this.entriesToCheckNormalLock_;
            }
        }

        /// <summary>
        /// ロックも対象か調査するオブジェクトのコレクションを取得します。
        /// </summary>
        /// <value>ロックも対象か調査するオブジェクトのコレクション</value>
        public IEnumerable<Rpr> EntriesToCheckLightLock
        {
            get
            {
                return this.entriesToCheckLightLock_;
            }
        }

        /// <summary>
        /// 通常ロックをかけるオブジェクトのコレクションを取得します。
        /// </summary>
        /// <value>通常ロックをかけるオブジェクトのコレクション</value>
        public IEnumerable<Rpr> EntriesToNormalLock
        {
            get
            {
                return this.entriesToNormalLock_;
            }
        }

        /// <summary>
        /// ロックを解除するのオブジェクトのコレクションを取得します。
        /// </summary>
        /// <value>ロックを解除するのオブジェクトのコレクション</value>
        public IEnumerable<Rpr> EntriesToUnlock
        {
            get
            {
                return this.entriesToUnlock_;
            }
        }

        /// <summary>
        /// ロックの状態を更新すべきかどうかを確認します。
        /// </summary>
        /// <value><c>true</c>ならば更新が必要</value>
        public bool ShouldUpdateLock
        {
            get
            {
                // Only the lock and unlock sets matter here; the two check sets never cause an
                // update. Before Initialize runs, both sets are empty and the result is false.
                if (entriesToNormalLock_.Count() > 0)
                {
                    return true;
                }

                if (entriesToUnlock_.Count() > 0)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// 新しいインスタンスを作成します。
        /// </summary>
        /// <param name="provider">操作用のプロバイダー</param>
        /// <param name="keepLocks">ロックを維持するかどうか</param>
        public LockingEntryFinder(ICommitItemProvider provider, bool keepLocks)
        {
            // The provider is required at construction, because Initialize reads every list from
            // it with no further null check.
            if (provider == null)
            {
                throw new ArgumentNullException("provider");
            }

            this.provider_ = provider;
            this.keepLocks_ = keepLocks;
            // The sets start empty and are filled only by Initialize. Because they are hash sets,
            // an entry reported by several provider lists appears once in each set.
            this.entriesToCheckNormalLock_ = new HashSet<Rpr>();
            this.entriesToCheckLightLock_ = new HashSet<Rpr>();
            this.entriesToNormalLock_ = new HashSet<Rpr>();
            this.entriesToUnlock_ = new HashSet<Rpr>();
        }

        /// <summary>
        /// 初期化を行います。
        /// </summary>
        public void Initialize()
        {
            // Deleted files and directories are always unlocked, whatever the keepLocks setting.
            this.entriesToUnlock_.UnionWith(this.provider_.DeletingFiles);
            this.entriesToUnlock_.UnionWith(this.provider_.DeletingDirectories);

            // Without keepLocks, every entry the commit touches or leaves unchanged is released.
            // With keepLocks, added and unchanged entries are locked instead.
            if (!this.keepLocks_)
            {
                this.entriesToUnlock_.UnionWith(this.provider_.PropertiesModifiedDirectories);
                this.entriesToUnlock_.UnionWith(this.provider_.EditedFiles.Select(x => x.Path));
                this.entriesToUnlock_.UnionWith(this.provider_.UnchangedEntries);
            }
            else
            {
                this.entriesToNormalLock_.UnionWith(this.provider_.AddingFiles);
                // Added directories are locked only when the user named them explicitly. For added
                // directories {d1, d2} and user-specified entries {d2, f9}, only d2 is locked.
                this.entriesToNormalLock_.UnionWith(this.provider_.AddingDirectories.Intersect(this.provider_.UserSpecifiedEntries));
                this.entriesToNormalLock_.UnionWith(this.provider_.UnchangedEntries);
            }

            // Deletions and content edits need a normal-lock check. An edited file whose content
            // changed goes here even if its properties changed too.
            this.entriesToCheckNormalLock_.UnionWith(this.provider_.DeletingFiles);
            this.entriesToCheckNormalLock_.UnionWith(this.provider_.DeletingDirectories);
            this.entriesToCheckNormalLock_.UnionWith(this.provider_.EditedFiles.Where(x => x.IsContentModified).Select(e => e.Path));
            // Property-only edits, property-modified directories and unchanged entries need only a
            // light-lock check. An edited file with neither flag set lands in neither check set.
            this.entriesToCheckLightLock_.UnionWith(this.provider_.EditedFiles.Where(x => !x.IsContentModified && x.IsPropertyModified).Select(e => e.Path));
            this.entriesToCheckLightLock_.UnionWith(this.provider_.PropertiesModifiedDirectories);
            this.entriesToCheckLightLock_.UnionWith(this.provider_.UnchangedEntries);
        }

        /// <summary>
        /// 内容の文字列を作成します。
        /// </summary>
        /// <param name="provider">表現する対象のオブジェクト</param>
        /// <returns>表現した文字列</returns>
        public static string MakeString(ICommitItemProvider provider)
        {
            // This static method reads only the provider, so it can describe a provider before any
            // finder exists.
            if (provider == null)
            {
                throw new ArgumentNullException("provider");
            }

            var sb = new StringBuilder();

            // The summary line uses the current culture. The EDT D count is the property-modified
            // directories. Unchanged entries share one combined D/F count.
            sb.AppendFormat(
                CultureInfo.CurrentCulture,
                "ADD D{0}/F{1}, DEL D{2}/F{3}, EDT D{4}/F{5}, UNCHANGE D/F{6}" + Environment.NewLine,
                provider.AddingDirectories.Count(),
                provider.AddingFiles.Count(),
                provider.DeletingDirectories.Count(),
                provider.DeletingFiles.Count(),
                provider.PropertiesModifiedDirectories.Count(),
                provider.EditedFiles.Count(),
                provider.UnchangedEntries.Count());

            // Each section is written only when its list is non-empty. Each list is rendered with
            // the ToString overload given a newline separator, so the entries appear one per line.
            if (provider.AddingDirectories.Count() > 0)
            {
                sb.AppendLine("ADD Directory");
                sb.AppendLine(provider.AddingDirectories.ToString(Environment.NewLine));
            }

            if (provider.AddingFiles.Count() > 0)
            {
                sb.AppendLine("ADD File");
                sb.AppendLine(provider.AddingFiles.ToString(Environment.NewLine));
            }

            if (provider.DeletingDirectories.Count() > 0)
            {
                sb.AppendLine("DEL Directory");
                sb.AppendLine(provider.DeletingDirectories.ToString(Environment.NewLine));
            }

            if (provider.DeletingFiles.Count() > 0)
            {
                sb.AppendLine("DEL File");
                sb.AppendLine(provider.DeletingFiles.ToString(Environment.NewLine));
            }

            if (provider.PropertiesModifiedDirectories.Count() > 0)
            {
                sb.AppendLine("EDT P Directory");
                sb.AppendLine(provider.PropertiesModifiedDirectories.ToString(Environment.NewLine));
            }

            if (provider.EditedFiles.Count() > 0)
            {
                sb.AppendLine("EDT File");
                // EditedFiles holds edit items, not paths. These lines therefore show each item's
                // own string form, not just its path.
                sb.AppendLine(provider.EditedFiles.ToString(Environment.NewLine));
            }

            if (provider.UnchangedEntries.Count() > 0)
            {
                sb.AppendLine("UNCHANGE Entries");
                sb.AppendLine(provider.UnchangedEntries.ToString(Environment.NewLine));
            }

            // The returned text ends with a newline, because every section is added with
            // AppendLine.
            return sb.ToString();
        }
    }
}
