/*
 * Turns this library's commit or delete options into SharpSvn argument objects. Every setting is
 * carried as a revision log property, not in the log message. Each public overload checks its own
 * inputs, creates the SharpSvn object and passes it to the shared private Convert. That private
 * method adds the properties in a fixed order. SharpSvn then stores the properties on the revision
 * that the commit or delete creates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SharpSvn;
using Welbetor.IA.daltaRix.ChronusENG.IO;
using Welbetor.IA.daltaRix.ChronusENG.Services.Version;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    /// <summary>
    /// 引数のコンバーターを表すクラスです。
    /// </summary>
    internal static class CommitArgsConverter
    {
        /// <summary>
        /// コミットの引数に変換を行います。
        /// </summary>
        /// <param name="checkInMode">チェックインモード</param>
        /// <param name="commitArgs">変換対象の引数</param>
        /// <param name="workingCopyId">ワーキングコピー識別子</param>
        /// <param name="computerName">コミットを行ったコンピューター名</param>
        /// <param name="targets">コミットの対象</param>
        /// <param name="revisionCommunicationServiceSessionId">変換するセッション識別子</param>
        /// <param name="productVersions">製品バージョン一覧</param>
        /// <returns>変換後の引数</returns>
        public static SvnCommitArgs Convert(CheckInMode checkInMode, CommitArgs commitArgs, WorkingCopyId workingCopyId, string computerName, IEnumerable<Urp> targets, SessionId revisionCommunicationServiceSessionId, ProductVersions productVersions)
        {
            if (commitArgs == null)
            {
                throw new ArgumentNullException("commitArgs");
            }

            // An empty target sequence is treated like null and raises ArgumentNullException.
            // Count walks the whole sequence to decide this.
            if (targets == null || targets.Count() < 1)
            {
                throw new ArgumentNullException("targets");
            }

            SvnCommitArgs svnArg = new SvnCommitArgs();

            // For a commit, autoLock is always false. The message and modpack id come from
            // AdditionalChangeSetInformation, which CommitArgs guarantees is not null.
            Convert(svnArg, checkInMode, commitArgs.KeepLocks, false, commitArgs.AdditionalChangeSetInformation.Message, commitArgs.AdditionalChangeSetInformation.ModpackId, workingCopyId, computerName, commitArgs.Timeout, targets, revisionCommunicationServiceSessionId, productVersions);
            // Depth Empty limits the commit to the listed targets themselves, without recursing
            // into their children.
            svnArg.Depth = SvnDepth.Empty;

            return svnArg;
        }

        /// <summary>
        /// ワーキングフォルダーから削除するための引数に変換を行います。
        /// </summary>
        /// <param name="checkInMode">チェックインモード</param>
        /// <param name="args">変換対象の引数</param>
        /// <param name="workingCopyId">ワーキングコピー識別子</param>
        /// <param name="computerName">コミットを行ったコンピューター名</param>
        /// <param name="targets">コミットの対象</param>
        /// <param name="revisionCommunicationServiceSessionId">変換するセッション識別子</param>
        /// <param name="productVersions">製品バージョン一覧</param>
        /// <returns>変換後の引数</returns>
        public static SvnDeleteArgs Convert(CheckInMode checkInMode, DeleteFromRepositoryArgs args, WorkingCopyId workingCopyId, string computerName, IEnumerable<Urp> targets, SessionId revisionCommunicationServiceSessionId, ProductVersions productVersions)
        {
            if (args == null)
            {
                throw new ArgumentNullException("args");
            }

            // This uses the same rule as the commit overload: no targets or an empty sequence both
            // fail before any SharpSvn object is built.
            if (targets == null || targets.Count() < 1)
            {
                throw new ArgumentNullException("targets");
            }

            SvnDeleteArgs svnArg = new SvnDeleteArgs();

            // A delete never keeps locks and has no modpack id, so no modpack property is written.
            // The auto-lock flag, message and timeout come from the delete arguments.
            Convert(svnArg, checkInMode, false, args.AutoLock, args.Message, null, workingCopyId, computerName, args.Timeout, targets, revisionCommunicationServiceSessionId, productVersions);

            return svnArg;
        }

        /// <summary>
        /// コミットの引数に変換を行います。
        /// </summary>
        /// <param name="svnArg">変換対象の引数</param>
        /// <param name="checkInMode">チェックインモード</param>
        /// <param name="keepLocks">ロックを維持するか</param>
        /// <param name="message">コミットメッセージ</param>
        /// <param name="autoLock">ロックを保持するかどうか</param>
        /// <param name="modpackId">CONTROL CONFIGURATION ID</param>
        /// <param name="workingCopyId">ワーキングコピー識別子</param>
        /// <param name="computerName">コミットを行ったコンピューター名</param>
        /// <param name="timeout">コミットの Wait 時間</param>
        /// <param name="targets">コミットの対象</param>
        /// <param name="revisionCommunicationServiceSessionId">変換するセッション識別子</param>
        /// <param name="productVersions">製品バージョン一覧</param>
        private static void Convert(SvnClientArgsWithCommit svnArg, CheckInMode checkInMode, bool keepLocks, bool autoLock, string message, ModpackId modpackId, WorkingCopyId workingCopyId, string computerName, TimeSpan timeout, IEnumerable<Urp> targets, SessionId revisionCommunicationServiceSessionId, ProductVersions productVersions)
        {
            // Only these four inputs are checked here. workingCopyId, computerName, message and
            // modpackId go on to the helpers or the optional branches unchecked.
            if (svnArg == null)
            {
                throw new ArgumentNullException("svnArg");
            }

            if (targets == null)
            {
                throw new ArgumentNullException("targets");
            }

            if (revisionCommunicationServiceSessionId == null)
            {
                throw new ArgumentNullException("revisionCommunicationServiceSessionId");
            }

            if (productVersions == null)
            {
                throw new ArgumentNullException("productVersions");
            }

            // The log message is left empty on purpose. The user's message travels as a separate
            // log property instead, added only when it is present.
            svnArg.LogMessage = string.Empty;
            // The working copy, computer name and the two lock flags are always written. The flags
            // are turned into text by ChangeSetPropertyHelper.
            svnArg.LogProperties.Add(ChangeSetPropertyHelper.WORKING_COPY_ID, ChangeSetPropertyHelper.GetWorkingCopyId(workingCopyId));
            svnArg.LogProperties.Add(ChangeSetPropertyHelper.COMMITTING_COMPUTERNAME, computerName);
            svnArg.LogProperties.Add(ChangeSetPropertyHelper.KEEP_LOCKS, ChangeSetPropertyHelper.GetKeepLocks(keepLocks));
            svnArg.LogProperties.Add(ChangeSetPropertyHelper.AUTO_LOCK, ChangeSetPropertyHelper.GetAutoLock(autoLock));

            // A null message leaves out its property entirely, rather than writing an empty value.
            if (message != null)
            {
                svnArg.LogProperties.Add(ChangeSetPropertyHelper.MESSAGE, message);
            }

            // The modpack property exists only for commits that carry a modpack id. Deletes always
            // pass null here.
            if (modpackId != null)
            {
                svnArg.LogProperties.Add(ChangeSetPropertyHelper.MODPACK_ID, modpackId.ToString());
            }

            // The timeout and the target paths are always recorded, each in the string form
            // produced by the helper.
            svnArg.LogProperties.Add(ChangeSetPropertyHelper.COMMITTING_WAIT_TIMEOUT, ChangeSetPropertyHelper.GetCommittingWaitTimeout(timeout));
            svnArg.LogProperties.Add(ChangeSetPropertyHelper.COMMITTING_PATHS, ChangeSetPropertyHelper.GetPaths(targets));
            // The check-in mode is stored as its enum member name, and the session id as its raw
            // Id value.
            svnArg.LogProperties.Add("CheckInMode", checkInMode.ToString());
            svnArg.LogProperties.Add("RevisionCommunicationServiceSessionId", revisionCommunicationServiceSessionId.Id);
            svnArg.LogProperties.Add("ProductVersions", ChangeSetPropertyHelper.GetProductVersions(productVersions));
        }
    }
}
