using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Threading;
using Welbetor.IA.daltaRix.ChronusENG.IO;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Persistence.Db.Sqlite;
using Welbetor.IA.daltaRix.ChronusENG.Services.Persistence.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Persistence.Revision.Db.Sqlite;
using Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Client;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Converter;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Label;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Channels;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Collection;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
using Welbetor.IA.daltaRix.ChronusENG.Services.Version;
using SvnAccept = SharpSvn.SvnAccept;
using SvnAddArgs = SharpSvn.SvnAddArgs;
using SvnCheckOutArgs = SharpSvn.SvnCheckOutArgs;
using SvnChoice = SharpSvn.SvnAccept;
using SvnClient = SharpSvn.SvnClient;
using SvnClientArgs = SharpSvn.SvnClientArgs;
using SvnClientArgsWithConflict = SharpSvn.SvnClientArgsWithConflict;
using SvnCommitArgs = SharpSvn.SvnCommitArgs;
using SvnConflictEventArgs = SharpSvn.SvnConflictEventArgs;
using SvnConflictType = SharpSvn.SvnConflictType;
using SvnDeleteArgs = SharpSvn.SvnDeleteArgs;
using SvnDepth = SharpSvn.SvnDepth;
using SvnDiffKind = SharpSvn.SvnDiffKind;
using SvnDiffSummaryEventArgs = SharpSvn.SvnDiffSummaryEventArgs;
using SvnDirEntryItems = SharpSvn.SvnDirEntryItems;
using SvnEntryNotFoundException = SharpSvn.SvnEntryNotFoundException;
using SvnErrorCode = SharpSvn.SvnErrorCode;
using SvnException = SharpSvn.SvnException;
using SvnFileSystemException = SharpSvn.SvnFileSystemException;
using SvnGetPropertyArgs = SharpSvn.SvnGetPropertyArgs;
using SvnInfoArgs = SharpSvn.SvnInfoArgs;
using SvnInfoEventArgs = SharpSvn.SvnInfoEventArgs;
using SvnListArgs = SharpSvn.SvnListArgs;
using SvnListEventArgs = SharpSvn.SvnListEventArgs;
using SvnLogArgs = SharpSvn.SvnLogArgs;
using SvnLogEventArgs = SharpSvn.SvnLogEventArgs;
using SvnNodeKind = SharpSvn.SvnNodeKind;
using SvnChangeAction = SharpSvn.SvnChangeAction;
using SvnRepositoryHookException = SharpSvn.SvnRepositoryHookException;
using SvnResolveArgs = SharpSvn.SvnResolveArgs;
using SvnRevertArgs = SharpSvn.SvnRevertArgs;
using SvnRevision = SharpSvn.SvnRevision;
using SvnSetPropertyArgs = SharpSvn.SvnSetPropertyArgs;
using SvnStatus = SharpSvn.SvnStatus;
using SvnStatusArgs = SharpSvn.SvnStatusArgs;
using SvnStatusEventArgs = SharpSvn.SvnStatusEventArgs;
using SvnTargetPropertyCollection = SharpSvn.SvnTargetPropertyCollection;
using SvnTools = SharpSvn.SvnTools;
using SvnUpdateArgs = SharpSvn.SvnUpdateArgs;
using SvnUriTarget = SharpSvn.SvnUriTarget;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    /// <summary>
    /// Revision Service Library のオペレーションを実行するためのクラスです。<br />
    /// <br />
    /// The class to execute operations of Revision Service Library.
    /// </summary>
    /// <remarks>
    /// スレッドセーフではありません。<br />
    /// 複数スレッドからのインスタンスの操作は同期してください。<br />
    /// <br />
    /// There is not thread safety.<br />
    /// Please synchronize the operation of the instance from multiple threads.
    /// </remarks>
    internal class RevisionServiceAccessor : IRevisionServiceAccessor
    {
        #region フィールド / fields

        #region RevisionServiceAccessorCreator経由で取得する引数

        private readonly IPathHolder pathHolder;
        private readonly IRepositoryOperationServiceChannel repositoryOperationChannel;
        private WorkingCopyId workingCopyId;
        private readonly IUrpCreator urpCreator;
        private readonly IProjectDefinition projectDefinition;
        private readonly ProjectId projectId;
        private LockerInfo lockerInfo;
        #endregion

        private readonly UniversalProjectId universalProjectId_;
        private readonly ISvnClientWrapper svnClient;
        private readonly ILogger logger;
        private readonly ICommitEventNotifier commitEventNotifier_;
        private readonly SessionType sessionType_;
        private readonly AccountInfo userAccount_;
        private readonly string computerName_;
        private readonly RevisionServiceAccessorType type_;
        private readonly SessionId revisionCommunicationServiceSessionId_;
        private readonly string localCacheFolder_;
        private const string localCacheDirectoryName_ = "lock";
        private const string localCacheFileName_ = "LocalCache.sqlite";
        private bool isInitialized;
        private readonly IRevisionServiceLocalCacheDataSetAdapterFactory localCacheDataSetAdapterFactory_;
        private readonly IInterProcessReaderWriterLockCreator interProcessReaderWriterLockCreator_;
        private readonly ProductVersions productVersions_;
        #endregion

        #region スタティック定数 / Static constants
        private const int RevisionNumberForGettingLatestRevisionStatusFromRepository = -1;
        #endregion

        #region IRevisionServiceAccessorインターフェイスの実装 / Implementation of IRevisionServiceAccessor interface

        #region 日付からChangeSetIDを取得する操作
        /// <summary>
        /// 指定した日時の時点での最新のリビジョンであるChangeSetIdを取得します。<br />
        /// <br />
        /// Acquires the changeSetId, which is the latest revison at the specified date and time.
        /// </summary>
        /// <param name="dateTime">
        /// 日時。<br />
        /// <br />
        /// Datetime.
        /// </param>
        /// <returns>
        /// 取得した changeSetId。<br />
        /// <br />
        /// The changIsDid acquire.
        /// </returns>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.CommunicationException">
        /// サーバと通信できない場合に発生します。<br />
        /// <br />
        /// Occurs when communication with the server is not possible.
        /// </exception>
        public ChangeSetId GetChangeSetId(DateTime dateTime)
        {
            ArgumentChecker.CheckNull(dateTime, "dateTime");
            logger.Debug("GetChangeSetId dateTime={0}", dateTime.ToString());
            ThrowExceptionIfNotInitialized();
            ThrowExceptonIfOffline();

            ChangeSetId changeSetId = null;
            // Resolves to the repository root, so the date lookup covers the whole repository.
            Uri target = urpCreator.CreateUrp("").Uri;
            try
            {
                SvnInfoArgs svnInfoArgs = new SvnInfoArgs();
                svnInfoArgs.Revision = dateTime;
                svnClient.Info(
                    new SvnUriTarget(target),
                    svnInfoArgs,
                    (sender, e) =>
                    {
                        // The revision of the repository root's last change on or before the given
                        // date.
                        changeSetId = new ChangeSetId(e.LastChangeRevision);
                    });
            }
            catch (SvnException ex)
            {
                logger.Debug("GetChangeSetId error", ex);
                ExceptionHandler.HandleSVNException(ex);
            }
            catch (Exception ex)
            {
                logger.Debug("GetChangeSetId error", ex);
                ExceptionHandler.HandleWCFException(ex);
            }
            if (!changeSetId.IsValid())
            {
                logger.Debug("GetChangeSetId invalid. Target={0}, DateTime={1}, ChangeSetId={2}", target.ToString(), dateTime.ToString(), changeSetId.ToLong());
                throw new RevisionServiceException(
                    ErrorCodeDetailServerServiceRevisionService.ChangeSetIdIsInvalid,
                    string.Format(CultureInfo.InvariantCulture, "GetChangeSetId invalid. Target={0}, DateTime={1}, ChangeSetId={2}", target.ToString(), dateTime.ToString(), changeSetId.ToLong()));
            }

            return changeSetId;
        }
        #endregion

        #region 競合解除操作

        /// <summary>
        /// working copyに対して再帰せずSubversionの競合を解除し、手元の状態(ワークレベル)を、最終コミットした状態(マスターレベル)に戻します。<br />
        /// <br />
        /// Release the Subversion conflicts without recursive against working copy and
        /// return the state of the hands (work level) to the state finally committed (master level).
        /// </summary>
        /// <param name="targets">
        /// 対象ファイル/フォルダのリスト。<br />
        /// <br />
        /// A list of the target file/folder.
        /// </param>
        public ResolveConflictAsWorkingCopyResult ResolveConflictAsWorkingCopy(IList<Urp> targets)
        {
            ArgumentChecker.CheckNull(targets, "targets");
            if (!targets.Any())
            {
                return new ResolveConflictAsWorkingCopyResult();
            }

            // Duplicates are removed before resolving, so no target is resolved twice.
            return ResolveConflictAsWorkingCopy(
                targets.Distinct().ToList(),
                false
            );
        }

        /// <summary>
        /// targetsに指定したworking copyに対して競合を解除し、手元の状態(ワークレベル)を、最終コミットした状態(マスターレベル)に戻します。<br />
        /// <br />
        /// Releases the conflict to the working copy specified in targets, and
        /// returns the state of the hands (work level) to the state finally committed(master level).
        /// </summary>
        /// <param name="targets">
        /// 対象ファイル/フォルダのリスト。<br />
        /// <br />
        /// A list of the target file/folder.
        /// </param>
        /// <param name="isRecursive">
        /// true：再帰的に競合を解除します。false：再帰的には競合を解除しません。<br />
        /// <br />
        /// Set to true when conflicts are solved recursively.<br />
        /// Set to false when not solving the conflicts recursively.
        /// </param>
        public ResolveConflictAsWorkingCopyResult ResolveConflictAsWorkingCopy(IList<Urp> targets, bool isRecursive)
        {
            ArgumentChecker.CheckNull(targets, "targets");
            if (!targets.Any())
            {
                return new ResolveConflictAsWorkingCopyResult();
            }

            return ResolveConflictAsWorkingCopy(
                targets.Distinct().ToList(),
                isRecursive ? Depth.Infinity : Depth.TargetOnly
            );
        }

        private ResolveConflictAsWorkingCopyResult ResolveConflictAsWorkingCopy(IList<Urp> targets, Depth depth)
        {
            CheckTargetsArgument(targets, false, false);

            ThrowExceptionIfNotInitialized();
            ThrowExceptonIfOffline();

            logger.Info("ResolveConflictAsWorkingCopy depth={0}{1}{2}",
                depth,
                Environment.NewLine,
                targets.Select(x => x.FullPath).ToIndentedString(4)
            );
            using (interProcessReaderWriterLockCreator_.Create())
            {
                var conflictWorkingCopyResolver = new ConflictWorkingCopyResolver(
                    this,
                    urpCreator
                );
                return conflictWorkingCopyResolver.ResolveConflictAsWorkingCopy(targets, depth);
            }
        }

        #endregion

        #region 時刻取得
        /// <summary>
        /// サーバの時刻を取得します。<br />
        /// <br />
        /// Gets the server time.
        /// </summary>
        /// <returns>
        /// 現在のサーバの時刻。<br />
        /// <br />
        /// The time of the current server.
        /// </returns>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.ProjectCacheMismatchException">
        /// 障害が原因でローカルキャッシュとサーバの情報が一致しなくなった場合に発生します。<br />
        /// <br />
        /// Occurs when the information of the local cache and the server does not agree
        /// due to a failure.
        /// </exception>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.CommunicationException">
        /// サーバと通信できない場合に発生します。<br />
        /// <br />
        /// Occurs when communication with the server is not possible.
        /// </exception>
        public DateTime GetCurrentServerTime()
        {
            logger.Debug("GetCurrentServerTime start");
            ThrowExceptionIfNotInitialized();
            ThrowExceptonIfOffline();

            try
            {
                return repositoryOperationChannel.GetCurrentServerTime();
            }
            finally
            {
                logger.Debug("GetCurrentServerTime end");
            }
        }
        #endregion

        #region リポジトリ上のRevision情報取得操作

        /// <summary>
        /// サーバ上からマスターのリビジョン ステータスを取得します。<br />
        /// <br />
        /// Gets from the server on the revision status of the master.
        /// </summary>
        /// <param name="targets">
        /// 対象ファイル/フォルダのリスト。<br />
        /// <br />
        /// A list of the target file/folder.
        /// </param>
        /// <returns>
        /// リビジョン ステータスが格納された辞書。<br />
        /// <br />
        /// The dictionary which the revision status was stored in.
        /// </returns>
        public IDictionary<Urp, RevisionStatusFromRepository> GetRevisionStatusFromRepositoryOfMaster(IEnumerable<Urp> targets)
        {
            CheckTargetsArgument(targets, false, false);

            logger.Debug("GetRevisionStatusFromRepositoryOfMaster{0}{1}",
                         Environment.NewLine,
                         targets.Select(x => x.FullPath).ToIndentedString(4));

            ThrowExceptionIfNotInitialized();
            ThrowExceptonIfOffline();

            Urp commonParentUrp = ExtractCommonParentUrp(targets.ToList());

            IList<SvnLogEventArgsHolder> svnLogEventArgsHolders = GetSvnLogEventArgsHolders(commonParentUrp);

            if (svnLogEventArgsHolders == null)
            { // commonParentUrp ディレクトリは サーバーに存在しないためマスターが無い
                IDictionary<Urp, RevisionStatusFromRepository> nonExistRevisionStatusFromRepositoryDict = new Dictionary<Urp, RevisionStatusFromRepository>();
                foreach (Urp target in targets)
                {
                    nonExistRevisionStatusFromRepositoryDict.Add(target, null);
                }
                return nonExistRevisionStatusFromRepositoryDict;
            }

            IDictionary<Urp, string> urpAndSubversionRelativePathDitionary =
                CreateUrpAndSubversionRelativePathDictioanry(targets.ToList());

            IDictionary<Urp, RevisionStatusFromRepository> revisionStatusFromRepositoryDict =
                GetLastMasterRevisionStatusFromRepository(urpAndSubversionRelativePathDitionary, svnLogEventArgsHolders);

            return revisionStatusFromRepositoryDict;
        }

        /// <summary>
        /// Keeps the longest run of leading path segments shared by all URPs, e.g. "a\b\c" and
        /// "a\b\d" give "a\b". With a single URP the result is that URP itself. Segments are
        /// compared case-sensitively.
        /// </summary>
        private Urp ExtractCommonParentUrp(IList<Urp> urps)
        {
            string[] commonParentRelativePathArray = null;

            foreach (Urp urp in urps)
            {
                string[] relativePathArray = urp.RelativePath.Split(Path.DirectorySeparatorChar);

                if (commonParentRelativePathArray == null)
                {
                    commonParentRelativePathArray = relativePathArray;
                    continue;
                }

                int lengthOfArray = Math.Min(commonParentRelativePathArray.Length, relativePathArray.Length);
                IList<string> chunkOfCommonParentRelativePath = new List<string>();
                for (int i = 0; i < lengthOfArray; i++)
                {
                    if (!commonParentRelativePathArray[i].Equals(relativePathArray[i]))
                        break;

                    chunkOfCommonParentRelativePath.Add(commonParentRelativePathArray[i]);
                }
                commonParentRelativePathArray = chunkOfCommonParentRelativePath.ToArray();

                // Nothing is shared below the root, so later URPs cannot change the result.
                if (commonParentRelativePathArray.Length == 0)
                    break;
            }

            return urpCreator.CreateUrp(PathExtension.Combine(commonParentRelativePathArray));
        }

        // commit 時刻が近い順から読み込むため、 早期リターンの形にしているがこの関数から抜ける時には全ての urpAndSubversionRelativePathPairs は空になっている
        private IDictionary<Urp, RevisionStatusFromRepository> GetLastMasterRevisionStatusFromRepository(IDictionary<Urp, string> urpAndSubversionRelativePathPairs, IList<SvnLogEventArgsHolder> svnLogEventArgsHolders)
        {
            IDictionary<Urp, RevisionStatusFromRepository> revisionStatusFromRepositories = new Dictionary<Urp, RevisionStatusFromRepository>();

            foreach (SvnLogEventArgsHolder svnLogEventArgsHolder in svnLogEventArgsHolders)
            {
                IList<Urp> validUrpForMaster = new List<Urp>(); // コミットされた時点では、存在していて、現在はコミットの対象から外れたUrp
                IList<Urp> validUrpForRemoved = new List<Urp>(); // コミットされた時点から現在まで削除されたUrp

                foreach (KeyValuePair<Urp, string> kvp in urpAndSubversionRelativePathPairs)
                {
                    // ChangedPaths is keyed by the slash-separated form built by
                    // ConvertChronusRelativePathToSubversionRelativePath, so both sides must use
                    // the same format or no target ever matches.
                    if (!svnLogEventArgsHolder.ChangedPaths.Contains(kvp.Value))
                        continue;

                    // remove は 生成物ステータスを取得できないため独自に判定する
                    if (svnLogEventArgsHolder.ChangedPaths[kvp.Value].Action == SvnChangeAction.Delete)
                    {
                        validUrpForRemoved.Add(kvp.Key);
                        continue;
                    }

                    // A target changed in this revision but not marked Master stays pending and is
                    // checked against older revisions.
                    if (GetGenerationStatus(kvp.Key.Uri, svnLogEventArgsHolder.Revision) == FilePropertyHelper.Master)
                        validUrpForMaster.Add(kvp.Key);
                }
                foreach (Urp urp in validUrpForRemoved)
                {
                    revisionStatusFromRepositories.Add(urp, null);
                    urpAndSubversionRelativePathPairs.Remove(urp);
                }
                // Asks for status at the exact revision that made the target Master, not at HEAD.
                foreach (var kvp in GetRevisionStatusFromRepositoryPrivate(validUrpForMaster, Depth.TargetOnly, svnLogEventArgsHolder.Revision))
                {
                    revisionStatusFromRepositories.Add(kvp);
                }
                foreach (Urp urp in validUrpForMaster)
                {
                    urpAndSubversionRelativePathPairs.Remove(urp);
                }
            }

            // Targets never matched in any revision are reported as null, so every input target
            // has a key in the result.
            foreach (Urp urp in urpAndSubversionRelativePathPairs.Keys)
            {
                revisionStatusFromRepositories.Add(urp, null);
            }

            return revisionStatusFromRepositories;
        }

        private IDictionary<Urp, string> CreateUrpAndSubversionRelativePathDictioanry(IList<Urp> targets)
        {
            IDictionary<Urp, string> urpAndSubversionRelativePathDictioanry = new Dictionary<Urp, string>();
            foreach (Urp target in targets)
            {
                urpAndSubversionRelativePathDictioanry.Add(
                    target,
                    ConvertChronusRelativePathToSubversionRelativePath(target.RelativePath)
                );
            }
            return urpAndSubversionRelativePathDictioanry;
        }

        private class SvnLogEventArgsHolder
        {
            internal long Revision { get; private set; }
            internal SharpSvn.Implementation.SvnChangeItemCollection ChangedPaths { get; private set; }

            internal SvnLogEventArgsHolder(long revision, SharpSvn.Implementation.SvnChangeItemCollection changedPaths)
            {
                ArgumentChecker.CheckNull(changedPaths, nameof(changedPaths));
                Revision = revision;
                ChangedPaths = changedPaths;
            }
        }

        private IList<SvnLogEventArgsHolder> GetSvnLogEventArgsHolders(Urp target)
        {
            SvnLogArgs svnLogArgs = new SvnLogArgs();
            svnLogArgs.RetrieveChangedPaths = true;
            svnLogArgs.RetrieveAllProperties = false;
            svnLogArgs.RetrieveMergedRevisions = false;

            IList<SvnLogEventArgsHolder> svnLogEventArgsHolders = new List<SvnLogEventArgsHolder>();
            try
            {
                svnClient.Log(target.Uri, svnLogArgs, (sender, svnLogEventArgs) =>
                {
                    // Revision 0 and entries without changed paths cannot match a target, so they
                    // are not kept.
                    if (svnLogEventArgs.ChangedPaths != null && svnLogEventArgs.Revision != 0)
                    {
                        svnLogEventArgsHolders.Add(new SvnLogEventArgsHolder(svnLogEventArgs.Revision, svnLogEventArgs.ChangedPaths));
                    }
                });
            }
            catch (SvnFileSystemException ex) when (ex.SvnErrorCode == SvnErrorCode.SVN_ERR_FS_NOT_FOUND)
            {
                // A null list tells the caller that the common parent does not exist on the
                // server, so every target maps to null.
                return null;
            }
            catch (SvnException ex)
            {
                ExceptionHandler.HandleSVNException(ex);
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleWCFException(ex);
            }

            // The loop in GetLastMasterRevisionStatusFromRepository relies on this newest-first
            // order; with any other order an older revision could claim a target first.
            svnLogEventArgsHolders = svnLogEventArgsHolders.OrderByDescending(svnLogEventArgsHolder => svnLogEventArgsHolder.Revision).ToList();

            return svnLogEventArgsHolders;
        }

        private string GetGenerationStatus(Uri target, long revision)
        {
            SvnGetPropertyArgs svnGetPropertyArgs = new SvnGetPropertyArgs();
            svnGetPropertyArgs.Depth = SvnDepth.Empty;
            svnGetPropertyArgs.Revision = revision;
            SvnTargetPropertyCollection svnTargetPropertyCollection = null;
            try
            {
                svnClient.GetProperty(target, FilePropertyHelper.GenerationStatus, svnGetPropertyArgs, out svnTargetPropertyCollection);
            }
            catch (SvnEntryNotFoundException ex) when (ex.SvnErrorCode == SvnErrorCode.SVN_ERR_ENTRY_NOT_FOUND)
            {
                return null;
            }
            catch (SvnException ex)
            {
                ExceptionHandler.HandleSVNException(ex);
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleWCFException(ex);
            }

            if (svnTargetPropertyCollection == null)
            {
                throw new InvalidOperationException("svnTargetPropertyCollection is null.");
            }
            else if (svnTargetPropertyCollection.Contains(target))
            {
                return svnTargetPropertyCollection[target].StringValue;
            }
            return null;
        }

        #endregion

        #region プロパティ操作
        /// <summary>
        /// サーバ側のターゲットに対するプロパティ情報を取得します。<br />
        /// <br />
        /// Acquires property information for a target on the server side.
        /// </summary>
        /// <param name="targets">
        /// 対象ファイル/フォルダのリスト。null や空リストを指定した場合は空辞書を返却します。<br />
        /// <br />
        /// List of target files/folders. If null or an empty list is specified, an empty dictionary is returned.
        /// </param>
        /// <param name="key">
        /// 無タグ情報 key。<br />
        /// <br />
        /// Tagless information key.
        /// </param>
        /// <returns>
        /// key で指定したプロパティ情報が格納されている辞書。
        /// プロパティが存在しない（値がnull）の場合は、キーから辞書のアイテムを削除して返却。<br />
        /// <br />
        /// It is a dictionary in which the property information specified by the key is stored.
        /// It returns it by deleting the dictionary item from the key,
        /// if the property does not exist (value is null).
        /// </returns>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.ProjectCacheMismatchException">
        /// 障害が原因でローカルキャッシュとサーバの情報が一致しなくなった場合に発生します。<br />
        /// <br />
        /// Occurs when the information of the local cache and the server does not agree
        /// due to a failure.
        /// </exception>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.CommunicationException">
        /// サーバと通信できない場合に発生します。<br />
        /// <br />
        /// Occurs when communication with the server is not possible.
        /// </exception>
        public IDictionary<Urp, string> GetPropertyFromRepository(IList<Urp> targets, string key)
        {
            var command = new RevisionServiceAccessorCommands.GetPropertyFromRepositoryCommand(
                CreateCommandBasicParameters(),
                this.repositoryOperationChannel,
                null /* packageRootFolderChecker */
            );
            return command.GetPropertyFromRepository(targets, key);
        }

        /// <summary>
        /// サーバ側のターゲットに対するバージョン情報を取得します。<br />
        /// <br />
        /// Acquires version information for a target on the server side.
        /// </summary>
        /// <param name="targets">
        /// 対象ファイル/フォルダのリスト。null や空リストを指定した場合は空辞書を返却します。<br />
        /// <br />
        /// List of target files/folders. If null or an empty list is specified, an empty dictionary is returned.
        /// </param>
        /// <returns>
        /// key で指定したプロパティ情報が格納されている辞書。
        /// プロパティが存在しない（値がnull）の場合は、キーから辞書のアイテムを削除して返却。<br />
        /// <br />
        /// It is a dictionary in which the property information specified by the key is stored.
        /// It returns it by deleting the dictionary item from the key,
        /// if the property does not exist (value is null).
        /// </returns>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.ProjectCacheMismatchException">
        /// 障害が原因でローカルキャッシュとサーバの情報が一致しなくなった場合に発生します。<br />
        /// <br />
        /// Occurs when the information of the local cache and the server does not agree
        /// due to a failure.
        /// </exception>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.CommunicationException">
        /// サーバと通信できない場合に発生します。<br />
        /// <br />
        /// Occurs when communication with the server is not possible.
        /// </exception>
        public IDictionary<Urp, ProductVersions> GetVersionPropertyFromRepository(IList<Urp> targets)
        {
            var dic = this.GetPropertyFromRepository(targets, "ProductVersions");

            return dic.ToDictionary(x => x.Key, x =>
            {
                ProductVersions productVersions = null;
                if (null != x.Value
                    && ProductVersions.TryParse(x.Value, out productVersions))
                {
                    return productVersions;
                }

                return null;
            });
        }

        /// <summary>
        /// サーバ側のターゲットに対するプロパティ情報を指定したChangeSetIdの情報で取得します。<br />
        /// <br />
        /// Gets the property information for the target on the server side with the information of the specified ChangeSetId.
        /// </summary>
        /// <param name="targets">
        /// 対象ファイル/フォルダのリスト。null や空リストを指定した場合は空辞書を返却します。<br />
        /// <br />
        /// List of target files/folders. If null or an empty list is specified, an empty dictionary is returned.
        /// </param>
        /// <param name="key">
        /// 無タグ情報 key。<br />
        /// <br />
        /// Tagless information key.
        /// </param>
        /// <param name="changeSetId">
        /// リビジョンID。<br />
        /// <br />
        /// RevisionId.
        /// </param>
        /// <returns>
        /// key で指定したプロパティ情報が格納されている辞書。プロパティが存在しない（値がnull）の場合は、キーから辞書のアイテムを削除して返却。<br />
        /// <br />
        /// The dictionary which property information specified by key was stored in.
        /// If the property does not exist (value is null), delete and return the item of the dictionary from the key.
        /// </returns>
        public IDictionary<Urp, string> GetPropertyFromRepository(IList<Urp> targets, string key, ChangeSetId changeSetId)
        {
            var command = new RevisionServiceAccessorCommands.GetPropertyFromRepositoryCommand(
                CreateCommandBasicParameters(),
                this.repositoryOperationChannel,
                null /* packageRootFolderChecker */
            );
            return command.GetPropertyFromRepository(targets, key, changeSetId);
        }

        /// <summary>
        /// サーバ側のターゲットに対するプロパティ情報を指定したChangeSetIdの情報で取得します。<br />
        /// <br />
        /// Gets the property information for the target on the server side with the information of the specified ChangeSetId.
        /// </summary>
        /// <param name="targets">
        /// 対象ファイル/フォルダのリスト。null や空リストを指定した場合は空辞書を返却します。<br />
        /// <br />
        /// List of target files/folders. If null or an empty list is specified, an empty dictionary is returned.
        /// </param>
        /// <param name="changeSetId">
        /// リビジョンID。<br />
        /// <br />
        /// RevisionId.
        /// </param>
        /// <returns>
        /// プロパティ情報が格納されている辞書。プロパティが存在しない（値がnull）の場合は、キーから辞書のアイテムを削除して返却。<br />
        /// <br />
        /// The dictionary which property information was stored in.
        /// If the property does not exist (value is null), delete and return the item of the dictionary from the key.
        /// </returns>
        public IDictionary<Urp, IDictionary<string, string>> GetPropertyFromRepository(IList<Urp> targets, ChangeSetId changeSetId)
        {
            var command = new RevisionServiceAccessorCommands.GetPropertyFromRepositoryCommand(
                CreateCommandBasicParameters(),
                this.repositoryOperationChannel,
                null /* packageRootFolderChecker */
            );
            return command.GetPropertyFromRepository(targets, changeSetId);
        }
        #endregion

        #region ローカルキャッシュ操作

        /// <summary>
        /// プロジェクトキャッシュを削除します。<br />
        /// 再度使用する時は Initialize メソッドの呼び出しが必要です。<br />
        /// <br />
        /// Delete the project cache.<br />
        /// You need to call the Initialize method again to use the project cache.
        /// </summary>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.RevisionServiceException">
        /// RevisionService ライブラリで完了できなかった処理で、アプリケーションにより回復する可能性がある場合に発生します。<br />
        /// <br />
        /// Occurs when application may recover by processing that could not be completed in
        /// the RevisionService library.
        /// </exception>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.EnvironmentException">
        /// RevisionService ライブラリで完了できなかった処理で、システム環境の回復によって解決できる可能性がある場合に発生します。<br />
        /// <br />
        /// Occurs when there is a possibility that it could be solved by recovery of
        /// the system environment.
        /// </exception>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.LogicalErrorException">
        /// RevisionService ライブラリで起こったロジック的な不具合に起因して処理が完了できなかった場合に発生します。<br />
        /// <br />
        /// Occurred when the process could not be completed due to a logical failure that occurred in
        /// the RevisionService library.
        /// </exception>
        /// <remarks>
        /// 制約事項 / Conditions (Constraint):<br />
        /// ・コネクション情報を保持しません / Connection information is not retained<br />
        /// ・RevisionServiceException / ErrorCodeDetailServerServiceRevisionService:ServiceDeveloped<br />
        /// ・IProjectCommunicationServiceClient / ErrorCodeDetailServerAccessLib:Lng_AccessLib_81001<br />
        /// </remarks>
        public void DeleteProjectCache()
        {
            // The lock cache must be cleared before the project folder goes, because the fallback
            // locker is built from the working copy id file stored inside that folder.
            logger.Info("DeleteProjectCache");
            DeleteCurrentUserLockCache();
            DeleteProjectFolder();
            // After deletion every operation that checks initialization fails until Initialize
            // runs again.
            isInitialized = false;
        }

        private void DeleteProjectFolder()
        {
            // The parent of ProjectFolderPath is removed, not ProjectFolderPath itself.
            string projectFolderPath = Path.GetDirectoryName(pathHolder.ProjectFolderPath);
            logger.Debug("DeleteProjectFolder IN : {0}", projectFolderPath);
            if (!Directory.Exists(projectFolderPath))
            {
                return;
            }

            try
            {
                DirectoryAccessor.DeleteFolder(projectFolderPath, 3);
            }
            catch (IOException exception)
            {
                logger.Debug("DeleteProjectFolder error", exception);
                throw new RevisionServiceException(ErrorCodeDetailServerAccessLib.IoError, exception.Message, exception);
            }
            catch (SecurityException exception)
            {
                logger.Debug("DeleteProjectFolder error", exception);
                throw new RevisionServiceException(ErrorCodeDetailServerAccessLib.UnauthorizedAccess, exception.Message, exception);
            }
            finally
            {
                logger.Debug("DeleteProjectFolder OUT");
            }
        }

        private void DeleteCurrentUserLockCache()
        {
            logger.Debug("DeleteCurrentUserLockCache IN : {0} {1}", LocalCacheFilePath, lockerInfo);
            try
            {
                if (!File.Exists(LocalCacheFilePath))
                {
                    logger.Debug("LocalCacheFilePath does not exist {0}", LocalCacheFilePath);
                    return;
                }
                // Before Initialize lockerInfo is null, so the locker is rebuilt from the saved
                // working copy id. If that file cannot be read, the cache cleanup is skipped
                // without an error.
                var locker = lockerInfo;
                if (locker == null)
                {
                    try
                    {
                        locker = new LockerInfo(
                            new WorkingCopyId(new Guid(File.ReadAllText(WorkingCopyInfoPath))),
                            userAccount_,
                            computerName_);
                    }
                    catch (Exception exception)
                    {
                        logger.Debug("DeleteCurrentUserLockCache is skiped by {0}", exception.Message);
                        return;
                    }
                }

                using (ISqliteTransaction transaction = CreateLocalCacheTransaction())
                {
                    var lockStatusPersister = localCacheDataSetAdapterFactory_.CreateLockStatusPersister(transaction);
                    lockStatusPersister.DeleteLocker(universalProjectId_, locker);
                    transaction.Commit();
                }
            }
            catch (SQLiteException exception)
            {
                logger.Debug("DeleteCurrentUserLockCache error", exception);
                throw new RevisionServiceException(ErrorCodeDetailServerServiceRevisionService.General, exception.Message, exception);
            }
            finally
            {
                logger.Debug("DeleteCurrentUserLockCache OUT");
            }
        }
        #endregion

        #region 最新リビジョン情報操作
        /// <summary>
        /// リポジトリ上のリビジョン情報、最後にコミットしたリビジョンやユーザー名などを取得します。<br />
        /// なお引数を省略した場合、指定対象の自フォルダ直下のみを対象とします。<br />
        /// <br />
        /// Gets the revision information on the repository, the last committed revision,
        /// the user name,etc.In addition, when omitting the arguments, specified and subjects
        /// immediately the own folder directly.
        /// </summary>
        /// <param name="targets">
        /// 対象ファイル/フォルダのリスト。<br />
        /// <br />
        /// A list of the target file/folder.
        /// </param>
        /// <param name="depth">
        /// 取得する階層。<br />
        /// Acquires the hierarchy.
        /// </param>
        /// <returns>
        /// リビジョン ステータスが格納された辞書。<br />
        /// <br />
        /// The dictionary which the revision status was stored in.
        /// </returns>
        public IDictionary<Urp, RevisionStatusFromRepository> GetRevisionStatusFromRepository(IEnumerable<Urp> targets, Depth depth = Depth.TargetOnly)
        {
            CheckTargetsArgument(targets, false, false);

            logger.Debug("GetRevisionStatusFromRepository depth={0}{1}{2}", depth, Environment.NewLine, targets.Select(x => x.FullPath).ToIndentedString(4));

            ThrowExceptionIfNotInitialized();
            ThrowExceptonIfOffline();

            return GetRevisionStatusFromRepositoryPrivate(targets, depth);
        }
        #endregion

        #region 検索操作
        /// <summary>
        /// 指定された対象(ターゲット)の中から文字列検索を行います。<br />
        /// 引数で指定した対象(ターゲット)の直下のみを対象とします。<br />
        /// <br />
        /// Performs a character string search inside of the specified target.
        /// </summary>
        /// <param name="target">
        /// 対象フォルダ。<br />
        /// <br />
        /// Target folder.
        /// </param>
        /// <param name="key">
        /// 検索したい文字列。<br />
        /// 大文字小文字は区別しません。<br />
        /// <br />
        /// The character string which wants searches.<br />
        /// It does not discriminate between an upper-case or a lower-case character.
        /// </param>
        /// <param name="searchRepositoryOption">
        /// 検索対象を示す列挙型の値の一つ。<br />
        /// <br />
        /// One of the enumeration values which indicates the searched target.
        /// </param>
        /// <returns>
        /// パスリスト。<br />
        /// <br />
        /// Path list.
        /// </returns>
        public IList<Urp> SearchRepository(Urp target, string key, SearchRepositoryOption searchRepositoryOption = SearchRepositoryOption.File)
        {
            if (target == null)
            {
                throw new ArgumentNullException("target", "target is null.");
            }
            if (key == null)
            {
                throw new ArgumentNullException("key", "key is null.");
            }
            // Keys longer than 255 characters are rejected before the server is contacted.
            if (key.Length > ServerDefinition.Range.MaxLengthSearchRepositoryKey)
            {
                throw new OutOfRangeException(
                    ErrorCodeDetailServerServiceRevisionService.ArgumentOutOfRangeSearchRepositoryMethodKey,
                    "the value of an argument is outside the allowable range of SearchRepository method's \"key\"."
                );
            }
            logger.Debug("SearchRepository key={0} searchRepositoryOption={1}{2}    {3}", 
                key, searchRepositoryOption, Environment.NewLine, (target == null) ? "empty" : target.FullPath);

            ThrowExceptionIfNotInitialized();
            ThrowExceptonIfOffline();

            SvnInfoArgs svnInfoArgs = new SvnInfoArgs();
            svnInfoArgs.Depth = SvnDepth.Infinity;
            IList<Urp> urpList = new List<Urp>();

            try
            {
                svnClient.Info(
                    new SvnUriTarget(target.Uri),
                    svnInfoArgs,
                    (object sender, SvnInfoEventArgs svnInfoEventArgs) =>
                    {
                        if (svnInfoEventArgs.NodeKind == SvnNodeKind.File)
                        {
                            Urp urp = CreateUrp(svnInfoEventArgs);
                            if (Path.GetFileName(urp.FullPath).IndexOf(key, StringComparison.OrdinalIgnoreCase) >= 0)
                            {
                                urpList.Add(urp);
                            }
                        }
                        else if (svnInfoEventArgs.NodeKind == SvnNodeKind.Directory && 
                                 searchRepositoryOption == SearchRepositoryOption.FileAndDirectory)
                        {
                            Urp urp = CreateUrp(svnInfoEventArgs);
                            if (Path.GetFileName(urp.FullPath).IndexOf(key, StringComparison.OrdinalIgnoreCase) >= 0)
                            {
                                urpList.Add(urp);
                            }
                        }
                    }
                );
            }
            catch (SvnException exception)
            {
                logger.Debug("SearchRepository error", exception);

                if (exception.SvnErrorCode == SvnErrorCode.SVN_ERR_RA_ILLEGAL_URL)
                {
                    // Targetが無ければ例外NotFoundを投げる
                    throw new NotFoundException(
                        ErrorCodeDetailServerServiceRevisionService.SearchRepositoryTargetDoesNotExist,
                        "SearchRepository target does not exist.",
                        exception);
                }

                ExceptionHandler.HandleSVNException(exception);
            }
            catch (Exception exception)
            {
                logger.Debug("SearchRepository error", exception);
                ExceptionHandler.HandleWCFException(exception);
                throw;
            }

            return urpList;
        }
        #endregion

        #region PJTロック情報ローカルキャッシュ操作
        /// <summary>
        /// 編集ロック情報のローカルキャッシュが同期状態であるか区別する値を取得します。<br />
        /// <br />
        /// Acquires a value for identifying if the local cache of the edit lock
        /// information is in a synchronized state.
        /// </summary>
        /// <returns>
        /// true：編集ロック情報のローカルキャッシュが同期状態であることを示します。<br />
        /// false：編集ロック情報のローカルキャッシュ状態が不明であることを示します（サーバと通信できない場合）。<br />
        /// <br />
        /// true: The local cache of the edit lock information is in a synchronized state.
        /// false:The local cache state of the edit lock information is indicated to be unknown
        /// (if unable to communicate with the server).
        /// </returns>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.ProjectCacheMismatchException">
        /// 障害が原因でローカルキャッシュとサーバの情報が一致しなくなった場合に発生します。<br />
        /// <br />
        /// Occurs when the information of the local cache and the server does not agree
        /// due to a failure.
        /// </exception>
        public bool IsLockCacheSynchronized()
        {
            logger.Debug("IsLockCacheSynchronized");
            ThrowExceptionIfNotInitialized();
            if (sessionType_ == SessionType.Offline)
            {
                logger.Debug("IsLockCacheSynchronized offline");
                return false;
            }

            Trace.Assert(repositoryOperationChannel != null);
            using (ISqliteTransaction transaction = CreateLocalCacheTransaction())
            {
                var lockStatusFiller = localCacheDataSetAdapterFactory_.CreateLockStatusFiller(transaction);
                var localLockCount = lockStatusFiller.GetLockCount(universalProjectId_, lockerInfo);
                var remoteLockCount = repositoryOperationChannel.GetLockCount(projectId, lockerInfo);
                logger.Debug("IsLockCacheSynchronized online Locak={0} Remote={1}", localLockCount, remoteLockCount);
                // Counts are compared only for this locker; equal counts are treated as an in-step
                // cache.
                if (Equals(localLockCount, remoteLockCount))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region コミット操作
        /// <summary>
        /// targetsに指定したターゲットに対し編集を行ったためコミットを行います。<br />
        /// サーバが提供するライブラリではこの操作でのみコミットが可能です。<br />
        /// 引数targetsにディレクトリが含まれる場合は、指定ディレクトリ直下のすべてのファイル、
        /// ディレクトリがコミット対象になります。(ただし、DictionaryChecker.conf に記述された Dictionary に
        /// 設定されているファイルはコミット対象にはなりません)<br />
        /// 現在所有しているロックは引数commitArgsのkeepLocksで指定された場合のみ保持されます。<br />
        /// 競合が発生した場合、再度この操作を行うと解決されるものもあります。<br />
        /// <br />
        /// Implemented so as to support a lock release that initialize a modification source for
        /// the master file, and copy a modification destination to the master folder and create if
        /// you need to not only edit of Chronus environment files by commit processing.
        /// There is a possibility that it occurs DDNS deletion, etc, simultaneously registration
        /// other than editing of these Chronus environment.
        /// When changing this operation and add it specifies a revision ahead of the operation
        /// which collides, either the automatic solution, a conflict occurs by specifying the depth,
        /// and exception is occurred.
        /// </summary>
        /// <param name="targets">
        /// コミット対象のルートパスとなるURPのリスト。<br />
        /// <br />
        /// A list of URP which becomes the root path of a commit target.
        /// </param>
        /// <param name="mode">
        /// チェックイン方法。<br />
        /// <br />
        /// CheckIn method.
        /// </param>
        /// <param name="commitArgs">
        /// コミットする際に必要な引数。<br />
        /// Argument necessary when performing the commit.
        /// </param>
        /// <returns>
        /// コミット結果。<br />
        /// 実行時に何も操作が行われなかった場合はnullを返却する。次回の実行のために
        /// 操作がなかった場合を区別するために下記の処理を行う。<br />
        /// 戻り値がnullでない場合は以下のようにすれば以前の処理で他の項目が更新され、
        /// 現在の現在のワークレベルである場合に更新されたリビジョン情報を取得できる。<br />
        /// GetRevisionStatusFromRepository<br />
        /// GetLockStatusFromWorkingCopy<br />
        /// <br />
        /// Commit result.<br />
        /// Returns null when nothing is done at the time of execution. Perform the following
        /// processing to distinguish the case that there was not the operation for the execution
        /// of the times.<br />
        /// You can retrieve the updated revision information if the return value is not null,
        /// other items are updated by the previous processing and that the current current work level.<br />
        /// GetRevisionStatusFromRepository<br />
        /// GetLockStatusFromWorkingCopy
        /// </returns>
        public CommitResult Commit(IList<Urp> targets, CheckInMode mode, CommitArgs commitArgs = null)
        {
            if (!CheckTargetsArgument(targets, false, true))
            {
                return null;
            }

            if (commitArgs == null)
            {
                commitArgs = new CommitArgs();
            }

            logger.Debug("Commit CheckInMode={0} MasterCommit={1} KeepLocks={2} ModpackId={3} Message={4} ShouldUpdateModifiedTime={5} ShouldUpdateGenerationInformation={6} Timeout={7} IsAllowedNotVersionedInWorkingCopyTarget={8}{9}{10}",
                mode,
                commitArgs.IsMasterCommit,
                commitArgs.KeepLocks,
                commitArgs.AdditionalChangeSetInformation.ModpackId != null ? commitArgs.AdditionalChangeSetInformation.ModpackId.ToString() : "",
                commitArgs.AdditionalChangeSetInformation.Message,
                commitArgs.ShouldUpdateModifiedTime,
                commitArgs.ShouldUpdateGenerationInformation,
                commitArgs.Timeout,
                commitArgs.IsAllowedNotVersionedInWorkingCopyTarget,
                Environment.NewLine,
                targets.Select(x => x.FullPath).ToIndentedString(4)
            );

            logger.Debug("Master Targets ={0}{1}",
                Environment.NewLine,
                commitArgs.MasterTargets.Select(x => x.FullPath).ToIndentedString(4)
            );
            logger.Debug("Work Targets ={0}{1}",
                Environment.NewLine,
                commitArgs.WorkTargets.Select(x => x.FullPath).ToIndentedString(4)
            );
            commitArgs.ValidateMasterTarget(targets);
            commitArgs.ValidateWorkTarget(targets);

            ThrowExceptionIfNotInitialized();
            ThrowExceptonIfOffline();

            SvnCommitArgs svnCommitArgs = CommitArgsConverter.Convert(
                                              mode,
                                              commitArgs,
                                              workingCopyId,
                                              computerName_,
                                              targets,
                                              revisionCommunicationServiceSessionId_,
                                              productVersions_);

            CommitItemExplorer provider = new CommitItemExplorer(svnCommitArgs, urpCreator, targets);
            CommitProgressNotifier progressNotifier = new CommitProgressNotifier(svnCommitArgs, commitArgs.Progress);
            SvnClientWrapperCommitResult svnCommitResult = null;
            using (IInterProcessReaderWriterLock rwlock = interProcessReaderWriterLockCreator_.Create())
            {
                try
                {
                    // The wrapper args carry the held read/write lock, so every Subversion call in
                    // this block runs under it.
                    SvnClientWrapperArgs wrapperArgs = GetSvnClientWrapperArgs(rwlock, progressNotifier);
                    CommitPropertySetter commitPropertySetter = new CommitPropertySetter(svnClient, wrapperArgs);
                    // Properties are set before the commit so that they go into the same
                    // changeset.
                    commitPropertySetter.SetBeforeCommitting(targets, commitArgs);
                    IList<Urp> actualTargets;
                    if (commitArgs.IsAllowedNotVersionedInWorkingCopyTarget)
                    {
                        // The whole working copy is scanned from its root; targets that are not
                        // versioned, or that have no status at all, are dropped from the commit.
                        actualTargets = this.RemoveNotVersionedInWorkingCopyTarget(targets, wrapperArgs);
                    }
                    else
                    {
                        actualTargets = targets;
                    }
                    svnClient.Commit(
                        this.CreateMinimumStepwisePathsToRoot(actualTargets, wrapperArgs),
                        svnCommitArgs,
                        out svnCommitResult,
                        wrapperArgs);
                    // After the commit has succeeded, cancel is refused so the completion steps
                    // below are not abandoned halfway.
                    progressNotifier.DenyCancel();
                }
                catch (OperationCanceledException ex)
                {
                    logger.Debug("committing is canceled while enter read/write lock.", ex);
                    throw new CommitCanceledException(
                        ErrorCodeDetailServerServiceRevisionService.CommitIsCanceledByClient,
                        "committing is canceled while enter read/write lock.",
                        ex);
                }
                catch (SvnRepositoryHookException ex)
                {
                    logger.Debug("Commit error", ex);
                    ExceptionHandler.HandleSVNHookException(ex, urpCreator);
                }
                catch (SvnException ex)
                {
                    logger.Debug("Commit error", ex);
                    if (ex.SvnErrorCode == SvnErrorCode.SVN_ERR_ILLEGAL_TARGET)
                    {
                        this.logger.Warn(CreateLogMessageWhenIllegalTargetHappens(targets));
                    }
                    if (ex.IsOperationCanceled())
                    {
                        throw new CommitCanceledException(
                            ErrorCodeDetailServerServiceRevisionService.CommitIsCanceledByClient,
                            "committing is canceled.",
                            ex);
                    }
                    // A checksum mismatch is reported as a project cache mismatch, not as the
                    // general Subversion error.
                    this.ThrowExceptionIfChecksumMismatchOccured(ex);
                    ExceptionHandler.HandleSVNException(ex);
                }
                catch (ProjectCacheMismatchException ex)
                {
                    logger.Debug("Commit error", ex);
                    throw;
                }
                catch (TimeoutException ex)
                {
                    logger.Debug("Commit error", ex);
                    throw;
                }
                catch (RevisionServiceException ex)
                {
                    logger.Debug("Commit error", ex);
                    // A working copy DB update failure is passed on unchanged rather than mapped
                    // by the WCF handler.
                    if (ex.ErrorCode.Equals(ErrorCodeDetailServerServiceRevisionService.FailedToUpdateWorkingCopyDB))
                    {
                        throw;
                    }
                    ExceptionHandler.HandleWCFException(ex);
                    throw;
                }
                catch (Exception ex)
                {
                    logger.Debug("Commit error", ex);
                    ExceptionHandler.HandleWCFException(ex);
                    throw;
                }
            }

            // Commit items are read after the read/write lock has been released.
            provider.Update();

            // Any commit item the explorer could not classify stops processing before the lock
            // cache and listeners are updated.
            if (provider.UnhandledEntries.Count() > 0)
            {
                throw new RevisionServiceException(ErrorCodeDetailServerServiceRevisionService.General, "detected unhandled commit items");
            }

            UpdateLockStatus(
                targets,
                provider,
                commitArgs.KeepLocks,
                svnCommitResult,
                mode);
            // Listeners are notified only when a changeset was created; a null result sends
            // nothing.
            NotifyCommitCompletedEvent(svnCommitResult, provider);
            progressNotifier.NotifyCommitCompleted();

            // Null means nothing was committed, which callers use to tell a no-op apart from a new
            // changeset.
            if (svnCommitResult == null)
            {
                return null;
            }

            return new CommitResult(svnCommitResult.ChangeSetId);
        }

        /// <summary>
        /// targetsに指定したターゲットに対し編集を行ったためコミットを行います。<br />
        /// サーバが提供するライブラリではこの操作でのみコミットが可能です。<br />
        /// 引数targetsにディレクトリが含まれる場合は、指定ディレクトリ直下のすべてのファイル、
        /// ディレクトリがコミット対象になります。(ただし、DictionaryChecker.conf に記述された Dictionary に
        /// 設定されているファイルはコミット対象にはなりません)<br />
        /// 通常のコミットが競合した場合もこのメソッドで解決されるものがあります。<br />
        /// <br />
        /// Implemented so as to support a lock release that initialize a modification source for
        /// the master file, and copy a modification destination to the master folder and create if
        /// you need to not only edit of Chronus environment files by commit processing.
        /// There is a possibility that it occurs DDNS deletion, etc, simultaneously registration other
        /// than editing of these Chronus environment.
        /// When changing this operation and add it specifies a revision ahead of the operation which collides,
        /// either the automatic solution, a conflict occurs by specifying the depth, and exception is occurred.
        /// </summary>
        /// <param name="targets">
        /// コミット対象のルートパスとなるURPのリスト。<br />
        /// <br />
        /// A list of URP which becomes the root path of a commit target.
        /// </param>
        /// <param name="commitArgs">
        /// コミットする際に必要な引数。<br />
        /// Argument necessary when performing the commit.
        /// </param>
        /// <returns>
        /// コミット結果。<br />
        /// 実行時に何も操作が行われなかった場合はnullを返却する。次回の実行のために操作がなかった場合を区別するために下記の処理を行う。<br />
        /// 戻り値がnullでない場合は以下のようにすれば以前の処理で他の項目が更新され、現在の現在のワークレベルである場合に更新されたリビジョン情報を取得できる。<br />
        /// GetRevisionStatusFromRepository<br />
        /// GetLockStatusFromWorkingCopy<br />
        /// <br />
        /// Commit result.<br />
        /// Returns null when nothing is done at the time of execution. Perform the following processing
        /// to distinguish the case that there was not the operation for the execution of the times.<br />
        /// You can retrieve the updated revision information if the return value is not null, other items are
        /// updated by the previous processing and that the current current work level.<br />
        /// GetRevisionStatusFromRepository<br />
        /// GetLockStatusFromWorkingCopy
        /// </returns>
        public CommitResult Commit(IList<Urp> targets, CommitArgs commitArgs = null)
        {
            return this.Commit(targets, CheckInMode.Normal, commitArgs);
        }

        /// <summary>
        /// コミット対象からバージョン未付与のtargetを取り除きます。
        /// </summary>
        /// <param name="targets">コミット対象のURP一覧</param>
        /// <param name="wrapperArgs">Subversionクライアントの呼び出しに使う引数。</param>
        /// <returns>コミット対象</returns>
        private IList<Urp> RemoveNotVersionedInWorkingCopyTarget(IList<Urp> targets, SvnClientWrapperArgs wrapperArgs)
        {
            IList<Urp> notNotVesionedTargets = new List<Urp>();
            var dic = this.GetRevisionStatusFromWorkingCopyPrivate(new List<Urp> { this.urpCreator.CreateUrp("") }, Depth.Infinity, wrapperArgs);
            foreach (var t in targets)
            {
                if (dic.ContainsKey(t) && dic[t].LocalContentStatus != Status.NotVersioned)
                {
                    notNotVesionedTargets.Add(t);
                }
            }
            return notNotVesionedTargets;
        }
        private void NotifyCommitCompletedEvent(SvnClientWrapperCommitResult svnCommitResult, ICommitItemProvider provider)
        {
            if (svnCommitResult == null)
            {
                return;
            }

            var organizer = new CommitItemOrganizer(provider, svnCommitResult.ChangeSetId);
            this.commitEventNotifier_.NotifyCommitCompleted(svnCommitResult.ChangeSetId, organizer.Organize());
        }

        private void UpdateLockStatus(
            IList<Urp> targets,
            ICommitItemProvider provider,
            bool keepLocks,
            SvnClientWrapperCommitResult svnCommitResult,
            CheckInMode checkInMode)
        {
            logger.Debug("UpdateLockStatus " + LockingEntryFinder.MakeString(provider));

            // With no commit result nothing reached the repository, so the server is asked to
            // update locks for an empty commit and the local cache copies whatever it changed.
            if (svnCommitResult == null)
            {
                UpdateRemoteLockStatusAsNochange(
                    targets,
                    keepLocks,
                    checkInMode);
                return;
            }

            UpdateLocalCache(
                provider,
                keepLocks,
                svnCommitResult.Time);
        }

        private void UpdateLocalCache(ICommitItemProvider provider, bool keepLocks, DateTime revisionDateTimeUtc)
        {
            LockingEntryFinder lockingEntryFinder = new LockingEntryFinder(provider, keepLocks);
            lockingEntryFinder.Initialize();

            if (!lockingEntryFinder.ShouldUpdateLock)
            {
                return;
            }

            using (ISqliteTransaction transaction = CreateLocalCacheTransaction())
            {
                var lockStatusPersister = localCacheDataSetAdapterFactory_.CreateLockStatusPersister(transaction);
                ChangedLockStatus changedLockStatus = null;
                // When directories are deleted, cached locks held under them are released together
                // with the entries found by LockingEntryFinder.
                if (0 < provider.DeletingDirectories.Count())
                {

                    IDictionary<Rpr, LockStatus> lockStatusFromCacheHolding = 
                        lockStatusPersister.GetLockStatus(universalProjectId_, provider.DeletingDirectories, true, lockerInfo);

                    changedLockStatus =
                        new ChangedLockStatus(
                            lockingEntryFinder.EntriesToNormalLock,
                            revisionDateTimeUtc,
                            lockingEntryFinder.EntriesToUnlock.Union(lockStatusFromCacheHolding.Keys).Distinct());
                }
                else
                {
                    changedLockStatus =
                        new ChangedLockStatus(
                            lockingEntryFinder.EntriesToNormalLock,
                            revisionDateTimeUtc,
                            lockingEntryFinder.EntriesToUnlock);
                }

                UpdateLocalCache(changedLockStatus, transaction, lockStatusPersister);
            }
        }

        private void UpdateLocalCache(
            ChangedLockStatus changedLockStatus,
            ISqliteTransaction transaction,
            ISqliteLockStatusPersister persister)
        {
            LockCount localLockCount = persister.GetLockCount(universalProjectId_, lockerInfo);

            //LockStatusキャッシュのロック情報を更新
            if (0 < changedLockStatus.LockedPaths.Count())
            {
                persister.UpdateLock(
                    universalProjectId_,
                    lockerInfo,
                    changedLockStatus.LockedPaths,
                    false,
                    changedLockStatus.LockedDateTimeUtc);
            }

            if (0 < changedLockStatus.UnlockedPaths.Count())
            {
                persister.DeleteLock(
                    universalProjectId_,
                    lockerInfo,
                    changedLockStatus.UnlockedPaths);
            }

            // The count advances even when no path changed, so each commit that reaches here moves
            // the cache to the next count.
            persister.UpdateLockCount(universalProjectId_, lockerInfo, LockCount.GetNext(localLockCount));

            transaction.Commit();
        }

        private void UpdateRemoteLockStatusAsNochange(
            IList<Urp> targets,
            bool keepLocks,
            CheckInMode checkInMode)
        {
            logger.Debug("UpdateRemoteLockStatusAsNochange");
            var remoteChangedLockStatus = repositoryOperationChannel.UpdateLockStatusByCommitWithoutChange(
                projectId,
                Rpr.Convert(targets),
                keepLocks,
                lockerInfo,
                checkInMode);

            // An empty change from the server leaves the local cache untouched.
            if (remoteChangedLockStatus.IsEmpty)
            {
                return;
            }

            //Local LockStatusの更新
            using (ISqliteTransaction transaction = CreateLocalCacheTransaction())
            {
                var lockStatusPersister = localCacheDataSetAdapterFactory_.CreateLockStatusPersister(transaction);
                UpdateLocalCache(
                    remoteChangedLockStatus,
                    transaction,
                    lockStatusPersister);
            }
        }

        private string CreateLogMessageWhenIllegalTargetHappens(IList<Urp> targets)
        {
            StringBuilder logMessage = new StringBuilder();
            logMessage.AppendLine("SVN_ERR_ILLEGAL_TARGET happens.");
            try
            {
                logMessage.AppendLine("targets(IList<Urp>) full paths.");
                foreach (var target in targets)
                {
                    logMessage.AppendLine(target.FullPath);
                }

                logMessage.AppendLine("working copy file information.");
                foreach (var file in Directory.GetFiles(this.urpCreator.CreateUrp("").FullPath, "*", SearchOption.AllDirectories))
                {
                    logMessage.AppendLine(file);
                }
                foreach (var directory in Directory.GetDirectories(this.urpCreator.CreateUrp("").FullPath, "*", SearchOption.AllDirectories))
                {
                    logMessage.AppendLine(directory);
                }

                logMessage.AppendLine("working copy status information.");
                var args = new SvnStatusArgs();
                args.Depth = SvnDepth.Infinity;
                args.RetrieveAllEntries = true;
                this.svnClient.Status(this.urpCreator.CreateUrp("").FullPath, args, (sender, statusHandler) =>
                {
                    logMessage.Append(statusHandler.FullPath);
                    logMessage.Append(",");
                    logMessage.Append(statusHandler.LocalContentStatus.ToString());
                    logMessage.Append(",");
                    logMessage.AppendLine(statusHandler.LocalPropertyStatus.ToString());
                });
            }
            catch (Exception ex)
            {
                logMessage.AppendLine("Exception happens in CreateLogMessageWhenIllegalTargetHappens.");
                logMessage.AppendLine(ex.Message);
            }

            return logMessage.ToString();
        }

        private void ThrowExceptionIfChecksumMismatchOccured(SvnException ex)
        {
            if (ex.SvnErrorCode == SvnErrorCode.SVN_ERR_CHECKSUM_MISMATCH)
            {
                throw new ProjectCacheMismatchException(ErrorCodeDetailServerAccessLib.ProjectCacheMismatch, ex.Message, ex);
            }
        }
        #endregion

        #region 未初期化チェック補助関数

        /// <summary>
        /// 未初期化チェック補助関数。
        /// </summary>
        /// <exception cref="RevisionServiceException">
        /// まだ初期化されていない場合に発生します。
        /// </exception>
        private void ThrowExceptionIfNotInitialized()
        {
            // A new helper is built each time so that it sees the current initialization state.
            var checkHelper = new RevisionServiceAccessorCommands.CheckHelper(CreateCommandBasicParameters());
            checkHelper.ThrowExceptionIfNotInitialized();
        }

        /// <summary>
        /// オフライン中かチェックする補助関数。
        /// </summary>
        /// <exception cref="Revision.RevisionServiceException">
        /// オフラインの場合に発生します。
        /// </exception>
        private void ThrowExceptonIfOffline()
        {
            var checkHelper = new RevisionServiceAccessorCommands.CheckHelper(CreateCommandBasicParameters());
            checkHelper.ThrowExceptonIfOffline();
        }

        /// <summary>
        /// 引数のチェックを行う。
        /// </summary>
        /// <param name="targets">転送対象のURPリスト</param>
        /// <param name="shouldCheckFileExistence">ファイルの存在をチェックすることを指示するフラグ</param>
        /// <param name="shouldCheckIsEmpty">要素がない場合はアプリケーション側の引数チェックで落ちる</param>
        /// <exception cref="RevisionServiceException">
        /// <para>targetsがnullだった場合に発生します。</para>
        /// </exception>
        /// <returns>
        /// <para>true : null でも要素数 0 でもない</para>
        /// <para>false: null か 要素数 0 である</para>
        /// </returns>
        private bool CheckTargetsArgument(IEnumerable<Urp> targets, bool shouldCheckFileExistence = true, bool shouldCheckIsEmpty = false)
        {
            var checkHelper = new RevisionServiceAccessorCommands.CheckHelper(CreateCommandBasicParameters());
            return checkHelper.CheckTargetsArgument(targets, shouldCheckFileExistence, shouldCheckIsEmpty);
        }

        /// <summary>
        /// target がバージョン管理下にあるかをチェックする補助関数。
        /// </summary>
        /// <param name="targets">転送対象のURPリスト</param>
        /// <param name="wrapperArgs">Subversionクライアントの呼び出しに使う引数。</param>
        /// <exception cref="ChronusException">
        /// <para>バージョン管理下になかった場合に発生します。</para>
        /// </exception>
        private void CheckIfTargetIsUnderVersionControl(IEnumerable<Urp> targets, SvnClientWrapperArgs wrapperArgs)
        {
            var checkHelper = new RevisionServiceAccessorCommands.CheckHelper(CreateCommandBasicParameters());
            checkHelper.CheckIfTargetIsUnderVersionControl(targets, wrapperArgs);
        }

        /// <summary>
        /// ChangeSetIDをチェックする補助関数。
        /// </summary>
        /// <param name="changeSetId"></param>
        /// <exception cref="RevisionServiceException">
        /// ChangeSetIdがnullだった場合に発生します。
        /// </exception>
        /// <exception cref="RevisionServiceException">
        /// ChangeSetIdが不正(<see cref="InvalidOperationException"/>)だった場合に発生します。
        /// </exception>
        private void CheckChangeSetId(ChangeSetId changeSetId)
        {
            var checkHelper = new RevisionServiceAccessorCommands.CheckHelper(CreateCommandBasicParameters());
            checkHelper.CheckChangeSetId(changeSetId);
        }

        private string ConvertChronusRelativePathToSubversionRelativePath(string chronusRelativePath)
        {
            // Turns a backslash relative path into the rooted slash form used for log changed
            // paths, e.g. "a\b.txt" becomes "/a/b.txt".
            return ("/" + chronusRelativePath).Replace("\\", "/");
        }

        private static IDictionary<Urp, T> Convert<T>(IDictionary<Rpr, T> source, IUrpCreator urpCreator)
        {
            if (source == null)
            {
                return new Dictionary<Urp, T>();
            }

            IDictionary<Urp, T> converted = new Dictionary<Urp, T>(source.Count);
            foreach (KeyValuePair<Rpr, T> pair in source)
            {
                converted.Add(urpCreator.CreateUrp(pair.Key.RelativePath), pair.Value);
            }

            return converted;
        }

        private static IList<Urp> Convert(IList<Rpr> source, IUrpCreator creator)
        {
            if (source == null)
            {
                return new List<Urp>();
            }

            IList<Urp> converted = new List<Urp>(source.Count);
            foreach (Rpr rpr in source)
            {
                converted.Add(creator.CreateUrp(rpr.RelativePath));
            }

            return converted;
        }

        /// <summary>
        /// Lists every folder from the working copy root down to each target. For root C:\wc and
        /// target C:\wc\a\b the relative part "\a\b" splits into "", "a", "b", giving C:\wc,
        /// C:\wc\a and C:\wc\a\b, because Path.Combine with an empty segment returns the path
        /// unchanged.
        /// </summary>
        private IEnumerable<string> CreateStepwisePathsToRoot(IEnumerable<Urp> targets, IPathHolder pathHolder)
        {
            var paths = new HashSet<string>();
            foreach (var target in targets)
            {
                var relative = target.FullPath.Replace(pathHolder.WorkingCopyPath, "").Split(Path.DirectorySeparatorChar);
                var path = pathHolder.WorkingCopyPath;

                for(int i = 0; i < relative.Length; i++)
                {
                    path = Path.Combine(path, relative[i]);

                    if (!paths.Contains(path))
                    {
                        paths.Add(path);
                    }
                }
            }
            return paths;
        }

        /// <summary>
        /// The commit targets plus any ancestor folder whose status is Added, so a newly added
        /// parent is committed along with its child. Other ancestors are left out.
        /// </summary>
        private ICollection<string> CreateMinimumStepwisePathsToRoot(IEnumerable<Urp> targets, SvnClientWrapperArgs wrapperArgs)
        {
            var paths = this.CreateStepwisePathsToRoot(targets, this.pathHolder);

            var toplevelTargets = new HashSet<string>(targets.Select(x => x.FullPath));

            var statusArgs = new SvnStatusArgs()
            {
                Depth = SvnDepth.Empty,
                RetrieveAllEntries = true,
            };
            foreach (var path in paths)
            {
                if (!toplevelTargets.Contains(path))
                {
                    try
                    {
                        // Stays Zero if no status event arrives, so that path is not added.
                        SvnStatus status = SvnStatus.Zero;

                        this.svnClient.Status(
                            path,
                            statusArgs,
                            (sender, statusHandler) =>
                            {
                                status = statusHandler.LocalContentStatus;
                            },
                            wrapperArgs);

                        this.logger.Debug("CreateMinimumStepwisePathsToRoot [{0}] {1}", status, path);

                        // 追加済の場合は対象に含める。
                        if (status == SvnStatus.Added)
                        {
                            toplevelTargets.Add(path);
                        }
                    }
                    catch (SvnException)
                    {
                    }
                }
            }

            return toplevelTargets;
        }

        private SvnClientWrapperArgs GetSvnClientWrapperArgs(IInterProcessReaderWriterLock rwlock, CommitProgressNotifier progressNotifier = null)
        {
            var creator = new RevisionServiceAccessorCommands.SvnClientWrapperArgsCreator(this.pathHolder, this.workingCopyId);
            return creator.GetSvnClientWrapperArgs(rwlock, progressNotifier);
        }

        private SvnClientWrapperArgs GetSvnClientWrapperArgs(
            IInterProcessReaderWriterLock rwlock,
            string workingCopyPath,
            CommitProgressNotifier progressNotifier = null)
        {
            var creator = new RevisionServiceAccessorCommands.SvnClientWrapperArgsCreator(this.pathHolder, this.workingCopyId);
            return creator.GetSvnClientWrapperArgs(rwlock, workingCopyPath, progressNotifier);
        }

        /// <summary>
        /// Svn上に存在している全てのパスのリストを取得します。<br />
        /// </summary>
        /// <param name="target">
        /// 対象URP。
        /// </param>
        /// <returns>
        /// URPのリスト。
        /// </returns>
        public IEnumerable<Urp> GetAllPathsFromRepository(Urp target)
        {
            var args = new SvnListArgs();
            args.Depth = SvnDepth.Infinity;
            args.RetrieveEntries = SvnDirEntryItems.None;
            IList<Urp> urpList = new List<Urp>();

            try
            {
                this.svnClient.List(
                    new SvnUriTarget(target.Uri),
                    args,
                    (object sender, SvnListEventArgs eventArgs) =>
                    {
                        urpList.Add(this.ConvertToUrp(eventArgs.RepositoryRoot, eventArgs.Uri));
                    });
            }
            catch (SvnException exception)
            {
                this.logger.Debug("GetAllPathsFromRepository error", exception);

                if (!exception.IsTargetDoesNotExistInRepository())
                {
                    ExceptionHandler.HandleSVNException(exception);
                }
            }

            this.logger.Info("GetAllPathsFromRepository Count = {0}", urpList.Count());

            return urpList;
        }

        private Urp ConvertToUrp(Uri repositoryRoot, Uri target)
        {
            // Same conversion as CreateUrp for info events.
            string root = repositoryRoot.AbsoluteUri;
            string relative = target.AbsoluteUri.Replace(root, "");
            relative = relative.Replace("/", "\\");
            relative = Uri.UnescapeDataString(relative);
            relative = relative.Trim('\\');
            return this.urpCreator.CreateUrp(relative);
        }
        #endregion

        #region ローカルキャッシュ操作

        private string LocalCacheFilePath
        {
            get
            {
                return Path.Combine(localCacheFolder_, localCacheFileName_);
            }
        }

        private string LocalCacheConnectionString
        {
            get
            {
                var builder = new SQLiteConnectionStringBuilder
                {
                    DataSource = LocalCacheFilePath,
                    JournalMode = SQLiteJournalModeEnum.Memory,
                    ForeignKeys = true, 
                };
                return builder.ToString();
            }
        }

        private void CreateLocalCacheFileIfNotExit()
        {
            logger.Debug("CreateLocalCacheFileIfNotExit IN, Local cache file path={0}", LocalCacheFilePath);

            //Local Cache File ExclusionControl Mutex The mutex name must be a valid Win32 file name and cannot contain backslashes\
            char[] removeChars = new char[]
            {
                Path.VolumeSeparatorChar,
                Path.DirectorySeparatorChar,
                '.',
            };
            // The mutex name is the cache file path with ':', '\' and '.' removed and upper-cased,
            // e.g. C:\x\lock\LocalCache.sqlite becomes Global\CXLOCKLOCALCACHESQLITE. The
            // "Global\" prefix makes it shared by all sessions on the machine, and paths that
            // differ only in case share one mutex.
            var mutexName = "Global\\" + new string(LocalCacheFilePath.Where(x => !removeChars.Contains(x)).ToArray()).ToUpper(CultureInfo.CurrentCulture);

            using (Mutex localCacheFileMutex = new Mutex(false, mutexName))
            {
                // Processes that open the same cache file are serialized here, so only one of them
                // creates or upgrades the file.
                WaitMutex(localCacheFileMutex, mutexName);

                try
                {
                    // An existing file only gets its schema checked and, if older, its lock entry
                    // table recreated.
                    if (File.Exists(LocalCacheFilePath))
                    {
                        using (ISqliteTransaction transaction = CreateLocalCacheTransaction())
                        {
                            if (RevisionServiceTableCreator.ShouldRevisionUp(transaction))
                            {
                                RevisionServiceTableCreator.RecreateLockEntryTable(transaction);
                                transaction.Commit();
                            }
                        }
                        return;
                    }

                    var localCacheFolder = Path.GetDirectoryName(LocalCacheFilePath);
                    if (!Directory.Exists(localCacheFolder))
                    {
                        Directory.CreateDirectory(localCacheFolder);
                    }

                    SQLiteConnection.CreateFile(LocalCacheFilePath);

                    using (ISqliteTransaction transaction = CreateLocalCacheTransaction())
                    {
                        RevisionServiceTableCreator.Create(transaction);
                    }
                }
                catch (SQLiteException exception)
                {
                    logger.Error("CreateLocalCacheFileIfNotExit", exception);
                    throw new RevisionServiceException(ErrorCodeDetailServerServiceRevisionService.General, exception.Message, exception);
                }
                finally
                {
                    // Release runs on every path after WaitMutex, which always returns owning the
                    // mutex.
                    localCacheFileMutex.ReleaseMutex();
                    logger.Debug("CreateLocalCacheFileIfNotExit OUT");
                }
            }
        }

        private void WaitMutex(Mutex mutex, string mutexName)
        {
            logger.Info("Created a mutex {0}", mutexName);
            try
            {
                mutex.WaitOne();
                logger.Info("Entered the mutex {0}", mutexName);
            }
            catch (AbandonedMutexException exception)
            {
                logger.Info("AbandonedMutexException from the mutex " + mutexName, exception);
            }
        }

        private ISqliteTransaction CreateLocalCacheTransaction()
        {
            try
            {
                return new SqliteTransaction(LocalCacheConnectionString);
            }
            catch (SQLiteException exception)
            {
                logger.Error("CreateLocalCacheTransaction", exception);
                throw new RevisionServiceException(ErrorCodeDetailServerServiceRevisionService.General, exception.Message, exception);
            }
        }
        #endregion

        /// <summary>
        /// The parameters copy the current field values, including isInitialized and workingCopyId,
        /// so they are built fresh for each call rather than cached.
        /// </summary>
        private RevisionServiceAccessorCommands.BasicParameters CreateCommandBasicParameters()
        {
            return new RevisionServiceAccessorCommands.BasicParameters(
                this.projectId,
                this.pathHolder,
                this.urpCreator,
                this.sessionType_,
                this.workingCopyId,
                this.isInitialized,
                this.svnClient);
        }

        /// <summary>
        /// オブジェクトの初期化をします。
        /// </summary>
        /// <param name="pathHolder"></param>
        /// <param name="urpCreator"></param>
        /// <param name="projectDefinition"></param>
        /// <param name="svnClient"></param>
        /// <param name="interProcessReaderWriterLockCreator"></param>
        /// <param name="serviceSessionConfiguration"></param>
        /// <param name="userAccount"></param>
        /// <param name="computerName"></param>
        /// <param name="localCacheRootFolder"></param>
        /// <param name="repositoryOperationService"></param>
        /// <param name="commitEventNotifier"></param>
        /// <exception cref="RevisionServiceException">
        /// SQLite関連で例外が発生した場合に発生します。
        /// </exception>
        internal RevisionServiceAccessor(
            IPathHolder pathHolder,
            IUrpCreator urpCreator,
            IProjectDefinition projectDefinition,
            ISvnClientWrapper svnClient,
            IInterProcessReaderWriterLockCreator interProcessReaderWriterLockCreator,
            ServiceSessionConfiguration serviceSessionConfiguration,
            AccountInfo userAccount,
            string computerName,
            string localCacheRootFolder,
            ICommitEventNotifier commitEventNotifier,
            IRepositoryOperationService repositoryOperationService,
            RevisionServiceAccessorType type,
            SessionId revisionCommunicationServiceSessionId,
            ProductVersions productVersions)
            : this(
                SessionType.Online,
                pathHolder,
                urpCreator,
                projectDefinition,
                svnClient,
                interProcessReaderWriterLockCreator,
                serviceSessionConfiguration,
                userAccount,
                computerName,
                localCacheRootFolder,
                type,
                productVersions)
        {
            this.commitEventNotifier_ = commitEventNotifier;
            this.revisionCommunicationServiceSessionId_ = revisionCommunicationServiceSessionId;

            this.repositoryOperationChannel = new RepositoryOperationServiceChannel(repositoryOperationService, urpCreator);
        }

        /// <summary>
        /// オブジェクトの初期化をします。
        /// </summary>
        /// <param name="pathHolder"></param>
        /// <param name="urpCreator"></param>
        /// <param name="projectDefinition"></param>
        /// <param name="svnClient"></param>
        /// <param name="interProcessReaderWriterLockCreator"></param>
        /// <param name="serviceSessionConfiguration"></param>
        /// <param name="userAccount"></param>
        /// <param name="computerName"></param>
        /// <param name="localCacheRootFolder"></param>
        /// <exception cref="RevisionServiceException">
        /// SQLite関連で例外が発生した場合に発生します。
        /// </exception>
        internal RevisionServiceAccessor(
            IPathHolder pathHolder,
            IUrpCreator urpCreator,
            IProjectDefinition projectDefinition,
            ISvnClientWrapper svnClient,
            IInterProcessReaderWriterLockCreator interProcessReaderWriterLockCreator,
            ServiceSessionConfiguration serviceSessionConfiguration,
            AccountInfo userAccount,
            string computerName,
            string localCacheRootFolder,
            RevisionServiceAccessorType type)
            : this(
                SessionType.Offline,
                pathHolder,
                urpCreator,
                projectDefinition,
                svnClient,
                interProcessReaderWriterLockCreator,
                serviceSessionConfiguration,
                userAccount,
                computerName,
                localCacheRootFolder,
                type,
                new ProductVersions())
        {
        }

        /// <summary>
        /// オブジェクトの初期化をします。
        /// </summary>
        /// <param name="pathHolder"></param>
        /// <param name="urpCreator"></param>
        /// <param name="projectDefinition"></param>
        /// <param name="svnClient"></param>
        /// <param name="interProcessReaderWriterLockCreator"></param>
        /// <param name="serviceSessionConfiguration"></param>
        /// <param name="userAccount"></param>
        /// <param name="computerName"></param>
        /// <param name="localCacheRootFolder"></param>
        /// <exception cref="RevisionServiceException">
        /// SQLite関連で例外が発生した場合に発生します。
        /// </exception>
        private RevisionServiceAccessor(
            SessionType sessionType,
            IPathHolder pathHolder,
            IUrpCreator urpCreator,
            IProjectDefinition projectDefinition,
            ISvnClientWrapper svnClient,
            IInterProcessReaderWriterLockCreator interProcessReaderWriterLockCreator,
            ServiceSessionConfiguration serviceSessionConfiguration,
            AccountInfo userAccount,
            string computerName,
            string localCacheRootFolder,
            RevisionServiceAccessorType type,
            ProductVersions productVersions)
        {
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
            logger.Debug(ServerDefinition.ChronusENGVersion);

            this.sessionType_ = sessionType;
            this.pathHolder = pathHolder;
            this.urpCreator = urpCreator;
            this.projectDefinition = projectDefinition;
            this.projectId = projectDefinition.ProjectId;
            this.localCacheFolder_ = Path.Combine(localCacheRootFolder, localCacheDirectoryName_);
            this.universalProjectId_ = new UniversalProjectId(serviceSessionConfiguration.HostNameOrAddress, this.projectId);

            this.svnClient = svnClient;
            this.userAccount_ = userAccount;
            this.computerName_ = computerName;
            this.type_ = type;
            this.interProcessReaderWriterLockCreator_ = interProcessReaderWriterLockCreator;

            localCacheDataSetAdapterFactory_ = new RevisionServiceLocalCacheDataSetAdapterFactory();
            CreateLocalCacheFileIfNotExit();

            isInitialized = false;
            this.productVersions_ = productVersions;

            logger.Info(
                "client username={0} localCacheFolder={1} Process={2} WorkingCopyPath={3}",
                userAccount,
                localCacheRootFolder,
                Path.GetFileName(Process.GetCurrentProcess().MainModule.FileName),
                this.pathHolder.WorkingCopyPath);
        }

        /// <summary>
        /// Revision Service Libraryを初期化します。<br />
        /// <br />
        /// Initialize the Revision Service Library.
        /// </summary>
        public void Initialize()
        {
            logger.Debug("Initialize method start.");

            // Create needed directories.
            CreateDirectoriesIfNotExist();

            lockerInfo = new LockerInfo(this.workingCopyId, this.userAccount_, this.computerName_);

            // Runs before the read/write lock is taken; a fresh checkout initializes the lock
            // creator for the new working copy.
            PrepareWorkingCopy();

            using (IInterProcessReaderWriterLock rwlock = this.interProcessReaderWriterLockCreator_.Create())
            {
                var wrapperArgs = GetSvnClientWrapperArgs(rwlock);
                ReflectRepositoryId(wrapperArgs);

                ChangeRepositoryUriOfWorkingCopyIfNeed(wrapperArgs);
            }

            // Only online sessions check the repository id against the server; offline sessions
            // become initialized without it.
            if (sessionType_ == SessionType.Online)
            {
                repositoryOperationChannel.CheckRepositoryId(projectId);
            }

            // Set last, so a failure in any step above leaves the accessor uninitialized.
            isInitialized = true;

            logger.Debug("Initialize method end.");
        }

        private void PrepareWorkingCopy()
        {
            // A working copy without ".svn" needs a server checkout, which is refused offline.
            if (!Directory.Exists(Path.Combine(pathHolder.WorkingCopyPath, ".svn")))
            {
                ThrowExceptonIfOffline();

                // A Chronus working copy folder that already holds files but has no ".svn" is
                // treated as a cache mismatch rather than checked out over.
                if (type_ == RevisionServiceAccessorType.Chronus &&
                    Directory.GetFileSystemEntries(pathHolder.WorkingCopyPath).Length != 0)
                {
                    throw new ProjectCacheMismatchException(
                        ErrorCodeDetailServerAccessLib.WorkingCopyHasSomeFilesButDoesNotHaveDotSvn,
                        "The chronus working copy directory has some files but it does not have .svn.");
                }

                try
                {
                    SvnCheckOutArgs svnCheckOutArgs = new SvnCheckOutArgs();
                    // Checks out only the root folder; content is fetched later by the update
                    // operations.
                    svnCheckOutArgs.Depth = SvnDepth.Empty;

                    svnClient.CheckOut(
                        pathHolder.WorkingCopyRepositoryUri,
                        pathHolder.WorkingCopyPath,
                        svnCheckOutArgs);
                    // The inter-process lock is initialized only when a new working copy has just
                    // been checked out.
                    interProcessReaderWriterLockCreator_.Initialize();
                }
                catch (SvnException exp)
                {
                    logger.Debug("PrepareWorkingCopy error", exp);
                    ExceptionHandler.HandleSVNException(exp);
                }
                catch (Exception exp)
                {
                    logger.Debug("PrepareWorkingCopy error", exp);
                    ExceptionHandler.HandleWCFException(exp);
                    throw;
                }
            }
        }

        private void ChangeRepositoryUriOfWorkingCopyIfNeed(SvnClientWrapperArgs wrapperArgs)
        {
            logger.Info("ChangeRepositoryUriOfWorkingCopyIfNeed()");
            // Both URIs are normalized before comparison, so different spellings of the same root
            // do not trigger a relocate.
            Uri oldRepositoryUri = SvnTools.GetNormalizedUri(svnClient.GetRepositoryRoot(this.pathHolder.WorkingCopyPath, wrapperArgs));
            Uri newRepositoryUri = SvnTools.GetNormalizedUri(pathHolder.RepositoryUri);
            logger.Info("oldRepositoryUri is " + oldRepositoryUri.AbsoluteUri);
            logger.Info("newRepositoryUri is " + newRepositoryUri.AbsoluteUri);
            // Relocation happens only online; offline a different root is left as is.
            if (oldRepositoryUri != newRepositoryUri &&
                sessionType_ == SessionType.Online)
            {
                logger.Info("The working copy will be relocated to point to a different repository root URL.");
                try
                {
                    svnClient.Relocate(
        pathHolder.WorkingCopyPath,
        oldRepositoryUri,
        newRepositoryUri,
        wrapperArgs);
                }
                catch (SvnException ex)
                {
                    // A missing revision after relocating means the working copy does not match
                    // the new repository and is reported as a cache mismatch.
                    ThrowExceptionIfNoSuchRevision2PjtMismatch(ex);
                    ExceptionHandler.HandleSVNException(ex);
                }
                catch (Exception ex)
                {
                    ExceptionHandler.HandleWCFException(ex);
                    throw;
                }
            }
        }

        private void CreateDirectoriesIfNotExist()
        {
            try
            {
                if (!Directory.Exists(pathHolder.WorkingCopyPath))
                {
                    Directory.CreateDirectory(pathHolder.WorkingCopyPath);
                }

                if (!Directory.Exists(pathHolder.ReferenceFolderPath))
                {
                    Directory.CreateDirectory(pathHolder.ReferenceFolderPath);
                }

                if (!Directory.Exists(pathHolder.LabelFolderPath))
                {
                    Directory.CreateDirectory(pathHolder.LabelFolderPath);
                }

                // The id is generated once and stored in the project folder, so later sessions
                // reuse the same working copy id and their locks match.
                if (!File.Exists(WorkingCopyInfoPath))
                {
                    workingCopyId = new WorkingCopyId(Guid.NewGuid());
                    File.WriteAllText(this.WorkingCopyInfoPath, workingCopyId.ToString());
                }
                else
                {
                    workingCopyId = new WorkingCopyId(new Guid(File.ReadAllText(WorkingCopyInfoPath)));
                }

                CreateOrUpdateADProjectDefinitionFile();
            }
            catch (SystemException exception)
            {
                logger.Debug("CreateProjectFolder error", exception);
                ExceptionHandler.HandleIOException(exception);
                throw;
            }
        }

        private string WorkingCopyInfoPath
        {
            get
            { 
                return Path.Combine(
                    pathHolder.ProjectFolderPath,
                    WorkingFolderFileConstants.WorkingCopyInfoFileName);
            }
        }

        private void ReflectRepositoryId(SvnClientWrapperArgs wrapperArgs)
        {
            try
            {
                Guid uuid = Guid.Empty;
                // The repository UUID is read from the local working copy, not from the server.
                svnClient.ReflectRepositoryId(pathHolder.WorkingCopyPath, out uuid, wrapperArgs);

                // Offline sessions have no channel, so the repository id is read but not passed
                // on.
                if (repositoryOperationChannel != null)
                {
                    RepositoryId repositoryId = new RepositoryId(uuid);
                    repositoryOperationChannel.SetRepositoryId(repositoryId);
                }
            }
            catch (SvnException exp)
            {
                logger.Debug("ReflectRepositoryId error", exp);
                ExceptionHandler.HandleSVNException(exp);
            }
        }

        private void CreateOrUpdateADProjectDefinitionFile()
        {
            string path = Path.Combine(pathHolder.ProjectFolderPath, "ProjectDefinition.xml");
            try
            {
                ProjectDefinitionCacheXmlFile.Save(path, this.projectDefinition);
            }
            catch (Exception e)
            {
                logger.Warn("CreateADProjectDefinitionFileIfNotExists failed, {0}", e.Message);
            }
        }

        private static bool AreEqualProjectDefinition(IProjectDefinitionCache lhs, IProjectDefinition rhs)
        {
            if (!lhs.ProjectId.Equals(rhs.ProjectId))
            {
                return false;
            }
            if (!lhs.SerialNumber.Equals(rhs.SerialNumber))
            {
                return false;
            }
            if (!lhs.Name.Equals(rhs.Name))
            {
                return false;
            }
            if (!string.Equals(lhs.Description, rhs.Description))
            {
                return false;
            }
            if (lhs.IsFreezed != rhs.IsFreezed)
            {
                return false;
            }
            if (!lhs.CreateUser.Equals(rhs.CreateUser))
            {
                return false;
            }
            if (!lhs.CreatedDate.Equals(rhs.CreatedDate))
            {
                return false;
            }
            if (!lhs.UpdatedDate.Equals(rhs.UpdatedDate))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 指定された対象(ターゲット)下の対象ファイル(ターゲット)一覧を取得します。<br />
        /// サーバが持つリビジョン情報を頼りに一覧を取得できるため、他ユーザが追加した対象ファイル(ターゲット)も
        /// 含めて、過去のフォルダ構成の一覧を取得することもGetChangeSetIdメソッドで指定したリビジョンで
        /// 一致した形で取得することができます。<br />
        /// <br />
        /// Obtain a list of target files <Target> under the specified <Target>.
        /// As is possible to get a list based on the revision information of the server,
        /// it is possible to obtain a list of previous folder structure, including the target files (Target)
        /// you have added other users, and that it appeared in the match in the revision
        /// specified by the Get ChangeSetId method.
        /// </summary>
        /// <param name="targets">
        /// 対象ファイル/フォルダのリスト。<br />
        /// <br />
        /// A list of the target file/folder.
        /// </param>
        /// <param name="depth">
        /// 取得する階層。デフォルトは直下のみ取得。<br />
        /// <br />
        /// Of hierarchy to be obtained. The default is the immediate directly.
        /// </param>
        /// <param name="changeSetId">
        /// 取得するリビジョン(ChangeSetId)。<br />
        /// 「ChangeSetId.Latest」を指定すると、サーバの最新のリビジョンを取得。<br />
        /// <br />
        /// Revision (ChangeSetId) to be obtained.
        /// If you specify the "ChangeSetId.Latest", to get the latest revision of the server.
        /// </param>
        /// <returns>
        /// 対象ファイル/フォルダのリスト。<br />
        /// <br />
        /// A list of the target file/folder.
        /// </returns>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.RevisionServiceException">
        /// RevisionService ライブラリで完了できなかった処理で、アプリケーションにより回復する可能性がある場合に発生します。<br />
        /// <br />
        /// Occurs when application may recover by processing that could not be completed in the RevisionService library.
        /// </exception>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.EnvironmentException">
        /// RevisionService ライブラリで完了できなかった処理で、システム環境の回復によって解決できる可能性がある場合に発生します。<br />
        /// <br />
        /// Occurs when there is a possibility that it could be solved by recovery of the system environment.
        /// </exception>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.LogicalErrorException">
        /// RevisionService ライブラリで起こったロジック的な不具合に起因して処理が完了できなかった場合に発生します。<br />
        /// <br />
        /// Occurred when the process could not be completed due to a logical failure that occurred in the RevisionService library.
        /// </exception>
        public IEnumerable<Urp> ListEntriesFromRepository(IEnumerable<Urp> targets, Depth depth, ChangeSetId changeSetId)
        {
            var command = new RevisionServiceAccessorCommands.ListEntriesFromRepositoryCommand(
                CreateCommandBasicParameters(),
                this.interProcessReaderWriterLockCreator_,
                null, /* packageRootFolderChecker */
                null /* svnInfoEventArgsProvider */
            );
            return command.ListEntriesFromRepository(targets, depth, changeSetId);
        }

        /// <summary>
        /// 指定したリビジョンの更新者・更新日時・コメントを取得します。<br />
        /// <br />
        /// Acquires the updater, the update date and time, the comment of specified revision.
        /// </summary>
        /// <param name="changeSetId">
        /// リビジョン。<br />
        /// <br />
        /// Revision.
        /// </param>
        /// <returns>
        /// 指定したリビジョンの更新者・更新日時・コメント情報。<br />
        /// <br />
        /// The updater of specified revision, the update date and time, the comment
        /// information.
        /// </returns>
        public ChangeSetInformation GetChangeSetInformation(ChangeSetId changeSetId)
        {
            var command = new RevisionServiceAccessorCommands.GetChangeSetInformationCommand(
                CreateCommandBasicParameters(),
                this.repositoryOperationChannel,
                null /* packageRootFolderChecker */
            );
            return command.GetChangeSetInformation(changeSetId);
        }

        /// <summary>
        /// 指定したパスが存在するそのリビジョンでの更新者・更新日時・コメントを取得します。<br />
        /// <br />
        /// Gets the updater of the revision where the path specified exists,
        /// the update date and the comment.
        /// </summary>
        /// <param name="target">
        /// URP。<br />
        /// <br />
        /// URP.
        /// </param>
        /// <returns>
        /// 指定したパスが存在するそのリビジョンでの更新者・更新日時・コメントの一覧。<br />
        /// <br />
        /// The list of the updater on the revising the specified path exists,
        /// the update date and time, the comment.
        /// </returns>
        public IList<ChangeSetInformation> GetChangeSetInformationList(Urp target)
        {
            var command = new RevisionServiceAccessorCommands.GetChangeSetInformationListCommand(
                CreateCommandBasicParameters(),
                this.repositoryOperationChannel,
                null /* packageRootFolderChecker */
            );
            return command.GetChangeSetInformationList(target);
        }

        /// <summary>
        /// 指定したパスが存在するそのリビジョンでの更新者・更新日時・コメントを、チャンク単位で取得します。
        /// </summary>
        /// <param name="target">URP。</param>
        /// <param name="listRange">適用するリストの範囲。</param>
        /// <returns>指定したパスが存在するそのリビジョンでの更新者・更新日時・コメントの一覧。</returns>
        public IList<ChangeSetInformation> GetChangeSetInformationList(Urp target, ListRange listRange)
        {
            var command = new RevisionServiceAccessorCommands.GetChangeSetInformationListCommand(
                CreateCommandBasicParameters(),
                this.repositoryOperationChannel,
                null /* packageRootFolderChecker */
            );
            return command.GetChangeSetInformationList(target, listRange);
        }

        /// <summary>
        /// 指定したパスが存在するそのリビジョンでの更新者・更新日時・コメントを取得します。<br />
        /// <br />
        /// Gets the updater of the revision where the path specified exists,
        /// the update date and the comment.
        /// </summary>
        /// <param name="targets">
        /// 対象ファイル/フォルダのリスト。<br />
        /// 末尾のファイル名（Urp 実装に依存）は parentFolderNotDeleted で指定した削除されていないかどうか確認を行うディレクトリとして扱われます。<br />
        /// <br />
        /// A list of the target file/folder.<br />
        /// The last file name (which depends on Urp implementation) is handled as a directory to be checked whether it was deleted, which was specified by parentFolderNotDeleted.
        /// </param>
        /// <param name="parentFolderNotDeleted">
        /// 作成時間取得のためにリポジトリから同期する親フォルダ。<br />
        /// <br />
        /// Parent folder which is synchronized from repository in order to acquire creation time.
        /// </param>
        /// <returns>
        /// 指定したパスが存在するそのリビジョンでの更新者・更新日時・コメントの一覧。<br />
        /// <br />
        /// The list of the updater on the revising the specified path exists,
        /// the update date and time, the comment.
        /// </returns>
        public IList<ChangeSetInformation> GetChangeSetInformationList(IList<Urp> targets,
            Urp parentFolderNotDeleted = null)
        {
            var command = new RevisionServiceAccessorCommands.GetChangeSetInformationListCommand(
                CreateCommandBasicParameters(),
                this.repositoryOperationChannel,
                null /* packageRootFolderChecker */
            );
            return command.GetChangeSetInformationList(targets, parentFolderNotDeleted);
        }

        /// <summary>
        /// 指定したパスが存在するそのリビジョンでの更新者・更新日時・コメントを、チャンク単位で取得します。
        /// </summary>
        /// <param name="targets">
        /// 対象ファイル/フォルダのリスト。<br />
        /// 末尾のファイル名（Urp 実装に依存）は parentFolderNotDeleted で指定した削除されていないかどうか確認を行うディレクトリとして扱われます。<br />
        /// <br />
        /// A list of the target file/folder.<br />
        /// The last file name (which depends on Urp implementation) is handled as a directory to be checked whether it was deleted, which was specified by parentFolderNotDeleted.
        /// </param>
        /// <param name="listRange">適用するリストの範囲。</param>
        /// <param name="parentFolderNotDeleted">
        /// 作成時間取得のためにリポジトリから同期する親フォルダ。<br />
        /// <br />
        /// Parent folder which is synchronized from repository in order to acquire creation time.
        /// </param>
        /// <returns>指定したパスが存在するそのリビジョンでの更新者・更新日時・コメントの一覧。</returns>
        public IList<ChangeSetInformation> GetChangeSetInformationList(IList<Urp> targets, ListRange listRange,
            Urp parentFolderNotDeleted = null)
        {
            var command = new RevisionServiceAccessorCommands.GetChangeSetInformationListCommand(
                CreateCommandBasicParameters(),
                this.repositoryOperationChannel,
                null /* packageRootFolderChecker */
            );
            return command.GetChangeSetInformationList(targets, listRange, parentFolderNotDeleted);
        }

        /// <summary>
        /// 指定したターゲットをWorkingCopy上から削除します。<br />
        /// <br />
        /// Deletes the specified target on the WorkingCopy.
        /// </summary>
        /// <param name="targets">
        /// 対象ファイル/フォルダのリスト。<br />
        /// <br />
        /// A list of the target file/folder.
        /// </param>
        public void DeleteFromWorkingCopy(IList<Urp> targets)
        {
            CheckTargetsArgument(targets, false, false);

            logger.Debug("DeleteFromWorkingCopy{0}{1}", Environment.NewLine, targets.Select(x => x.FullPath).ToIndentedString(4));

            ThrowExceptionIfNotInitialized();

            using (IInterProcessReaderWriterLock rwlock = interProcessReaderWriterLockCreator_.Create())
            {
                var wrapperArgs = GetSvnClientWrapperArgs(rwlock);
                SvnDeleteArgs svnDeleteArgs = new SvnDeleteArgs();
                svnDeleteArgs.Force = true;
                CheckIfTargetIsUnderVersionControl(targets, wrapperArgs);
                foreach (Urp urp in targets)
                {
                    try
                    {
                        svnClient.Delete(urp.FullPath, svnDeleteArgs, wrapperArgs);
                    }
                    catch (SvnException exp)
                    {
                        logger.Debug("DeleteFromWorkingCopy error", exp);
                        ExceptionHandler.HandleSVNException(exp);
                    }
                }
            }
        }

        /// <summary>
        /// targetに指定したwork Copy上にあるターゲットからプロパティ情報を削除します。<br />
        /// <br />
        /// Remove the property information from the target on the work Copy specified in the target.
        /// </summary>
        /// <param name="targets">
        /// 対象ファイル/フォルダのリスト。<br />
        /// <br />
        /// A list of the target file/folder.
        /// </param>
        /// <param name="propertyName">
        /// 削除するプロパティ情報の名前。<br />
        /// <br />
        /// Name of the property information to be deleted.
        /// </param>
        public void DeleteProperty(IList<Urp> targets, string propertyName)
        {
            CheckTargetsArgument(targets, true, false);

            if (propertyName == null)
            {
                logger.Debug("\"propertyName\" argument is null. It must not be null.");
                throw new ArgumentNullException("propertyName");
            }

            logger.Debug("DeleteProperty propertyName={0}{1}{2}", propertyName, Environment.NewLine, targets.Select(x => x.FullPath).ToIndentedString(4));
            ArgumentValidator.ValidatePathPropertyArguments(propertyName, logger);

            ThrowExceptionIfNotInitialized();

            SvnSetPropertyArgs svnSetPropertyArgs = new SvnSetPropertyArgs();
            svnSetPropertyArgs.Depth = SvnDepth.Empty;

            using (IInterProcessReaderWriterLock rwlock = interProcessReaderWriterLockCreator_.Create())
            {
                var wrapperArgs = GetSvnClientWrapperArgs(rwlock);
                CheckIfTargetIsUnderVersionControl(targets, wrapperArgs);
                foreach (Urp urp in targets)
                {
                    try
                    {
                        svnClient.DeleteProperty(
                            urp.FullPath,
                            propertyName,
                            svnSetPropertyArgs,
                            wrapperArgs);
                    }
                    catch (SvnException exp)
                    {
                        logger.Debug("DeleteProperty error", exp);
                        ExceptionHandler.HandleSVNException(exp);
                    }
                }
            }
        }

        /// <summary>
        /// Targetに指定したwork Copy上にあるターゲットの「ProductVersions」というキーのプロパティ情報を削除します。<br />
        /// <br />
        /// Remove the property information about the target on the process copy in SVR.
        /// </summary>
        /// <param name="targets">
        /// 対象ファイル/フォルダのリスト。<br />
        /// <br />
        /// A list of the target file/folder.
        /// </param>
        public void DeleteVersionProperty(IList<Urp> targets)
        {
            this.DeleteProperty(targets, "ProductVersions");
        }

        #endregion

        #region ラベル操作

        /// <summary>
        /// ラベルが指すファイルを取得します。<br />
        /// <br />
        /// Get the file indicated by the label.
        /// </summary>
        /// <param name="targets">
        /// 対象ファイル/フォルダのリスト。<br />
        /// <br />
        /// A list of the target file/folder.
        /// </param>
        /// <param name="getLabelledFilesArgs">
        /// 取得するために必要な情報。<br />
        /// <br />
        /// Information required to retrieve.
        /// </param>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.RevisionServiceException">
        /// RevisionService ライブラリで完了できなかった処理で、アプリケーションにより回復する可能性がある場合に発生します。<br />
        /// <br />
        /// Occurs when application may recover by processing that could not be completed in the RevisionService library.
        /// </exception>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.EnvironmentException">
        /// RevisionService ライブラリで完了できなかった処理で、システム環境の回復によって解決できる可能性がある場合に発生します。<br />
        /// <br />
        /// Occurs when there is a possibility that it could be solved by recovery of the system environment.
        /// </exception>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.LogicalErrorException">
        /// RevisionService ライブラリで起こったロジック的な不具合に起因して処理が完了できなかった場合に発生します。<br />
        /// <br />
        /// Occurred when the process could not be completed due to a logical failure that occurred in the RevisionService library.
        /// </exception>
        public void GetLabelledFiles(IEnumerable<Urp> targets, GetLabelledFilesArgs getLabelledFilesArgs)
        {
            CheckTargetsArgument(targets, false, false);

            if (getLabelledFilesArgs == null)
            {
                throw new ArgumentNullException("getLabelledFilesArgs");
            }

            logger.Debug("IRevisionServiceAccessor#GetLabelledFiles start." + Environment.NewLine +
                "getLabelledFilesArgs#LabelId is " + getLabelledFilesArgs.LabelId + "." + Environment.NewLine +
                "getLabelledFilesArgs#IsRecursive is " + getLabelledFilesArgs.IsRecursive + "." + Environment.NewLine +
                "targets are " + targets.Select(x => x.FullPath).ToIndentedString(4));

            ThrowExceptionIfNotInitialized();
            ThrowExceptonIfOffline();

            LabelId labelId = getLabelledFilesArgs.LabelId;

            ChangeSetId changeSetId = GetLabelInfo(labelId).ChangesetId;

            string labelWorkingCopyPath = pathHolder.GetLabelWorkingCopyPath(labelId);

            using (IInterProcessReaderWriterLock rwlock = CreateLabelWorkingCopyAndLock(
                labelId,
                changeSetId,
                labelWorkingCopyPath))
            {
                SvnUpdateArgs svnUpdateArgs =
                    CreateSvnUpdateArgs(
                        getLabelledFilesArgs.IsRecursive,
                        changeSetId,
                        null);
                IList<string> paths = new List<string>();
                foreach (Urp target in targets)
                {
                    // Each target is mapped into the label's own working copy.
                    paths.Add(target.GetLabelFullPath(labelId));
                }

                SvnClientWrapperArgs wrapperArgs = GetSvnClientWrapperArgs(rwlock, labelWorkingCopyPath);
                DoSvnUpdateWithTimestamp(paths, svnUpdateArgs, wrapperArgs);
            }

            logger.Debug("IRevisionServiceAccessor#GetLabelledFiles end.");
        }

        private IInterProcessReaderWriterLock CreateLabelWorkingCopyAndLock(
            LabelId labelId,
            ChangeSetId changeSetId,
            string labelWorkingCopyPath)
        {
            logger.Debug(
                "CreateLabelWorkingCopyAndLock start." + Environment.NewLine +
                "    labelId is " + labelId + "." + Environment.NewLine +
                "    changeSetId is " + changeSetId.ToLong() + ".");
            logger.Debug("labelWorkingCopyPath is " + labelWorkingCopyPath);

            // An existing label checkout is reused as it is, whatever revision it was made at.
            if (Directory.Exists(Path.Combine(labelWorkingCopyPath, ".svn")))
            {
                logger.Debug("Label working copy(" + Path.Combine(labelWorkingCopyPath, ".svn") + ") exists.");
                logger.Debug("CreateLabelWorkingCopyAndLock end.");
                return interProcessReaderWriterLockCreator_.Create(labelWorkingCopyPath);
            }

            try
            {
                Directory.CreateDirectory(labelWorkingCopyPath);
            }
            catch (SystemException exception)
            {
                logger.Debug("CreateLabelWorkingCopyAndLock error", exception);
                ExceptionHandler.HandleIOException(exception);
                throw;
            }

            try
            {
                SvnCheckOutArgs svnCheckOutArgs = new SvnCheckOutArgs();
                svnCheckOutArgs.Depth = SvnDepth.Empty;
                // A new label checkout starts at the label's changeset, so later updates fetch
                // files from that state.
                svnCheckOutArgs.Revision = changeSetId.ToLong();
                svnClient.CheckOut(
                    pathHolder.RepositoryUri,
                    labelWorkingCopyPath,
                    svnCheckOutArgs);
                return interProcessReaderWriterLockCreator_.Create(labelWorkingCopyPath);
            }
            catch (SvnException exp)
            {
                logger.Debug("CreateLabelWorkingCopyAndLock error", exp);
                ExceptionHandler.HandleSVNException(exp);
                throw;
            }
            catch (Exception ex)
            {
                logger.Debug("CreateLabelWorkingCopyAndLock error", ex);
                ExceptionHandler.HandleWCFException(ex);
                throw;
            }
            finally
            {
                logger.Debug("CreateLabelWorkingCopyAndLock end.");
            }
        }
        #endregion

        #region Lock操作

        /// <summary>
        /// 指定したターゲットをリポジトリから取得し、ロック状況を編集します。（ターゲットのWorkingCopyがリポジトリと違う場合はエラー）<br />
        /// <br />
        /// Obtains the specified target from a repository ,and edits a lock condition.(When target WorkingCopy differs from a repository.It becomes an error)
        /// </summary>
        /// <param name="targets">
        /// 対象ファイル/フォルダのリスト。<br />
        /// <br />
        /// A list of the target file/folder.
        /// </param>
        /// <param name="isRecursive">
        /// 子ファイル・フォルダに孫ファイル・フォルダがあった場合。<br />
        /// falseの時、ターゲットエラーとする。<br />
        /// trueのとき、ターゲットエラーとせず処理とする。（デフォルトはfalse）<br />
        /// <br />
        /// When pupil file and a folder in child file and a folder.
        /// When it is false, it is set as a target error.
        /// When it is true, it is treated without doing by a target error.
        /// (false is default)
        /// </param>
        /// <returns>
        /// 今回ロックしたターゲットのリスト。<br />
        /// <br />
        /// A list of the target of locking time.
        /// </returns>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.RevisionServiceException">
        /// RevisionService ライブラリで完了できなかった処理で、アプリケーションにより回復する可能性がある場合に発生します。<br />
        /// <br />
        /// Occurs when application may recover by processing that could not be completed in
        /// the RevisionService library.
        /// </exception>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.EnvironmentException">
        /// RevisionService ライブラリで完了できなかった処理で、システム環境の回復によって解決できる可能性がある場合に発生します。<br />
        /// <br />
        /// Occurs when there is a possibility that it could be solved by recovery of
        /// the system environment.
        /// </exception>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.LogicalErrorException">
        /// RevisionService ライブラリで起こったロジック的な不具合に起因して処理が完了できなかった場合に発生します。<br />
        /// <br />
        /// Occurred when the process could not be completed due to a logical failure that occurred in
        /// the RevisionService library.
        /// </exception>
        public IDictionary<Urp, LockStatus> GetLockStatusFromRepository(IList<Urp> targets, bool isRecursive = false)
        {
            CheckTargetsArgument(targets, false, false);

            logger.Debug("GetLockStatusFromRepository isRecursive={0}{1}{2}", isRecursive, Environment.NewLine, targets.Select(x => x.FullPath).ToIndentedString(4));
            ThrowExceptionIfNotInitialized();
            ThrowExceptonIfOffline();

            var remoteLockStatuses = repositoryOperationChannel.GetLockStatus(CreateProjectEntries(targets, isRecursive));
            foreach(var lockStatus in remoteLockStatuses.Values)
            {
                // IsOwnLock is true only when the lock belongs to the same user as this accessor's
                // locker.
                lockStatus.IsOwnLock = lockStatus.LockerInfo.IsSameUser(lockerInfo);
            }

            return Convert(remoteLockStatuses, urpCreator);
        }

        /// <summary>
        /// 指定したターゲットをローカルキャッシュから取得し、ロック状況を編集します。<br />
        /// サーバを使用できない場合のロック状況取得操作として測定器ツールから使用されます。<br />
        /// 事前にGetProjectStatus操作でキャッシュが同期されていることを確認してください。<br />
        /// <br />
        /// Get the specified target from a local cache, and edits a lock condition.
        /// It is used from measuring device tool as lock condition obtaining operation when a server cannot be used.
        /// Please confirm that the cache is synchronized in advance by GetProjectStatus operation.
        /// </summary>
        /// <param name="targets">
        /// 対象ファイル/フォルダのリスト。<br />
        /// <br />
        /// A list of the target file/folder.
        /// </param>
        /// <param name="lockCacheStatus">
        /// ロックキャッシュ状態。(参照渡し)<br />
        /// does not have a meaning when you are offline.
        /// </param>
        /// <returns>
        /// 今回ロックしたターゲットのリスト。<br />
        /// (Value will be set only when online)
        /// You set as a target error.
        /// It is treated without doing by a target error.
        /// (false is default)
        /// </returns>
        /// <param name="isRecursive">
        /// 子ファイル・フォルダに孫ファイル・フォルダがあった場合。<br />
        /// falseの時、ターゲットエラーとする。<br />
        /// trueのとき、ターゲットエラーとせず処理とする。（デフォルトはfalse）<br />
        /// <br />
        /// When there was a grandchild file and folder in a subfile and folder.
        /// When it is false, it is set as a target error.
        /// When it is true, it is treated without doing by a target error.
        /// (false is default)
        /// </param>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.RevisionServiceException">
        /// RevisionService ライブラリで完了できなかった処理で、アプリケーションにより回復する可能性がある場合に発生します。<br />
        /// <br />
        /// Occurs when application may recover by processing that could not be completed in
        /// the RevisionService library.
        /// </exception>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.EnvironmentException">
        /// RevisionService ライブラリで完了できなかった処理で、システム環境の回復によって解決できる可能性がある場合に発生します。<br />
        /// <br />
        /// Occurs when there is a possibility that it could be solved by recovery of
        /// the system environment.
        /// </exception>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.LogicalErrorException">
        /// RevisionService ライブラリで起こったロジック的な不具合に起因して処理が完了できなかった場合に発生します。<br />
        /// <br />
        /// Occurred when the process could not be completed due to a logical failure that occurred in
        /// the RevisionService library.
        /// </exception>
        public IDictionary<Urp, LockStatus> GetLockStatusFromWorkingCopy(IList<Urp> targets, out LockCacheStatus lockCacheStatus, bool isRecursive = false)
        {
            lockCacheStatus = null;
            CheckTargetsArgument(targets, false, false);
            logger.Debug("GetLockStatusFromWorkingCopy isRecursive={0}{1}{2}", isRecursive, Environment.NewLine, targets.Select(x => x.FullPath).ToIndentedString(4));

            try
            {
                ThrowExceptionIfNotInitialized();

                using (ISqliteTransaction transaction = CreateLocalCacheTransaction())
                {
                    logger.Debug("GetLockStatusFromWorkingCopy 1");
                    var lockStatus = GetLocalLockStatus(targets, isRecursive, transaction);
                    logger.Debug("GetLockStatusFromWorkingCopy 2");
                    // Offline there is no server to compare with, so the cached locks are returned
                    // and the status is marked offline.
                    if (this.sessionType_ == SessionType.Offline)
                    {
                        logger.Debug("GetLockStatusFromWorkingCopy 2.5");
                        lockCacheStatus = CreateLockCacheStatusAsOffline();
                        logger.Debug("GetLockStatusFromWorkingCopy 2.6");
                        return lockStatus;
                    }

                    logger.Debug("GetLockStatusFromWorkingCopy 3");
                    Trace.Assert(repositoryOperationChannel != null);

                    logger.Debug("GetLockStatusFromWorkingCopy 4");
                    // When already synchronized, the first read is returned and the transaction is
                    // never committed, because nothing was written.
                    if (SyncronizeLockStatus(transaction, out lockCacheStatus))
                    {
                        logger.Debug("GetLockStatusFromWorkingCopy 4.5");
                        return lockStatus;
                    }

                    logger.Debug("GetLockStatusFromWorkingCopy 5");
                    // Read again because SyncronizeLockStatus has just rewritten this locker's
                    // entries in the same transaction.
                    lockStatus = GetLocalLockStatus(targets, isRecursive, transaction);
                    logger.Debug("GetLockStatusFromWorkingCopy 6");
                    // Commits the rewritten lock entries and count; without it the synchronization
                    // is lost on dispose.
                    transaction.Commit();
                    logger.Debug("GetLockStatusFromWorkingCopy 7");
                    return lockStatus;
                }
            }
            catch (Exception exception)
            {
                logger.Debug("GetLockStatusFromWorkingCopy", exception);
                throw;
            }
            finally
            {
                logger.Debug("GetLockStatusFromWorkingCopy END");
            }
        }

        /// <summary>
        /// Returns true when the local and remote lock counts match and the cache is left as is.
        /// Returns false after the cache for this locker has been rewritten from the server, so the
        /// caller must read it again and commit.
        /// </summary>
        private bool SyncronizeLockStatus(
            ISqliteTransaction transaction,
            out LockCacheStatus lockCacheStatus)
        {
            lockCacheStatus = null;
            logger.Debug("SyncronizeLockStatus START");

            try
            {
                ISqliteLockStatusPersister lockStatusPersister = localCacheDataSetAdapterFactory_.CreateLockStatusPersister(transaction);

                var localLockCount = lockStatusPersister.GetLockCount(universalProjectId_, lockerInfo);
                var remoteLockCount = repositoryOperationChannel.GetLockCount(projectId, lockerInfo);

                if (Equals(localLockCount, remoteLockCount))
                {
                    lockCacheStatus = CreateLockCacheStatusAsOnline();
                    return true;
                }

                var lockerLockedPaths = repositoryOperationChannel.GetLockedPaths(projectId, lockerInfo);
                // Found before the local entries are deleted, so the locks released on the server
                // since the last sync can be reported to the caller.
                var resultOfComparingLockStatus = CompareLock(lockerLockedPaths.Paths, transaction);

                var unlockedTargets =                    
                    resultOfComparingLockStatus.RemoteUnlockedPaths
                        .Select(x => urpCreator.CreateUrp(x.Path.RelativePath))
                        .ToList();

                lockCacheStatus = CreateLockCacheStatusAsOnline(unlockedTargets);

                // The locker's local entries are dropped and rebuilt from the server list, so no
                // stale lock survives.
                lockStatusPersister.DeleteLocker(universalProjectId_, lockerInfo);

                // With no lock count from the server the deleted entries are not rebuilt, so the
                // cache holds no locks for this locker after the caller commits.
                if (null == lockerLockedPaths.LockCount)
                {
                    if (null != remoteLockCount)
                        logger.Error("persister returned inconsistent data!");

                    return false;
                }

                lockStatusPersister.UpdateLocker(universalProjectId_, lockerInfo, lockerLockedPaths);
                // Storing the remote count makes the next count comparison report the cache as
                // synchronized.
                lockStatusPersister.UpdateLockCount(universalProjectId_, lockerInfo, remoteLockCount);

                return false;
            }
            catch (Exception exception)
            {
                logger.Debug("SyncronizeLockStatus", exception);
                throw;
            }
            finally
            {
                logger.Debug("SyncronizeLockStatus END");
            }
        }

        private static LockCacheStatus CreateLockCacheStatusAsOffline()
        {
            return new LockCacheStatus(false, false, new List<Urp>());
        }
        private static LockCacheStatus CreateLockCacheStatusAsOnline()
        {
            return new LockCacheStatus(true, false, new List<Urp>());
        }
        private static LockCacheStatus CreateLockCacheStatusAsOnline(IList<Urp> unlockedTargets)
        {
            return new LockCacheStatus(true, true, unlockedTargets);
        }

        private IDictionary<Urp, LockStatus> GetLocalLockStatus(IList<Urp> targets, bool isRecursive, ISqliteTransaction transaction)
        {
            logger.Debug("GetLocalLockStatus START");
            try
            {
                IDictionary<Rpr, LockStatus> cache = null;
                cache = localCacheDataSetAdapterFactory_.CreateLockStatusFiller(transaction).GetLockStatus(universalProjectId_, Rpr.Convert(targets), isRecursive, lockerInfo);

                foreach(var lockStatus in cache.Values)
                {
                    lockStatus.IsOwnLock = lockStatus.LockerInfo.IsSameUser(lockerInfo);
                }

                return Convert(cache, urpCreator);
            }
            catch (Exception exp)
            {
                logger.Debug("GetLocalLockStatus", exp);
                throw;
            }
            finally
            {
                logger.Debug("GetLocalLockStatus END");
            }
        }

        /// <summary>
        /// Lock paths are compared without their timestamps. Local locks missing on the server are
        /// returned as remotely unlocked; if there are none, any server lock missing locally marks
        /// the result unequal.
        /// </summary>
        private ResultOfComparingLockStatus CompareLock(IEnumerable<LockedPath> remoteLockedPaths, ISqliteTransaction transaction)
        {
            logger.Debug("CompareLock START");
            try
            {
                var remoteLocks = new HashSet<LockedPath>(remoteLockedPaths, new LockedPathIgnoreDateTimeComparer());

                var remoteUnlockedPaths = new List<LockedPath>();
                LockerLockedPaths localLockerLockedPaths = null;
                localLockerLockedPaths = localCacheDataSetAdapterFactory_.CreateLockStatusFiller(transaction).GetLockedPaths(universalProjectId_, lockerInfo);

                foreach (var localLock in localLockerLockedPaths.Paths)
                {
                    if (!remoteLocks.Contains(localLock))
                    {
                        remoteUnlockedPaths.Add(localLock);
                    }
                }

                if (0 < remoteUnlockedPaths.Count)
                {
                    return new ResultOfComparingLockStatus(false, remoteUnlockedPaths);
                }

                var localLocks = new HashSet<LockedPath>(localLockerLockedPaths.Paths, new LockedPathIgnoreDateTimeComparer());
                foreach (var remoteLock in remoteLocks)
                {
                    if (!localLocks.Contains(remoteLock))
                    {
                        return new ResultOfComparingLockStatus(false, null);
                    }
                }

                return new ResultOfComparingLockStatus(true, null);
            }
            catch (Exception exp)
            {
                logger.Debug("CompareLock", exp);
                throw;
            }
            finally
            {
                logger.Debug("CompareLock END");
            }
        }

        /// <summary>
        /// サーバ側のターゲットに対するプロパティ情報を取得します。<br />
        /// <br />
        /// Acquires the property information for the target of the server side.
        /// </summary>
        /// <param name="targets">
        /// 対象ファイル/フォルダのリスト。<br />
        /// <br />
        /// A list of the target file/folder.
        /// </param>
        /// <returns>
        /// プロパティ情報が格納されている辞書。<br />
        /// <br />
        /// The dictionary in which property information is stored.
        /// </returns>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.RevisionServiceException">
        /// RevisionService ライブラリで完了できなかった処理で、アプリケーションにより回復する可能性がある場合に発生します。<br />
        /// <br />
        /// Occurs when application may recover by processing that could not be completed in
        /// the RevisionService library.
        /// </exception>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.EnvironmentException">
        /// RevisionService ライブラリで完了できなかった処理で、システム環境の回復によって解決できる可能性がある場合に発生します。<br />
        /// <br />
        /// Occurs when there is a possibility that it could be solved by recovery of
        /// the system environment.
        /// </exception>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.LogicalErrorException">
        /// RevisionService ライブラリで起こったロジック的な不具合に起因して処理が完了できなかった場合に発生します。<br />
        /// <br />
        /// Occurred when the process could not be completed due to a logical failure that occurred in
        /// the RevisionService library.
        /// </exception>
        public IDictionary<Urp, IDictionary<string, string>> GetProperty(IList<Urp> targets)
        {
            var command = new RevisionServiceAccessorCommands.GetPropertyCommand(
                CreateCommandBasicParameters(),
                this.interProcessReaderWriterLockCreator_,
                null,
                null);
            return command.GetProperty(targets);
        }

        /// <summary>
        /// サーバ側のターゲットに対するバージョン情報を取得します。
        /// </summary>
        /// <param name="targets">
        /// 対象ファイル/フォルダのリスト。<br />
        /// </param>
        /// <returns>
        /// 対象リストURPをキーとして、パス毎のバージョンを値とした辞書。
        /// </returns>
        public IDictionary<Urp, ProductVersions> GetVersionProperty(IList<Urp> targets)
        {
            var dic = this.GetProperty(targets);

            return dic.ToDictionary(
                x => x.Key,
                x =>
                {
                    ProductVersions productVersions = null;
                    if (null != x.Value
                        && x.Value.ContainsKey("ProductVersions")
						&& ProductVersions.TryParse(x.Value["ProductVersions"], out productVersions))
                    {
                        return productVersions;
                    }

                    return null;
                });
        }

        /// <summary>
        /// 参照ファイルを取得します。<br />
        /// <br />
        /// Get the reference file.
        /// </summary>
        /// <param name="targets">
        /// ファイル/フォルダのリストが格納された辞書のリスト。<br />
        /// <br />
        /// Of the dictionary which contains a list of files / folders list.
        /// </param>
        /// <param name="getReferenceFilesArgs">
        /// 引数省略可能。null、または該当のリビジョンが取得できなかった場合は実行時エラーとします。<br />
        /// <br />
        /// Arguments can be omitted. null or , when the corresponding revisions could not be acquired to be a run-time error.
        /// </param>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.RevisionServiceException">
        /// RevisionService ライブラリで完了できなかった処理で、アプリケーションにより回復する可能性がある場合に発生します。<br />
        /// <br />
        /// Occurs when application may recover by processing that could not be completed in
        /// the RevisionService library.
        /// </exception>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.EnvironmentException">
        /// RevisionService ライブラリで完了できなかった処理で、システム環境の回復によって解決できる可能性がある場合に発生します。<br />
        /// <br />
        /// Occurs when there is a possibility that it could be solved by recovery of
        /// the system environment.
        /// </exception>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.LogicalErrorException">
        /// RevisionService ライブラリで起こったロジック的な不具合に起因して処理が完了できなかった場合に発生します。<br />
        /// <br />
        /// Occurred when the process could not be completed due to a logical failure that occurred in
        /// the RevisionService library.
        /// </exception>
        public void GetReferenceFiles(IEnumerable<Urp> targets, GetReferenceFilesArgs getReferenceFilesArgs = null)
        {
            CheckTargetsArgument(targets, false, false);

            logger.Debug("GetReferenceFiles {0}{1}{2}", getReferenceFilesArgs != null ? getReferenceFilesArgs.ToString() : "", Environment.NewLine, targets.Select(x => x.FullPath).ToIndentedString(4));
            ThrowExceptionIfNotInitialized();
            ThrowExceptonIfOffline();

            if (getReferenceFilesArgs == null)
            {
                getReferenceFilesArgs = new GetReferenceFilesArgs();
            }

            CheckChangeSetId(getReferenceFilesArgs.ChangeSetId);

            string referencedBasePath = pathHolder.GetReferenceWorkingCopyPath(getReferenceFilesArgs.ChangeSetId);

            using (IInterProcessReaderWriterLock rwlock = CreateReferenceWorkingCopyAndLock(
                getReferenceFilesArgs.ChangeSetId,
                referencedBasePath))
            {
                // 処理本体
                IList<string> paths = targets.Select(x => PathExtension.Combine(referencedBasePath, x.RelativePath)).ToList();
                SvnUpdateArgs svnUpdateArgs =
                    CreateSvnUpdateArgs(
                        getReferenceFilesArgs.IsRecursive,
                        getReferenceFilesArgs.ChangeSetId,
                        null);
                SvnClientWrapperArgs wrapperArgs = GetSvnClientWrapperArgs(rwlock, referencedBasePath);
                DoSvnUpdateWithTimestamp(paths, svnUpdateArgs, wrapperArgs);
            }

        }

        private IInterProcessReaderWriterLock CreateReferenceWorkingCopyAndLock(ChangeSetId changeSetId, string referenceWorkingCopyPath)
        {
            logger.Debug(
                "CreateReferenceWorkingCopyAndLock start." + Environment.NewLine +
                "    changeSetId is " + changeSetId.ToLong() + ".");

            // An existing reference checkout is reused as it is; only its lock is created.
            if (Directory.Exists(Path.Combine(referenceWorkingCopyPath, ".svn")))
            {
                logger.Debug("Reference working copy(" + Path.Combine(referenceWorkingCopyPath, ".svn") + ") exists.");
                logger.Debug("CreateReferenceWorkingCopyAndLock end.");
                return interProcessReaderWriterLockCreator_.Create(referenceWorkingCopyPath);
            }

            try
            {
                Directory.CreateDirectory(referenceWorkingCopyPath);
            }
            catch (SystemException exception)
            {
                logger.Debug("CreateReferenceWorkingCopyAndLock error", exception);
                ExceptionHandler.HandleIOException(exception);
                throw;
            }

            try
            {
                SvnCheckOutArgs svnCheckOutArgs = new SvnCheckOutArgs();
                svnCheckOutArgs.Depth = SvnDepth.Empty;
                // Latest leaves the revision unset, so the reference checkout is taken from HEAD.
                if (changeSetId != ChangeSetId.Latest)
                {
                    svnCheckOutArgs.Revision = changeSetId.ToLong();
                }
                svnClient.CheckOut(
                    pathHolder.RepositoryUri,
                    referenceWorkingCopyPath,
                    svnCheckOutArgs);
                return interProcessReaderWriterLockCreator_.Create(referenceWorkingCopyPath);
            }
            catch (SvnException exp)
            {
                logger.Debug("CreateReferenceWorkingCopyAndLock error", exp);
                ExceptionHandler.HandleSVNException(exp);
                throw;
            }
            catch (Exception ex)
            {
                logger.Debug("CreateReferenceWorkingCopyAndLock error", ex);
                ExceptionHandler.HandleWCFException(ex);
                throw;
            }
            finally
            {
                logger.Debug("CreateReferenceWorkingCopyAndLock end.");
            }
        }

        /// <summary>
        /// 指定したターゲットの状態を取得します。<br />
        /// なお引数を省略した場合、指定対象の自フォルダ直下のみを対象とします。<br />
        /// <br />
        /// Acquires the state of the specified target.
        /// In addition, when omitting the arguments, the target of the specified own folder directly.
        /// </summary>
        /// <param name="targets">
        /// 対象ファイル/フォルダのリスト。<br />
        /// <br />
        /// A list of the target file/folder.
        /// </param>
        /// <param name="depth">
        /// 取得する階層。<br />
        /// <br />
        /// Hierarchy to acquire.
        /// </param>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.RevisionServiceException">
        /// RevisionService ライブラリで完了できなかった処理で、アプリケーションにより回復する可能性がある場合に発生します。<br />
        /// <br />
        /// Occurs when application may recover by processing that could not be completed in the RevisionService library.
        /// </exception>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.EnvironmentException">
        /// RevisionService ライブラリで完了できなかった処理で、システム環境の回復によって解決できる可能性がある場合に発生します。<br />
        /// <br />
        /// Occurs when there is a possibility that it could be solved by recovery of the system environment.
        /// </exception>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.LogicalErrorException">
        /// RevisionService ライブラリで起こったロジック的な不具合に起因して処理が完了できなかった場合に発生します。<br />
        /// <br />
        /// Occurred when the process could not be completed due to a logical failure that occurred in the RevisionService library.
        /// </exception>
        public IDictionary<Urp, RevisionStatus> GetRevisionStatus(IEnumerable<Urp> targets, Depth depth = Depth.TargetOnly)
        {
            CheckTargetsArgument(targets, false, false);

            logger.Debug("GetRevisionStatus depth={0}{1}{2}", depth, Environment.NewLine, targets.Select(x => x.FullPath).ToIndentedString(4));

            ThrowExceptionIfNotInitialized();
            ThrowExceptonIfOffline();

            // Server status is read before the working copy lock is taken; only the working copy
            // read runs under the lock.
            IDictionary<Urp, RevisionStatusFromRepository> revisionStatusFromRepositories = GetRevisionStatusFromRepositoryPrivate(targets, depth);

            using (IInterProcessReaderWriterLock rwlock = interProcessReaderWriterLockCreator_.Create())
            {
                var wrapperArgs = GetSvnClientWrapperArgs(rwlock);
                var revisionStatusFromWorkingCopies = GetRevisionStatusFromWorkingCopyPrivate(targets, depth, wrapperArgs);

                // 処理本体
                return MargeRevisionStatus(revisionStatusFromRepositories, revisionStatusFromWorkingCopies);
            }
        }

        /// <summary>
        /// The default of -1 means no revision is set, so Info reads HEAD.
        /// </summary>
        private IDictionary<Urp, RevisionStatusFromRepository> GetRevisionStatusFromRepositoryPrivate(IEnumerable<Urp> targets, Depth depth, long revision = RevisionNumberForGettingLatestRevisionStatusFromRepository)
        {
            logger.Debug("GetRevisionStatusFromRepositoryPrivate start.");

            SvnInfoArgs svnInfoArgs = new SvnInfoArgs();
            svnInfoArgs.Depth = depth.ToSvnDepth();
            if (revision != RevisionNumberForGettingLatestRevisionStatusFromRepository)
            {
                svnInfoArgs.Revision = revision;
            }

            IDictionary<Urp, RevisionStatusFromRepository> revisionStatusFromRepositories =
                new Dictionary<Urp, RevisionStatusFromRepository>();

            foreach (Urp target in targets)
            {
                try
                {
                    svnClient.Info(
                        new SvnUriTarget(target.Uri),
                        svnInfoArgs,
                        (object sender, SvnInfoEventArgs svnInfoEventArgs) =>
                        {
                            Urp urp = CreateUrp(svnInfoEventArgs);

                            // When targets overlap at recursive depth, the first status seen for a
                            // path is kept.
                            if (!revisionStatusFromRepositories.ContainsKey(urp))
                            {
                                RevisionStatusFromRepository revisionStatusFromRepository =
                                    new RevisionStatusFromRepository(
                                        urp,
                                        svnInfoEventArgs.NodeKind.ConvertFromSharpSvn(),
                                        new ChangeSetId(svnInfoEventArgs.LastChangeRevision),
                                        new AccountInfo(svnInfoEventArgs.LastChangeAuthor),
                                        svnInfoEventArgs.LastChangeTime);

                                revisionStatusFromRepositories[urp] = revisionStatusFromRepository;
                            }
                        }
                    );
                }
                catch (SvnException exception)
                {
                    // A URL that does not exist on the server gives a null entry under the
                    // requested target, not an exception.
                    if (exception.SvnErrorCode == SvnErrorCode.SVN_ERR_RA_ILLEGAL_URL)
                    {
                        // 存在しなければnull
                        revisionStatusFromRepositories[target] = null;
                    }
                    else
                    {
                        logger.Debug("GetRevisionStatusFromRepositoryPrivate error", exception);
                        ExceptionHandler.HandleSVNException(exception);
                    }
                }
                catch (Exception exception)
                {
                    logger.Debug("GetRevisionStatusFromRepositoryPrivate error", exception);
                    ExceptionHandler.HandleWCFException(exception);
                    throw;
                }
            }

            logger.Debug("GetRevisionStatusFromRepositoryPrivate end.");
            return revisionStatusFromRepositories;
        }

        private IDictionary<Urp, RevisionStatusFromWorkingCopy> GetRevisionStatusFromWorkingCopyPrivate
            (IEnumerable<Urp> targets, Depth depth, SvnClientWrapperArgs wrapperArgs)
        {
            logger.Debug("GetRevisionStatusFromWorkingCopyPrivate start.");

            SvnStatusArgs svnStatusArgs = new SvnStatusArgs();
            svnStatusArgs.Depth = depth.ToSvnDepth();
            svnStatusArgs.RetrieveAllEntries = true;

            IDictionary<Urp, RevisionStatusFromWorkingCopy> revisionStatusFromWorkingCopies =
                new Dictionary<Urp, RevisionStatusFromWorkingCopy>();
            foreach (Urp target in targets)
            {
                // Every requested target gets a null entry first, so targets without status events
                // still appear in the result.
                if (!revisionStatusFromWorkingCopies.Keys.Contains(target))
                {
                    // 存在しない場合はnull
                    revisionStatusFromWorkingCopies[target] = null;
                }

                try
                {
                    svnClient.Status(
                        target.FullPath,
                        svnStatusArgs,
                        (object sender, SvnStatusEventArgs svnStatusEventArgs) =>
                        {
                            Urp urp = CreateUrp(svnStatusEventArgs);
                            RevisionStatusFromWorkingCopy revisionStatusFromWorkingCopy =
                                new RevisionStatusFromWorkingCopy(
                                    urp,
                                    svnStatusEventArgs.LocalContentStatus.ConvertFromSharpSvn(),
                                    svnStatusEventArgs.LocalPropertyStatus.ConvertFromSharpSvn(),
                                    new ChangeSetId(svnStatusEventArgs.LastChangeRevision),
                                    svnStatusEventArgs.LastChangeAuthor,
                                    svnStatusEventArgs.LastChangeTime,
                                    this.GetTreeConflictStatus(svnStatusEventArgs));

                            revisionStatusFromWorkingCopies[urp] = revisionStatusFromWorkingCopy;
                        },
                        wrapperArgs);
                }
                catch (SvnException exception)
                {
                    // A path missing from the working copy leaves the null entry in place instead
                    // of failing.
                    if (exception.SvnErrorCode == SvnErrorCode.SVN_ERR_WC_PATH_NOT_FOUND)
                    {
                        // 存在しなければnull
                        revisionStatusFromWorkingCopies[target] = null;
                    }
                    else
                    {
                        logger.Debug("GetRevisionStatusFromWorkingCopyPrivate error", exception);
                        ExceptionHandler.HandleSVNException(exception);
                    }
                }
            }

            logger.Debug("GetRevisionStatusFromWorkingCopyPrivate end.");
            return revisionStatusFromWorkingCopies;
        }

        private Urp CreateUrp(SvnInfoEventArgs svnInfoEventArgs)
        {
            logger.Debug("CreateUrp(SvnInfoEventArgs svnInfoEventArgs)(in GetRevisionStatus) start.");

            logger.Debug("svnInfoEventArgs.RepositoryRoot.AbsoluteUri is " + svnInfoEventArgs.RepositoryRoot.AbsoluteUri + ".");
            logger.Debug("svnInfoEventArgs.Uri.AbsoluteUri is " + svnInfoEventArgs.Uri.AbsoluteUri + ".");

            string rootUri = svnInfoEventArgs.RepositoryRoot.AbsoluteUri;
            string relativePath = svnInfoEventArgs.Uri.AbsoluteUri.Replace(rootUri, "");
            relativePath = relativePath.Replace("/", "\\");
            relativePath = Uri.UnescapeDataString(relativePath);
            relativePath = relativePath.Trim('\\');

            logger.Debug("relativePath = " + relativePath + ".");

            logger.Debug("CreateUrp(SvnInfoEventArgs svnInfoEventArgs)(in GetRevisionStatus) end.");
            return urpCreator.CreateUrp(relativePath);
        }

        /// <summary>
        /// Repository entries are merged first, and each matching working copy entry is removed;
        /// what is left in the working copy dictionary becomes a working-copy-only status. The
        /// dictionary passed in is modified.
        /// </summary>
        private IDictionary<Urp, RevisionStatus> MargeRevisionStatus(IDictionary<Urp, RevisionStatusFromRepository> revisionStatusFromRepositories,
            IDictionary<Urp, RevisionStatusFromWorkingCopy> revisionStatusFromWorkingCopies)
        {
            logger.Debug("MargeRevisionStatus start.");

            IDictionary<Urp, RevisionStatus> revisionStatuses =
                new Dictionary<Urp, RevisionStatus>();

            foreach (KeyValuePair<Urp, RevisionStatusFromRepository> revisionStatusFromRepositoryPair in revisionStatusFromRepositories)
            {
                if (!revisionStatuses.ContainsKey(revisionStatusFromRepositoryPair.Key))
                {
                    if (revisionStatusFromWorkingCopies.ContainsKey(revisionStatusFromRepositoryPair.Key))
                    {
                        CheckChangeSetId(
                            revisionStatusFromRepositoryPair.Value,
                            revisionStatusFromWorkingCopies[revisionStatusFromRepositoryPair.Key]);

                        revisionStatuses[revisionStatusFromRepositoryPair.Key] =
                            new RevisionStatus(
                                revisionStatusFromRepositoryPair.Key,
                                revisionStatusFromRepositoryPair.Value,
                                revisionStatusFromWorkingCopies[revisionStatusFromRepositoryPair.Key]);

                        revisionStatusFromWorkingCopies.Remove(revisionStatusFromRepositoryPair.Key);
                    }
                    else
                    {
                        revisionStatuses[revisionStatusFromRepositoryPair.Key] =
                            new RevisionStatus(
                                revisionStatusFromRepositoryPair.Key,
                                revisionStatusFromRepositoryPair.Value,
                                null);
                    }
                }
            }

            foreach (KeyValuePair<Urp, RevisionStatusFromWorkingCopy> revisionStatusFromWorkingCopyPair in revisionStatusFromWorkingCopies)
            {
                revisionStatuses[revisionStatusFromWorkingCopyPair.Key] =
                            new RevisionStatus(
                                revisionStatusFromWorkingCopyPair.Key,
                                null,
                                revisionStatusFromWorkingCopyPair.Value);
            }

            logger.Debug("MargeRevisionStatus end.");
            return revisionStatuses;
        }

        private void CheckChangeSetId(RevisionStatusFromRepository revisionStatusFromRepository, RevisionStatusFromWorkingCopy revisionStatusFromWorkingCopy)
        {
            if (revisionStatusFromRepository == null ||
                revisionStatusFromWorkingCopy == null)
            {
                return;
            }
            long revisionStatusFromRepositoryRevision = revisionStatusFromRepository.LastChangeSetId.ToLong();
            long revisionStatusFromWorkingCopyRevision = revisionStatusFromWorkingCopy.LastChangeSetId.ToLong();
            // A working copy changeset newer than the server's, e.g. server 10 and working copy
            // 12, means the local cache is ahead of the server. Equal or older values are
            // accepted.
            if (revisionStatusFromRepositoryRevision < revisionStatusFromWorkingCopyRevision)
            {
                throw new ProjectCacheMismatchException(
                    ErrorCodeDetailServerAccessLib.ProjectCacheMismatch,
                    "Server last ChangeSet Id == " + revisionStatusFromRepositoryRevision +
                        ". Working copy last ChangeSet Id == " + revisionStatusFromWorkingCopyRevision + ". ");
            }
        }

        private Urp CreateUrp(SvnStatusEventArgs svnStatusEventArgs)
        {
            logger.Debug("CreateUrp(SvnStatusEventArgs svnStatusEventArgs)(in GetRevisionStatus) start");

            logger.Debug("svnStatusEventArgs.FullPath is " + svnStatusEventArgs.FullPath + ".");
            return urpCreator.CreateUrpFromAbsolutePath(svnStatusEventArgs.FullPath);
        }

        private Status GetTreeConflictStatus(SvnStatusEventArgs svnStatusEventArgs)
        {
            // Flags a tree conflict: the node is marked conflicted while its content status is not
            // Conflicted.
            if (svnStatusEventArgs.Conflicted && (svnStatusEventArgs.LocalContentStatus != SvnStatus.Conflicted))
            {
                return Status.Conflicted;
            }
            return Status.None;
        }

        /// <summary>
        /// 指定したターゲットがwork Copy内のファイルであると想定した時のリビジョン識別子とタイムスタンプを取得します。<br />
        /// <br />
        /// Revision identifier when the specified target is assumed to be a file in the work Copy to get the time stamp.
        /// </summary>
        /// <param name="targets">
        /// 対象ファイル/フォルダのリスト。<br />
        /// <br />
        /// A list of the target file/folder.
        /// </param>
        /// <param name="depth">
        /// 取得する階層。<br />
        /// <br />
        /// Hierarchy to acquire.
        /// </param>
        /// <returns>
        /// リビジョン ステータスが格納された辞書。<br />
        /// <br />
        /// The dictionary which the revision status was stored in.
        /// </returns>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.RevisionServiceException">
        /// RevisionService ライブラリで完了できなかった処理で、アプリケーションにより回復する可能性がある場合に発生します。<br />
        /// <br />
        /// Occurs when application may recover by processing that could not be completed in the RevisionService library.
        /// </exception>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.EnvironmentException">
        /// RevisionService ライブラリで完了できなかった処理で、システム環境の回復によって解決できる可能性がある場合に発生します。<br />
        /// <br />
        /// Occurs when there is a possibility that it could be solved by recovery of the system environment.
        /// </exception>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.LogicalErrorException">
        /// RevisionService ライブラリで起こったロジック的な不具合に起因して処理が完了できなかった場合に発生します。<br />
        /// <br />
        /// Occurred when the process could not be completed due to a logical failure that occurred in the RevisionService library.
        /// </exception>
        public IDictionary<Urp, RevisionStatusFromWorkingCopy> GetRevisionStatusFromWorkingCopy(IEnumerable<Urp> targets, Depth depth = Depth.TargetOnly)
        {
            CheckTargetsArgument(targets, false, false);

            logger.Debug("GetRevisionStatusFromWorkingCopy depth={0}{1}{2}", depth, Environment.NewLine, targets.Select(x => x.FullPath).ToIndentedString(4));

            ThrowExceptionIfNotInitialized();

            using (IInterProcessReaderWriterLock rwlock = interProcessReaderWriterLockCreator_.Create())
            {
                var wrapperArgs = GetSvnClientWrapperArgs(rwlock);
                return GetRevisionStatusFromWorkingCopyPrivate(targets, depth, wrapperArgs);
            }
        }
        #endregion

        #region Label

        /// <summary>
        /// 引数指定したチェンジセットにラベルを貼ります。<br />
        /// 既存のラベルにユーザー、名前、メモなどの情報を問い合わせて、ラベルIDを取得。<br />
        /// なければ新規作成。<br />
        /// <br />
        /// Put a label on the specified changeset to the argument.
        /// Get information such as the user, the name, the memo, etc. to the existing label
        /// query to get the label ID.<br />
        /// To create a new if you do not.
        /// </summary>
        /// <param name="changeableLabelInfo">
        /// ラベルに必要な情報。<br />
        /// <br />
        /// Information required on the label.
        /// </param>
        /// <returns>
        /// ラベルID。<br />
        /// <br />
        /// Label ID.
        /// </returns>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.RevisionServiceException">
        /// RevisionService ライブラリで完了できなかった処理で、アプリケーションにより回復する可能性がある場合に発生します。<br />
        /// <br />
        /// Occurs when application may recover by processing that could not be completed in the RevisionService library.
        /// </exception>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.EnvironmentException">
        /// RevisionService ライブラリで完了できなかった処理で、システム環境の回復によって解決できる可能性がある場合に発生します。<br />
        /// <br />
        /// Occurs when there is a possibility that it could be solved by recovery of the system environment.
        /// </exception>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.LogicalErrorException">
        /// RevisionService ライブラリで起こったロジック的な不具合に起因して処理が完了できなかった場合に発生します。<br />
        /// <br />
        /// Occurred when the process could not be completed due to a logical failure that occurred in the RevisionService library.
        /// </exception>
        public LabelId CreateLabel(ChangeableLabelInfo changeableLabelInfo)
        {
            if (changeableLabelInfo == null)
            {
                throw new ArgumentNullException("changeableLabelInfo");
            }

            if (string.IsNullOrEmpty(changeableLabelInfo.Name))
            {
                throw new ArgumentNullException("changeableLabelInfo.Name");
            }

            logger.Debug("CreateLabel {0}", changeableLabelInfo);

            ThrowExceptionIfNotInitialized();
            ThrowExceptonIfOffline();

            if (changeableLabelInfo.Targets != null)
            {
                CheckTargetsArgument(changeableLabelInfo.Targets, false, false);
            }

            return repositoryOperationChannel.CreateLabel(projectId, userAccount_, changeableLabelInfo);
        }

        /// <summary>
        /// 引数指定したラベルの情報を更新します。<br />
        /// ラベルに含まれるチェンジセットは追加※※のみ可能としてください。<br />
        /// <br />
        /// Update the information of the label of the argument specified.
        /// Please make it possible that the change set contained in the label is added only like ※.<br />
        /// </summary>
        /// <param name="labelId">
        /// ラベルID。<br />
        /// <br />
        /// Label ID.
        /// </param>
        /// <param name="changeableLabelInfo">
        /// ラベルに必要な情報。<br />
        /// <br />
        /// Information required on the label.
        /// </param>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.RevisionServiceException">
        /// RevisionService ライブラリで完了できなかった処理で、アプリケーションにより回復する可能性がある場合に発生します。<br />
        /// <br />
        /// Occurs when application may recover by processing that could not be completed in the RevisionService library.
        /// </exception>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.EnvironmentException">
        /// RevisionService ライブラリで完了できなかった処理で、システム環境の回復によって解決できる可能性がある場合に発生します。<br />
        /// <br />
        /// Occurs when there is a possibility that it could be solved by recovery of the system environment.
        /// </exception>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.LogicalErrorException">
        /// RevisionService ライブラリで起こったロジック的な不具合に起因して処理が完了できなかった場合に発生します。<br />
        /// <br />
        /// Occurred when the process could not be completed due to a logical failure that occurred in the RevisionService library.
        /// </exception>
        public void UpdateLabelInfo(LabelId labelId, ChangeableLabelInfo changeableLabelInfo)
        {
            if (null == labelId)
            {
                throw new ArgumentNullException("labelId");
            }

            if (changeableLabelInfo == null)
            {
                throw new ArgumentNullException("changeableLabelInfo");
            }

            if (string.IsNullOrEmpty(changeableLabelInfo.Name))
            {
                throw new ArgumentNullException("changeableLabelInfo.Name");
            }

            logger.Debug("UpdateLabelInfo {0} {1}", labelId.Value, changeableLabelInfo);

            ThrowExceptionIfNotInitialized();
            ThrowExceptonIfOffline();

            if (changeableLabelInfo.Targets != null)
            {
                CheckTargetsArgument(changeableLabelInfo.Targets, false, false);
            }

            repositoryOperationChannel.UpdateLabelInfo(projectId, labelId, changeableLabelInfo);
        }

        /// <summary>
        /// 引数指定したラベルを削除します。<br />
        /// <br />
        /// Delete the label of the argument specified.
        /// </summary>
        /// <param name="labelId">
        /// ラベルID。<br />
        /// <br />
        /// Label ID.
        /// </param>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.RevisionServiceException">
        /// RevisionService ライブラリで完了できなかった処理で、アプリケーションにより回復する可能性がある場合に発生します。<br />
        /// <br />
        /// Occurs when application may recover by processing that could not be completed in the RevisionService library.
        /// </exception>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.EnvironmentException">
        /// RevisionService ライブラリで完了できなかった処理で、システム環境の回復によって解決できる可能性がある場合に発生します。<br />
        /// <br />
        /// Occurs when there is a possibility that it could be solved by recovery of the system environment.
        /// </exception>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.LogicalErrorException">
        /// RevisionService ライブラリで起こったロジック的な不具合に起因して処理が完了できなかった場合に発生します。<br />
        /// <br />
        /// Occurred when the process could not be completed due to a logical failure that occurred in the RevisionService library.
        /// </exception>
        public void DeleteLabel(LabelId labelId)
        {
            if (null == labelId)
            {
                throw new ArgumentNullException("labelId");
            }

            logger.Debug("DeleteLabel {0}", labelId.Value);

            ThrowExceptionIfNotInitialized();
            ThrowExceptonIfOffline();

            repositoryOperationChannel.DeleteLabel(projectId, labelId);
        }
        /// <summary>
        /// ラベル情報を取得します。引数指定したタイプでフィルタリングされたラベルのリストが配列で取得できます。<br />
        /// フィルタリングせずにラベルのリストを取得するには、ConstantsProject.LabelAttribute.Noneを引数に指定します。<br />
        /// <br />
        /// Acquires a name-filtered list of labels by the specified attribute.
        /// </summary>
        /// <returns>
        /// ラベルの情報。<br />
        /// <br />
        /// List of label information.<br />
        /// NameLabelContent = The label of the label list to be returned at the label information search.<br />
        /// You can do partial match search, or body match search by setting searchPartialMatch and searchUpperLowerCaseSensitive.<br />
        /// When you specify to request "message" in this argument.<br />
        /// The data type of "Message" is a one-byte character (or "area-[WCHAR]" for your reference) to set according to the database.
        /// Name isn't contained in response at the time of byte unit excess to "Name", Same as the specification.
        /// Name is a field indicating the comments of the label.
        /// </returns>
        /// <remarks>
        /// 制約事項 / Conditions (Constraint):<br />
        /// ・LabelInfoクラスに内容を格納 / The contents are stored in the LabelInfo class.
        /// </remarks>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.CommunicationException">
        /// サーバと通信できない場合に発生します。 / Occurs when communication with the server is not possible.
        /// </exception>
        public IList<LabelInfo> GetLabelInfo()
        {
            logger.Debug("GetLabelInfo all");

            ThrowExceptionIfNotInitialized();
            ThrowExceptonIfOffline();

            return repositoryOperationChannel.GetLabelInfo(projectId);
        }

        /// <summary>
        /// ラベル情報を取得します。引数指定したタイプでフィルタリングされたラベルのリストが配列で取得できます。<br />
        /// フィルタリングせずにラベルのリストを取得するには、ConstantsProject.LabelAttribute.Noneを引数に指定します。<br />
        /// <br />
        /// Acquires a name-filtered list of labels by the specified attribute.
        /// </summary>
        /// <param name="labelName">
        /// ラベルの名称。<br />
        /// <br />
        /// The name of the label.
        /// </param>
        /// <returns>
        /// ラベルの情報。<br />
        /// <br />
        /// List of label information.<br />
        /// NameLabelContent = The label of the label list to be returned at the label information search.<br />
        /// You can do partial match search, or body match search by setting searchPartialMatch and searchUpperLowerCaseSensitive.<br />
        /// When you specify to request "message" in this argument.<br />
        /// The data type of "Message" is a one-byte character (or "area-[WCHAR]" for your reference) to set according to the database.
        /// Name isn't contained in response at the time of byte unit excess to "Name", Same as the specification.
        /// Name is a field indicating the comments of the label.
        /// </returns>
        /// <remarks>
        /// 制約事項 / Conditions (Constraint):<br />
        /// ・LabelInfoクラスに内容を格納 / The contents are stored in the LabelInfo class.
        /// </remarks>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.CommunicationException">
        /// サーバと通信できない場合に発生します。<br />
        /// <br />
        /// Occurs when communication with the server is not possible.
        /// </exception>
        public IList<LabelInfo> GetLabelInfo(string labelName)
        {
            ValidateLableName(labelName);

            logger.Debug("GetLabelInfo with name {0}", labelName);

            ThrowExceptionIfNotInitialized();
            ThrowExceptonIfOffline();

            return repositoryOperationChannel.GetLabelInfo(projectId, labelName);
        }

        /// <summary>
        /// ラベル情報を取得します。引数指定したタイプでフィルタリングされたラベルのリストが配列で取得できます。<br />
        /// フィルタリングせずにラベルのリストを取得するには、ConstantsProject.LabelAttribute.Noneを引数に指定します。<br />
        /// <br />
        /// Acquires a name-filtered list of labels by the specified attribute.
        /// </summary>
        /// <param name="targets">
        /// 対象ファイル/フォルダのリスト。<br />
        /// <br />
        /// A list of the target file/folder.
        /// </param>
        /// <returns>
        /// ラベルの情報。<br />
        /// <br />
        /// List of label information.<br />
        /// NameLabelContent = The label of the label list to be returned at the label information search.<br />
        /// You can do partial match search, or body match search by setting searchPartialMatch and searchUpperLowerCaseSensitive.<br />
        /// When you specify to request "message" in this argument.<br />
        /// The data type of "Message" is a one-byte character (or "area-[WCHAR]" for your reference) to set according to the database.
        /// Name isn't contained in response at the time of byte unit excess to "Name", Same as the specification.
        /// Name is a field indicating the comments of the label.
        /// </returns>
        /// <remarks>
        ///  制約事項 / Conditions (Constraint):<br />
        ///  ・LabelInfoクラスに内容を格納 / The contents are stored in the LabelInfo class.
        ///  </remarks>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.CommunicationException">
        /// サーバと通信できない場合に発生します。 / Occurs when communication with the server is not possible.
        /// </exception>
        public IList<LabelInfo> GetLabelInfo(IList<Urp> targets)
        {
            if (targets == null)
            {
                throw new ArgumentNullException("targets");
            }

            // An empty list returns without contacting the server, so this works offline too.
            if (targets.Count() == 0)
            {
                return new List<LabelInfo>();
            }

            logger.Debug("GetLabelInfo with {0}targets{1}{2}", targets.Count, Environment.NewLine, targets.Select(x => x.FullPath).ToString(Environment.NewLine));

            ThrowExceptionIfNotInitialized();
            ThrowExceptonIfOffline();

            return repositoryOperationChannel.GetLabelInfo(projectId, targets);
        }

        /// <summary>
        /// 特定のラベル情報を取得します。<br />
        /// <br />
        /// Acquire a specific label information.
        /// </summary>
        /// <param name="labelId">
        /// ラベルID。<br />
        /// <br />
        /// Label ID.
        /// </param>
        /// <returns>
        /// ラベルの情報。<br />
        /// <br />
        /// List of label information.<br />
        /// NameLabelContent = The label of the label list to be returned at the label information search.<br />
        /// You can do partial match search, or body match search by setting searchPartialMatch and searchUpperLowerCaseSensitive.<br />
        /// When you specify to request "message" in this argument.<br />
        /// The data type of "Message" is a one-byte character (or "area-[WCHAR]" for your reference) to set according to the database.
        /// Name isn't contained in response at the time of byte unit excess to "Name", Same as the specification.
        /// Name is a field indicating the comments of the label.
        /// </returns>
        public LabelInfo GetLabelInfo(LabelId labelId)
        {
            if (null == labelId)
            {
                throw new ArgumentNullException("labelId");
            }

            logger.Debug("GetLabelInfo with label ID {0}", labelId.Value);

            ThrowExceptionIfNotInitialized();
            ThrowExceptonIfOffline();

            return repositoryOperationChannel.GetLabelInfo(projectId, labelId);
        }

        /// <summary>
        /// 引数のラベル名を検証します。<br />
        /// <br />
        /// Verify the label name of the argument.
        /// </summary>
        /// <param name="labelName">
        /// ラベル名。<br />
        /// <br />
        /// Label name.
        /// </param>
        private void ValidateLableName(string labelName)
        {
            // Label names must be 1 to 100 characters long.
            ArgumentValidator.ValidateString(
                logger,
                "Label name",
                labelName,
                ErrorCodeDetailServerServiceRevisionService.ArgumentOutOfRangeLableName,
                ServerDefinition.Range.MaxLengthLableName,
                1);
        }
        #endregion

        /// <summary>
        /// targetsに指定したターゲットをリポジトリから取得し、ロック状況を編集します。<br />
        /// また、同時にWorkingCopy取得操作も行います。<br />
        /// ターゲットがディレクトリの場合は直下のファイルとディレクトリが対象になります。<br />
        /// <br />
        /// Obtained from the specified subtarget target in the repository,
        /// you edit the lock condition.
        /// Also, it performs a Working Copy acquisition operation same time.
        /// When the target is a directory, the files and folders of the directory directly
        /// are subject.
        /// </summary>
        /// <param name="targets">
        /// 対象ファイル/フォルダのリスト。<br />
        /// <br />
        /// A list of the target file/folder.
        /// </param>
        /// <param name="isRecursive">
        /// 子ファイル・フォルダに孫ファイル・フォルダがあった場合。<br />
        /// falseの時、ターゲットエラーとする。<br />
        /// trueのとき、ターゲットエラーとせず処理とする。（デフォルトはfalse）<br />
        /// <br />
        /// When grandchild file folder is in the subfile folder.
        /// It makes it a target error when it is false.
        /// It sets it as a process without making it a target error when it is true.
        /// (default is false)
        /// </param>
        /// <param name="isLightLock">
        /// ライトロックを行うかどうか。ライトロックは親ロックの下に子孫がロックされている必要がある。<br />
        /// <br />
        /// Whether or not to perform a light lock.
        /// The descendant needs to be locked down light lock is parent lock.
        /// </param>
        /// <returns>
        /// 今回ロックしたターゲットのリスト。<br />
        /// <br />
        /// A list of the target of locking time.
        /// </returns>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.RevisionServiceException">
        /// RevisionService ライブラリで完了できなかった処理で、アプリケーションにより回復する可能性がある場合に発生します。<br />
        /// <br />
        /// Occurs when application may recover by processing that could not be completed in the RevisionService library.
        /// </exception>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.EnvironmentException">
        /// RevisionService ライブラリで完了できなかった処理で、システム環境の回復によって解決できる可能性がある場合に発生します。<br />
        /// <br />
        /// Occurs when there is a possibility that it could be solved by recovery of the system environment.
        /// </exception>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.LogicalErrorException">
        /// RevisionService ライブラリで起こったロジック的な不具合に起因して処理が完了できなかった場合に発生します。<br />
        /// <br />
        /// Occurred when the process could not be completed due to a logical failure that occurred in the RevisionService library.
        /// </exception>
        public IEnumerable<Urp> Lock(IList<Urp> targets, CheckInMode mode, bool isRecursive = false, bool isLightLock = false)
        {
            if (!CheckTargetsArgument(targets, false, true))
            {
                return new List<Urp>();
            }

            logger.Debug("Lock(Mode={0},{1},{2}){3}{4}",
                mode,
                (isRecursive) ? "Recursive" : "Current",
                (isLightLock) ? "LightLock" : "NormalLock",
                Environment.NewLine,
                targets.Select(x => x.FullPath).ToString(Environment.NewLine));
            ThrowExceptionIfNotInitialized();
            ThrowExceptonIfOffline();

            DateTime serverDateTime;
            IList<Rpr> lockedRpr =
                repositoryOperationChannel.Lock(CreateProjectEntries(targets, isRecursive), lockerInfo, isLightLock, mode, out serverDateTime);

            using (ISqliteTransaction transaction = CreateLocalCacheTransaction())
            {
                // The server lock has already succeeded here; this writes the same paths to the
                // cache and advances the locker's count in one transaction.
                var lockStatusPersister = localCacheDataSetAdapterFactory_.CreateLockStatusPersister(transaction);

                var serverLockCount = lockStatusPersister.GetLockCount(universalProjectId_, lockerInfo);

                lockStatusPersister.UpdateLock(universalProjectId_, lockerInfo, lockedRpr, isLightLock, serverDateTime);

                // Every local lock change advances the count from the cached value, as
                // UpdateLocalCache and Unlock do too.
                var localLockCount = LockCount.GetNext(serverLockCount);

                lockStatusPersister.UpdateLockCount(universalProjectId_, lockerInfo, localLockCount);

                transaction.Commit();
            }

            return lockedRpr.Select(x => urpCreator.CreateUrp(x.RelativePath)).ToList();
        }

        /// <summary>
        /// targetsに指定したターゲットをリポジトリから取得し、ロック状況を編集します。<br />
        /// また、同時にWorkingCopy取得操作も行います。<br />
        /// ターゲットがディレクトリの場合は直下のファイルとディレクトリが対象になります。<br />
        /// <br />
        /// Obtained from the specified subtarget target in the repository,
        /// you edit the lock condition.
        /// Also, it performs a Working Copy acquisition operation same time.
        /// When the target is a directory, the files and folders of the directory directly
        /// are subject.
        /// </summary>
        /// <param name="targets">
        /// 対象ファイル/フォルダのリスト。<br />
        /// <br />
        /// A list of the target file/folder.
        /// </param>
        /// <param name="isRecursive">
        /// 子ファイル・フォルダに孫ファイル・フォルダがあった場合。<br />
        /// falseの時、ターゲットエラーとする。<br />
        /// trueのとき、ターゲットエラーとせず処理とする。（デフォルトはfalse）<br />
        /// <br />
        /// When grandchild file folder is in the subfile folder.
        /// It makes it a target error when it is false.
        /// It sets it as a process without making it a target error when it is true.
        /// (default is false)
        /// </param>
        /// <param name="isLightLock">
        /// ライトロックを行うかどうか。ライトロックは親ロックの下に子孫がロックされている必要がある。<br />
        /// <br />
        /// Whether or not to perform a light lock.
        /// The descendant needs to be locked down light lock is parent lock.
        /// </param>
        /// <returns>
        /// 今回ロックしたターゲットのリスト。<br />
        /// <br />
        /// A list of the target of locking time.
        /// </returns>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.RevisionServiceException">
        /// RevisionService ライブラリで完了できなかった処理で、アプリケーションにより回復する可能性がある場合に発生します。<br />
        /// <br />
        /// Occurs when application may recover by processing that could not be completed in the RevisionService library.
        /// </exception>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.EnvironmentException">
        /// RevisionService ライブラリで完了できなかった処理で、システム環境の回復によって解決できる可能性がある場合に発生します。<br />
        /// <br />
        /// Occurs when there is a possibility that it could be solved by recovery of the system environment.
        /// </exception>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.LogicalErrorException">
        /// RevisionService ライブラリで起こったロジック的な不具合に起因して処理が完了できなかった場合に発生します。<br />
        /// <br />
        /// Occurred when the process could not be completed due to a logical failure that occurred in the RevisionService library.
        /// </exception>
        public IEnumerable<Urp> Lock(IList<Urp> targets, bool isRecursive = false, bool isLightLock = false)
        {
            return this.Lock(targets, CheckInMode.Normal, isRecursive, isLightLock);
        }

        private ProjectEntries CreateProjectEntries(IList<Urp> targets, bool isRecursive)
        {
            // Duplicate targets are removed before they are sent to the server.
            return new ProjectEntries(projectId, targets.Distinct(), isRecursive, null);
        }

        /// <summary>
        /// 指定したターゲットに対し編集のもとになったベースとなるファイルやフォルダの作成処理が実行されたとして、
        /// アプリ起動パス以下のファイルやフォルダが対象の場合は、サーバとローカルにWorkingCopyを差分更新し、そのリビジョン状態を保持。<br />
        /// このメソッドがSubversionのAddコマンドに相当します。<br />
        /// <br />
        /// The specified target has been executed processing for creating a file
        /// or folder of the base was based on editing,
        /// when the app starts under the path of the file and the folder to be targeted,
        /// the WorkingCopy to the server and the local difference updated,
        /// it holds the revision state.
        /// This method corresponds to the Add command of Subversion.
        /// </summary>
        /// <param name="targets">
        /// 登録対象のURP。<br />
        /// <br />
        /// URP of registration target.
        /// </param>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.RevisionServiceException">
        /// RevisionService ライブラリで完了できなかった処理で、アプリケーションにより回復する可能性がある場合に発生します。<br />
        /// <br />
        /// Occurs when application may recover by processing that could not be completed in the RevisionService library.
        /// </exception>
        public void RegisterToWorkingCopy(IList<Urp> targets)
        {
            CheckTargetsArgument(targets, true, false);

            logger.Debug("RegisterToWorkingCopy{0}{1}", Environment.NewLine, targets.Select(x => x.FullPath).ToIndentedString(4));

            ThrowExceptionIfNotInitialized();

            SvnAddArgs svnAddArgs = new SvnAddArgs();
            svnAddArgs.Depth = SvnDepth.Empty;
            // Missing parent folders are added too, and Force lets already versioned paths pass
            // without an error.
            svnAddArgs.AddParents = true;
            svnAddArgs.Force = true;

            using (IInterProcessReaderWriterLock rwlock = interProcessReaderWriterLockCreator_.Create())
            {
                var wrapperArgs = GetSvnClientWrapperArgs(rwlock);
                foreach (Urp urp in targets)
                {
                    try
                    {
                        svnClient.Add(urp.FullPath, svnAddArgs, wrapperArgs);
                    }
                    catch (SvnException exp)
                    {
                        logger.Debug("RegisterToWorkingCopy error", exp);
                        ExceptionHandler.HandleSVNException(exp);
                    }
                }
            }
        }

        /// <summary>
        /// 競合したファイルを解除します。<br />
        /// 解除方式には、リポジトリ側を優先する方式とワーク側を優先する方式があります。<br />
        /// "リポジトリ側を優先する方式"：リポジトリと、ワーク側にあるファイルを比較し、リポジトリ側のリビジョンの方が新しい場合はリポジトリ側のファイルを採用。<br />
        /// "ワーク側を優先する方式"：リポジトリと、ワーク側にあるファイルを比較し、ワーク側にあるファイルのほうが新しい場合はワーク側を採用し、リポジトリ側に反映する。<br />
        /// どちらもワーク側に存在しないファイルはリポジトリ側に反映（コピー）されます。<br />
        /// <br />
        /// Cancels the conflicting file.
        /// There is a way to prioritize the way and worked to give priority to the repository-side.
        /// "System that gives priority to the repository side ": if you compare the files that are on the repository,
        /// the work side, newer repository-side revision adopted the file of the repository side.
        /// "How to give priority to the work-side": If you compare the files that are on the repository,
        /// the work-side, newer if a file that is in the work side adopted work side reflects the repository-side.
        /// Also files that do not exist work-side are reflected (copy) to the repository side.
        /// </summary>
        /// <param name="targets">
        /// 対象ファイル/フォルダのリスト。<br />
        /// <br />
        /// A list of the target file/folder.
        /// </param>
        /// <param name="conflictHandling">
        /// 競合したファイルを解除する方法。<br />
        /// <br />
        /// How to release the conflicting file.
        /// </param>
        /// <exception cref="RevisionServiceException">
        /// Revision Service ライブラリでエラーが起こり、処理が完了できなかった場合に発生します。<br />
        /// <br />
        /// Occurs when an error occurs on the Revision Service library and processing cannot be completed.
        /// </exception>
        public void Resolve(IList<Urp> targets, ConflictHandling conflictHandling)
        {
            CheckTargetsArgument(targets, false, false);

            logger.Debug("Resolve{0}{1}", Environment.NewLine, targets.Select(x => x.FullPath).ToIndentedString(4));

            ThrowExceptionIfNotInitialized();

            using (IInterProcessReaderWriterLock rwlock = interProcessReaderWriterLockCreator_.Create())
            {
                var wrapperArgs = GetSvnClientWrapperArgs(rwlock);
                //Before try
                CheckIfTargetIsUnderVersionControl(targets, wrapperArgs);

                ConflictResolutionOption conflictResolutionOption;
                switch (conflictHandling)
                {
                    case ConflictHandling.Working:
                        conflictResolutionOption = ConflictResolutionOption.WorkingCopy;
                        break;
                    case ConflictHandling.Repository:
                        conflictResolutionOption = ConflictResolutionOption.Server;
                        break;
                    default:
                        throw new InvalidOperationException(conflictHandling.ToString());
                }
                // Notifications from resolve are collected; timestamps are applied only when the
                // repository side was chosen.
                FileTimestampUpdater notifyHandler = new FileTimestampUpdater(svnClient, wrapperArgs, conflictResolutionOption);

                SvnResolveArgs args = new SvnResolveArgs();
                args.Depth = SvnDepth.Empty;
                args.Notify += notifyHandler.OnNotify;

                try
                {
                    foreach (Urp target in targets)
                    {
                        svnClient.Resolve(
                            target.FullPath,
                            conflictHandling.ToSvnAccept(),
                            args,
                            wrapperArgs);
                    }

                    if (Equals(ConflictHandling.Repository, conflictHandling))
                    {
                        notifyHandler.Invoke();
                    }
                }
                catch (SvnException exp)
                {
                    logger.Debug("Resolve error", exp);
                    ExceptionHandler.HandleSVNException(exp);
                }
                catch (SystemException exp)
                {
                    logger.Debug("Resolve error", exp);
                    ExceptionHandler.HandleIOException(exp);
                    throw;
                }
                catch (Exception exp)
                {
                    logger.Debug("Resolve error", exp);
                    ExceptionHandler.HandleWCFException(exp);
                    throw;
                }
            }
        }

        /// <summary>
        /// 指定したターゲットの編集をキャンセルし、Work Copy状態をCommit後の状態に戻します。<br />
        /// このメソッドはSubversion.Net のSvnClient.Revertメソッドラッパーです。<br />
        /// <br />
        /// ターゲットのWorkingCopy編集時にコミットした場合
        /// Add Add the file to work Copy.
        /// Lock Lock the file.
        /// Modified In add, you change the locked file.
        /// Checkin By Modifed the file, do the edit, Commit the change of its breath.
        /// RollbackModification Discard the editing of the file in the work Copy input the revision when you locked.
        /// (The state when you locked and the editing deleted.)
        /// Unlock Unlock the file.
        /// (Because the editing discarded add, the breath is the same state as RollbackModification.
        /// At this time, the finalization current local revision of the file will be the revision when you add, not the revision when you locked.)<br />
        /// <br />
        /// Cancel editing of the specified target, and return the Work Copy state to the state after Commit.
        /// This method is a Revert method wrapper of <see cref="SvnRevert" /> class.
        /// </summary>
        /// <param name="targets">
        /// 対象ファイル/フォルダのリスト。<br />
        /// <br />
        /// A list of the target file/folder.
        /// </param>
        /// <exception cref="RevisionServiceException">
        /// Revision Service ライブラリでエラーが起こり、処理が完了できなかった場合に発生します。<br />
        /// <br />
        /// Occurs when an error occurs on the Revision Service library and processing cannot be completed.
        /// </exception>
        public void RollbackModification(IList<Urp> targets)
        {
            this.RollbackModification(targets, false);
        }

        /// <summary>
        /// 指定したターゲットの編集をキャンセルし、Work Copy状態をCommit後の状態に戻します。<br />
        /// このメソッドはSubversion.Net のSvnClient.Revertメソッドラッパーです。<br />
        /// <br />
        /// ターゲットのWorkingCopy編集時にコミットした場合
        /// Add Add the file to work Copy.
        /// Lock Lock the file.
        /// Modified In add, you change the locked file.
        /// Checkin By Modifed the file, do the edit, Commit the change of its breath.
        /// RollbackModification Discard the editing of the file in the work Copy input the revision when you locked.
        /// (The state when you locked and the editing deleted.)
        /// Unlock Unlock the file.
        /// (Because the editing discarded add, the breath is the same state as RollbackModification.
        /// At this time, the finalization current local revision of the file will be the revision when you add, not the revision when you locked.)<br />
        /// <br />
        /// Cancel editing of the specified target, and return the Work Copy state to the state after Commit.
        /// This method is a Revert method wrapper of <see cref="SvnRevert" /> class.
        /// </summary>
        /// <param name="targets">
        /// 対象ファイル/フォルダのリスト。<br />
        /// <br />
        /// A list of the target file/folder.
        /// </param>
        /// <param name="isRecursive">
        /// 子ファイル・フォルダに孫ファイル・フォルダがあった場合。<br />
        /// falseの時、ターゲットエラーとする。<br />
        /// trueのとき、ターゲットエラーとせず処理とする。（デフォルトはfalse）<br />
        /// <br />
        /// When grandchild file folder is in the subfile folder.
        /// It makes it a target error when it is false.
        /// It sets it as a process without making it a target error when it is true.
        /// (default is false)
        /// </param>
        /// <exception cref="RevisionServiceException">
        /// Revision Service ライブラリでエラーが起こり、処理が完了できなかった場合に発生します。<br />
        /// <br />
        /// Occurs when an error occurs on the Revision Service library and processing cannot be completed.
        /// </exception>
        public void RollbackModification(IList<Urp> targets, bool isRecursive)
        {
            CheckTargetsArgument(targets, false, false);

            logger.Debug("RollbackModification{0}{1}", Environment.NewLine, targets.Select(x => x.FullPath).ToIndentedString(4));
            ThrowExceptionIfNotInitialized();


            try
            {
                using (IInterProcessReaderWriterLock rwlock = interProcessReaderWriterLockCreator_.Create())
                {
                    var wrapperArgs = GetSvnClientWrapperArgs(rwlock);
                    CheckIfTargetIsUnderVersionControl(targets, wrapperArgs);

                    FileTimestampUpdater fileTimestampUpdater = new FileTimestampUpdater(
                        svnClient,
                        wrapperArgs,
                        ConflictResolutionOption.WorkingCopy);

                    var orderedTargets = this.CreateTargetsForReverting(targets.Select(x => x.FullPath), wrapperArgs);
                    logger.Debug("RollbackModification ordered targets{0}{1}", Environment.NewLine, orderedTargets.ToIndentedString(4));

                    SvnRevertArgs svnRevertArgs = new SvnRevertArgs();
                    svnRevertArgs.Notify += fileTimestampUpdater.OnNotify;
                    // Non-recursive revert touches only the listed nodes; recursive revert also
                    // reverts everything beneath them.
                    svnRevertArgs.Depth = isRecursive ? SvnDepth.Infinity : SvnDepth.Empty;
                    svnClient.Revert(
                        orderedTargets,
                        svnRevertArgs,
                        wrapperArgs);

                    // Timestamps are fixed after Revert, while the read/write lock is still held.
                    fileTimestampUpdater.Invoke();
                }
            }
            catch (SvnException exp)
            {
                logger.Debug("RollbackModification error", exp);
                ExceptionHandler.HandleSVNException(exp);
            }
            catch (SystemException exp)
            {
                logger.Debug("RollbackModification", exp);
                ExceptionHandler.HandleIOException(exp);
                throw;
            }
        }

        /// <summary>
        /// 指定されたパスの状態を取得し、削除済のパスを浅い階層順に、それ以外のパスを深い階層順に並べて返します。
        /// </summary>
        /// <param name="targets"></param>
        /// <param name="wrapperArgs"></param>
        /// <returns></returns>
        private ICollection<string> CreateTargetsForReverting(IEnumerable<string> targets, SvnClientWrapperArgs wrapperArgs)
        {
            IEnumerable<string> noDuplicatedCollection = targets.Distinct();

            IList<string> deepHierarchyOrderNodes = new List<string>();
            IList<string> shallowHierarchyOrderNodes = new List<string>();


            foreach (string target in noDuplicatedCollection)
            {
                SvnStatusArgs svnStatusArgs = new SvnStatusArgs()
                {
                    Depth = SvnDepth.Empty,
                    RetrieveAllEntries = true,
                };

                svnClient.Status(
                    target,
                    svnStatusArgs,
                    (sender, statusHandler) =>
                    {
                        SvnStatus localNodeSvnStatus = statusHandler.LocalNodeStatus;
                        if (localNodeSvnStatus == SvnStatus.Deleted)
                        {
                            shallowHierarchyOrderNodes.Add(target);
                        }
                        else
                        {
                            deepHierarchyOrderNodes.Add(target);
                        }
                    },
                    wrapperArgs);
            }

            // Each path must produce exactly one status event. A path with none or several breaks
            // the ordering, so it is treated as an error.
            if (noDuplicatedCollection.Count() != deepHierarchyOrderNodes.Count + shallowHierarchyOrderNodes.Count)
            {
                logger.Error("unexpected status" + Environment.NewLine +
                    "noDuplicatedCollection" + Environment.NewLine + "{0}" + Environment.NewLine +
                    "deepHierarchyOrderNodes" + Environment.NewLine + "{1}" + Environment.NewLine +
                    "shallowHierarchyOrderNodes" + Environment.NewLine + "{2}",
                    noDuplicatedCollection.ToIndentedString(4),
                    deepHierarchyOrderNodes.ToIndentedString(4),
                    shallowHierarchyOrderNodes.ToIndentedString(4));
                throw new RevisionServiceException(ErrorCodeDetailServerAccessLib.Unhandle);
            }

            List<string> orderedNodes = new List<string>();
            // Deleted nodes are reverted shallowest first and all others deepest first, e.g. a
            // deleted "a" before a deleted "a\b", but a modified "a\b" before "a".
            orderedNodes.AddRange(shallowHierarchyOrderNodes.OrderBy(x => x.GetPathDepth()));
            orderedNodes.AddRange(deepHierarchyOrderNodes.OrderByDescending(x => x.GetPathDepth()));

            return orderedNodes;
        }
        /// <summary>
        /// サーバから取得した指定したターゲットの特定プロパティの値が引数value以下、もしくは引数value以下のターゲットを返却する。<br />
        /// <br />
        /// This method is used from the measuring instrument tool.
        /// It returns the value of the specific property of the specified target acquired from the server is less than the argument value,<br />
        /// or the target of the less than the argument value.
        /// </summary>
        /// <param name="targets">
        /// 対象ファイル/フォルダのリスト。<br />
        /// <br />
        /// A list of the target file/folder.
        /// </param>
        /// <param name="searchPropertyArgs">
        /// searchPropertyArgsの値条件より上か下か。<br />
        /// <br />
        /// Is whether the value condition of searchPropertyArgs above or below the bottom.
        /// </param>
        /// <returns>
        /// 引数 searchPropertyArgsの条件に合致したパスのリスト。<br />
        /// <br />
        /// List of match paths on the conditions of argument searchPropertyArgs.
        /// </returns>
        public IEnumerable<Urp> SearchProperty(IList<Urp> targets, SearchPropertyArgs searchPropertyArgs)
        {
            CheckTargetsArgument(targets, false, false);

            if (searchPropertyArgs == null)
            {
                logger.Debug("\"searchPropertyArgs\" argument is null.");
                throw new ArgumentNullException("searchPropertyArgs");
            }
            logger.Debug("SearchProperty.targets is " + targets.Select(x => x.FullPath).ToString("|") + ". SearchPropertyArgs#Key is " + searchPropertyArgs.Key
                + ". SearchPropertyArgs#Value is " + searchPropertyArgs.Value + ". SearchPropertyArgs#IsRecursive is " + searchPropertyArgs.IsRecursive + ".");

            ThrowExceptionIfNotInitialized();
            ThrowExceptonIfOffline();

            return Convert(
                repositoryOperationChannel.SearchByProperty(
                    new ProjectEntries(projectId, targets, searchPropertyArgs.IsRecursive, null),
                    searchPropertyArgs),
                urpCreator);
        }

        /// <summary>
        /// hostで指定したサーバ上にあるターゲットのプロパティ情報に値を設定します。<br />
        /// <br />
        /// version 110 changes it and accommodates libarysetproperty.
        /// Set a value in the property information of the target that exists on the server specified in host.
        /// </summary>
        /// <param name="targets">
        /// 対象ファイル/フォルダのリスト。<br />
        /// <br />
        /// A list of the target file/folder.
        /// </param>
        /// <param name="propertyName">
        /// 設定するプロパティ情報の名前。<br />
        /// <br />
        /// Name of the property information you want to set.
        /// </param>
        /// <param name="value">
        /// 設定する値。<br />
        /// <br />
        /// Value to set.
        /// </param>
        public void SetProperty(IList<Urp> targets, string propertyName, string value)
        {
            CheckTargetsArgument(targets, true, false);

            if (propertyName == null)
            {
                logger.Debug("\"propertyName\" argument is null. It must not be null.");
                throw new ArgumentNullException("propertyName");
            }
            if (value == null)
            {
                logger.Debug("\"value argument\" is null. It must not be null.");
                throw new ArgumentNullException("value");
            }
            logger.Debug("SetProperty.targets is " + targets.Select(x => x.FullPath).ToString("|") + ". propertyName is " + propertyName + ". value is " + value + ". ");
            ArgumentValidator.ValidatePathPropertyArguments(propertyName, value, logger);

            ThrowExceptionIfNotInitialized();

            SvnSetPropertyArgs svnSetPropertyArgs = new SvnSetPropertyArgs();
            svnSetPropertyArgs.Depth = SvnDepth.Empty;
            using (IInterProcessReaderWriterLock rwlock = interProcessReaderWriterLockCreator_.Create())
            {
                var wrapperArgs = GetSvnClientWrapperArgs(rwlock);
                CheckIfTargetIsUnderVersionControl(targets, wrapperArgs);
                foreach (Urp urp in targets)
                {
                    try
                    {
                        svnClient.SetProperty(
                            urp.FullPath,
                            propertyName,
                            value,
                            svnSetPropertyArgs,
                            wrapperArgs);
                    }
                    catch (SvnException exp)
                    {
                        logger.Debug("SetProperty error", exp);
                        ExceptionHandler.HandleSVNException(exp);
                    }
                }
            }
        }

        /// <summary>
        /// サーバ上にあるターゲットのプロパティ情報に値を設定します。<br />
        /// </summary>
        /// <param name="targets">
        /// 対象ファイル/フォルダのリスト。<br />
        /// </param>
        /// <param name="productVersions">
        /// 設定するバージョンの一覧
        /// </param>
        public void SetVersionProperty(IList<Urp> targets, ProductVersions productVersions)
        {
            foreach (var ver in this.GetVersionProperty(targets))
            {
                // Existing versions are overwritten by the supplied ones; a target without a
                // stored version gets the supplied set as it is.
                ProductVersions set = (null != ver.Value) ? ver.Value.Overwrite(productVersions) : productVersions;
                this.SetProperty(new List<Urp> { ver.Key }, "ProductVersions", set.ToString());
            }
        }

        /// <summary>
        /// WorkingCopyへの自動で反映されたファイルのコンフリクトを解除し、Work Copyのターゲットのリビジョン状態にします。<br />
        /// <br />
        /// Release the conflict of the file has been automatically reflected to the WorkingCopy,
        /// the revision state target of Work Copy.
        /// </summary>
        /// <param name="targets">
        /// 対象ファイル/フォルダのリスト。<br />
        /// <br />
        /// A list of the target file/folder.
        /// </param>
        /// <param name="syncWorkingCopyWithRepositoryArgs">
        /// 引数省略可能。<br />
        /// Subdirectory の有無と Conflit を解消する方法を持つ。<br />
        /// <br />
        /// Arguments can be omitted.
        /// Has a method to eliminate the presence or absence of a subdirectory and Conflit.
        /// </param>
        public void SyncWorkingCopyWithRepository(IList<Urp> targets, SyncWorkingCopyWithRepositoryArgs syncWorkingCopyWithRepositoryArgs = null)
        {
            CheckTargetsArgument(targets, false, false);

            if (syncWorkingCopyWithRepositoryArgs == null)
            {
                syncWorkingCopyWithRepositoryArgs = new SyncWorkingCopyWithRepositoryArgs();
            }

            logger.Debug("SyncWorkingCopyWithRepository" + Environment.NewLine +
                targets.Select(x => x.FullPath).ToIndentedString(4) + Environment.NewLine +
                "  SyncWorkingCopyWithRepositoryArgs#IsRecursive is " + syncWorkingCopyWithRepositoryArgs.IsRecursive + Environment.NewLine +
                "  SyncWorkingCopyWithRepositoryArgs#ConflictResolutionOption is " + syncWorkingCopyWithRepositoryArgs.ConflictResolutionOption
                );
            ThrowExceptionIfNotInitialized();
            ThrowExceptonIfOffline();

            IList<string> paths = targets.Select(x => x.FullPath).ToList();
            List<string> treeConflictedFullPaths = new List<string>();
            SvnUpdateArgs svnUpdateArgs = CreateSvnUpdateArgs(
                                          syncWorkingCopyWithRepositoryArgs.IsRecursive,
                                          null,
                                          (sender, svnConflictEventArgs) =>
                                          {
                                              logger.Debug(svnConflictEventArgs.ToLogString());
                                              // Tree conflicts are not resolved here; they are
                                              // collected and thrown after the update and the lock
                                              // are finished.
                                              if (svnConflictEventArgs.ConflictType == SvnConflictType.Tree)
                                              {
                                                  treeConflictedFullPaths.Add(svnConflictEventArgs.Conflict.FullPath);
                                              }
                                              else if (syncWorkingCopyWithRepositoryArgs.ConflictResolutionOption == ConflictResolutionOption.Server)
                                              {
                                                  // Text and property conflicts take the full server
                                                  // version; the WorkingCopy option keeps the full
                                                  // local version.
                                                  svnConflictEventArgs.Choice = SvnAccept.TheirsFull;
                                              }
                                              else if (syncWorkingCopyWithRepositoryArgs.ConflictResolutionOption == ConflictResolutionOption.WorkingCopy)
                                              {
                                                  svnConflictEventArgs.Choice = SvnAccept.MineFull;
                                              }
                                              else
                                              {
                                                  logger.Debug("SyncWorkingCopyWithRepositoryArgs#ConflictResolutionOption is " +
                                                    syncWorkingCopyWithRepositoryArgs.ConflictResolutionOption + ". SyncWorkingCopyWithRepositoryArgs#ConflictResolutionOption must be Server or WorkingCopy.");

                                                  throw new InvalidOperationException(
                                                    "SyncWorkingCopyWithRepositoryArgs#ConflictResolutionOption is " +
                                                      syncWorkingCopyWithRepositoryArgs.ConflictResolutionOption +
                                                      ". SyncWorkingCopyWithRepositoryArgs#ConflictResolutionOption must be Server or WorkingCopy.");
                                              }
                                          }
                                          );

            using (IInterProcessReaderWriterLock rwlock = interProcessReaderWriterLockCreator_.Create())
            {
                var wrapperArgs = GetSvnClientWrapperArgs(rwlock);
                DoSvnUpdateWithTimestamp(
                    paths,
                    svnUpdateArgs,
                    this.ThrowExceptionIfNoSuchRevision2PjtMismatch,
                    syncWorkingCopyWithRepositoryArgs.ConflictResolutionOption,
                    wrapperArgs);
            }

            // Thrown after the read/write lock is released, with every tree-conflicted path
            // converted to a URP.
            ThrowExceptionIfTreeConflicted(treeConflictedFullPaths);
        }

        private SvnUpdateArgs CreateSvnUpdateArgs(
            bool isRecursive,
            ChangeSetId changeSetId,
            EventHandler<SvnConflictEventArgs> conflictEventHandler = null)
        {
            SvnUpdateArgs svnUpdateArgs = new SvnUpdateArgs();
            // Missing parent folders of each path are fetched too, so deep targets can be updated
            // into a depth-empty checkout.
            svnUpdateArgs.UpdateParents = true;
            if (isRecursive)
            {
                // Recursive updates fetch the full tree and keep that depth for later updates;
                // non-recursive ones fetch only the node itself.
                svnUpdateArgs.Depth = SvnDepth.Infinity;
                svnUpdateArgs.KeepDepth = true;
            }
            else
            {
                svnUpdateArgs.Depth = SvnDepth.Empty;
                svnUpdateArgs.KeepDepth = false;
            }

            // Null or Latest leave the revision unset, so the update goes to HEAD.
            if (changeSetId != null &&
                changeSetId != ChangeSetId.Latest)
            {
                svnUpdateArgs.Revision = changeSetId.ToLong();
            }

            if (conflictEventHandler != null)
            {
                svnUpdateArgs.Conflict += conflictEventHandler;
            }

            logger.Debug(
                "CreateSvnUpdateArgs end." + Environment.NewLine +
                "    svnUpdateArgs.Revision is " + svnUpdateArgs.Revision + "." + Environment.NewLine +
                "    svnUpdateArgs.UpdateParents is " + svnUpdateArgs.UpdateParents + "." + Environment.NewLine +
                "    svnUpdateArgs.Depth is " + svnUpdateArgs.Depth + "." + Environment.NewLine +
                "    svnUpdateArgs.KeepDepth is " + svnUpdateArgs.KeepDepth + ".");

            return svnUpdateArgs;
        }

        private void DoSvnUpdateWithTimestamp(IList<string> paths, SvnUpdateArgs svnUpdateArgs,
            SvnClientWrapperArgs wrapperArgs = null)
        {
            this.DoSvnUpdateWithTimestamp(
                paths,
                svnUpdateArgs,
                this.ThrowExceptionIfNoSuchRevision,
                ConflictResolutionOption.WorkingCopy,
                wrapperArgs);
        }

        private void DoSvnUpdateWithTimestamp(
            IList<string> paths,
            SvnUpdateArgs svnUpdateArgs,
            NoSuchRevisonExpHandler onNoSuchRevison,
            ConflictResolutionOption conflictResolutionOption,
            SvnClientWrapperArgs wrapperArgs = null)
        {
            FileTimestampUpdater notifyHandler = new FileTimestampUpdater(svnClient, wrapperArgs, conflictResolutionOption);

            // The timestamp handler records notified files during the update and applies the
            // timestamps only after Update returns.
            svnUpdateArgs.Notify += notifyHandler.OnNotify;
            svnUpdateArgs.Conflict += notifyHandler.OnConflict;

            try
            {
                svnClient.Update(paths, svnUpdateArgs, wrapperArgs);
            }
            catch (SvnException exp)
            {
                logger.Debug("DoSvnUpdate error", exp);
                // The missing-revision handler runs first so that it can throw its own exception
                // before the general mapping.
                onNoSuchRevison(exp);
                ExceptionHandler.HandleSVNException(exp);
            }
            catch (ProjectCacheMismatchException exp)
            {
                logger.Debug("DoSvnUpdate error", exp);
                throw;
            }
            catch (TimeoutException exp)
            {
                logger.Debug("DoSvnUpdate error", exp);
                throw;
            }
            catch (Exception exp)
            {
                logger.Debug("DoSvnUpdate error", exp);
                ExceptionHandler.HandleWCFException(exp);
                throw;
            }

            // Timestamp failures are handled separately, after a successful update, as IO errors.
            try
            {
                notifyHandler.Invoke();
            }
            catch (SystemException exp)
            {
                logger.Debug("DoSvnUpdate error", exp);
                ExceptionHandler.HandleIOException(exp);
                throw;
            }
        }

        private void ThrowExceptionIfTreeConflicted(IEnumerable<string> treeConflictedFullPaths)
        {
            if (0 < treeConflictedFullPaths.Count())
            {
                throw new TreeConflictException(
                    ErrorCodeDetailServerServiceRevisionService.TreeConflictDiscovered,
                    "Tree conflict is discovered.",
                    treeConflictedFullPaths.Select(x => urpCreator.CreateUrpFromAbsolutePath(x)));
            }
        }

        private void ThrowExceptionIfNoSuchRevision(SvnException ex)
        {
            ExceptionHandler.ThrowExceptionIfNoSuchRevision(ex);
        }

        private void ThrowExceptionIfNoSuchRevision2PjtMismatch(SvnException ex)
        {
            if (ex.SvnErrorCode == SvnErrorCode.SVN_ERR_FS_NO_SUCH_REVISION)
            {
                throw new ProjectCacheMismatchException(ErrorCodeDetailServerAccessLib.ProjectCacheMismatch, ex.Message, ex);
            }
        }

        /// <summary>
        /// targetsに指定したターゲットをサーバから取得し、ロック状況を編集します。<br />
        /// <br />
        /// Get the targets specified in targets from the server and edit the lock status.
        /// </summary>
        /// <param name="targets">
        /// 対象ファイル/フォルダのリスト。<br />
        /// <br />
        /// A list of the target file/folder.
        /// </param>
        /// <param name="isRecursive">
        /// 子ファイル・フォルダに孫ファイル・フォルダがあった場合。<br />
        /// falseの時、ターゲットエラーとする。<br />
        /// trueのとき、ターゲットエラーとせず処理とする。（デフォルトはfalse）<br />
        /// <br />
        /// When there are granddaughter files and folders in a subfile / folder.
        /// False when targeting error. When true, processing is assumed without target error. (Default is false)
        /// </param>
        /// <returns>
        /// 今回ロックを解除したターゲットのリスト。<br />
        /// <br />
        /// List of targets this time unlocked.
        /// </returns>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.RevisionServiceException">
        /// RevisionService ライブラリで完了できなかった処理で、アプリケーションにより回復する可能性がある場合に発生します。<br />
        /// <br />
        /// Occurs when application may recover by processing that could not be completed in the RevisionService library.
        /// </exception>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.EnvironmentException">
        /// RevisionService ライブラリで完了できなかった処理で、システム環境の回復によって解決できる可能性がある場合に発生します。<br />
        /// <br />
        /// Occurs when there is a possibility that it could be solved by recovery of the system environment.
        /// </exception>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.LogicalErrorException">
        /// RevisionService ライブラリで起こったロジック的な不具合に起因して処理が完了できなかった場合に発生します。<br />
        /// <br />
        /// Occurred when the process could not be completed due to a logical failure that occurred in the RevisionService library.
        /// </exception>
        public IEnumerable<Urp> Unlock(IList<Urp> targets, bool isRecursive = false)
        {
            if (!CheckTargetsArgument(targets, false, true))
            {
                return new List<Urp>();
            }

            logger.Debug("Unlock({0}){1}{2}", isRecursive, Environment.NewLine, targets.Select(x => x.FullPath).ToString(Environment.NewLine));
            ThrowExceptionIfNotInitialized();
            ThrowExceptonIfOffline();

            IList<Rpr> unlockedRpr =
                repositoryOperationChannel.Unlock(CreateProjectEntries(targets, isRecursive), lockerInfo);

            using (ISqliteTransaction transaction = CreateLocalCacheTransaction())
            {
                var lockStatusPersister = localCacheDataSetAdapterFactory_.CreateLockStatusPersister(transaction);
                var serverLockCount = lockStatusPersister.GetLockCount(universalProjectId_, lockerInfo);

                // Only the paths the server reports as unlocked are removed from the cache.
                lockStatusPersister.DeleteLock(universalProjectId_, lockerInfo, unlockedRpr);

                LockCount localLockCount = LockCount.GetNext(serverLockCount);
                lockStatusPersister.UpdateLockCount(universalProjectId_, lockerInfo, localLockCount);

                transaction.Commit();
            }

            return unlockedRpr.Select(x => urpCreator.CreateUrp(x.RelativePath)).ToList();
        }

        /// <summary>
        /// 引数指定したchangeSetIdの変更情報フィールドを更新します。<br />
        /// <br />
        /// Update the changed information field of changeSetId argument-specified this time.
        /// </summary>
        /// <param name="changeSetId">
        /// チェンジセットID。<br />
        /// <br />
        /// Change set ID.
        /// </param>
        /// <param name="additionalChangeSetInformation">
        /// 更新する変更情報。<br />
        /// <br />
        /// Change information to be updated.
        /// </param>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.RevisionServiceException">
        /// RevisionService ライブラリで完了できなかった処理で、アプリケーションにより回復する可能性がある場合に発生します。<br />
        /// <br />
        /// Occurs when application may recover by processing that could not be completed in the RevisionService library.
        /// </exception>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.EnvironmentException">
        /// RevisionService ライブラリで完了できなかった処理で、システム環境の回復によって解決できる可能性がある場合に発生します。<br />
        /// <br />
        /// Occurs when there is a possibility that it could be solved by recovery of the system environment.
        /// </exception>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.LogicalErrorException">
        /// RevisionService ライブラリで起こったロジック的な不具合に起因して処理が完了できなかった場合に発生します。<br />
        /// <br />
        /// Occurred when the process could not be completed due to a logical failure that occurred in the RevisionService library.
        /// </exception>
        public void UpdateChangeSetInformation(ChangeSetId changeSetId, AdditionalChangeSetInformation additionalChangeSetInformation)
        {
            logger.Debug("UpdateChangeSetInformation");

            if (changeSetId == null)
            {
                logger.Debug("\"changeSetId\" argument is null. This argument must not be null.");
                throw new ArgumentNullException("changeSetId");
            }

            if (additionalChangeSetInformation == null)
            {
                throw new ArgumentNullException("additionalChangeSetInformation");
            }

            ThrowExceptionIfNotInitialized();
            ThrowExceptonIfOffline();
            CheckChangeSetId(changeSetId);

            try
            {
                ChangeMessage(
                    changeSetId,
                    additionalChangeSetInformation.Message);
                ChangeModpackId(
                    changeSetId,
                    additionalChangeSetInformation.ModpackId);
            }
            catch (SvnException exp)
            {
                logger.Debug("UpdateChangeSetInformation error", exp);
                ThrowExceptionIfNoSuchRevision(exp);
                ExceptionHandler.HandleSVNException(exp);
            }
            catch (Exception exp)
            {
                logger.Debug("UpdateChangeSetInformation error", exp);
                ExceptionHandler.HandleWCFException(exp);
                throw;
            }
        }

        private void CheckUpdateChangeSetInformationMethodArguments(ChangeSetId changeSetId, AdditionalChangeSetInformation additionalChangeSetInformation)
        {
            if (changeSetId == null)
            {
                logger.Debug("\"changeSetId\" argument is null. This argument must not be null.");
                throw new ArgumentNullException("changeSetId");
            }
            CheckChangeSetId(changeSetId);

            if (additionalChangeSetInformation == null)
            {
                throw new ArgumentNullException("additionalChangeSetInformation");
            }
        }

        /// <summary>
        /// A non-null message is written; a null message deletes an existing message property, and
        /// nothing is deleted when none exists.
        /// </summary>
        private void ChangeMessage(ChangeSetId changeSetId, string message)
        {
            if (message != null)
            {
                // Revision properties are set on the repository root URI at the given changeset.
                svnClient.SetRevisionProperty(
                    urpCreator.CreateUrp("").Uri,
                    changeSetId.ToLong(),
                    ChangeSetPropertyHelper.MESSAGE,
                    message);
                return;
            }

            string nowValue;
            svnClient.GetRevisionProperty(
                urpCreator.CreateUrp("").Uri,
                changeSetId.ToLong(),
                ChangeSetPropertyHelper.MESSAGE,
                out nowValue);

            if (nowValue != null)
            {
                svnClient.DeleteRevisionProperty(
                    urpCreator.CreateUrp("").Uri,
                    changeSetId.ToLong(),
                    ChangeSetPropertyHelper.MESSAGE);
            }
        }

        /// <summary>
        /// Same rule as ChangeMessage: a null modpack id removes the stored property only when one
        /// is present.
        /// </summary>
        private void ChangeModpackId(ChangeSetId changeSetId, ModpackId modpackId)
        {
            if (modpackId != null)
            {
                svnClient.SetRevisionProperty(
                    urpCreator.CreateUrp("").Uri,
                    changeSetId.ToLong(),
                    ChangeSetPropertyHelper.MODPACK_ID,
                    modpackId.ToString());
                return;
            }

            string nowValue;
            svnClient.GetRevisionProperty(
                urpCreator.CreateUrp("").Uri,
                changeSetId.ToLong(),
                ChangeSetPropertyHelper.MODPACK_ID,
                out nowValue);

            if (nowValue != null)
            {
                svnClient.DeleteRevisionProperty(
                    urpCreator.CreateUrp("").Uri,
                    changeSetId.ToLong(),
                    ChangeSetPropertyHelper.MODPACK_ID);
            }
        }

        /// <summary>
        /// targetsに指定したターゲットをサーバ上からのみ削除します。<br />
        /// <br />
        /// Delete the targets specified in targets only from the server.
        /// </summary>
        /// <param name="targets">
        /// 対象ファイル/フォルダのリスト。<br />
        /// <br />
        /// A list of the target file/folder.
        /// </param>
        /// <param name="mode">
        /// チェックイン方法。<br />
        /// <br />
        /// Check-in method.
        /// </param>
        /// <param name="args">
        /// 引数省略可能。<br />
        /// Commit するために必要な引数。<br />
        /// <br />
        /// Arguments can be omitted.
        /// Argument necessary to do Commit.
        /// </param>
        public void DeleteFromRepository(IEnumerable<Urp> targets, CheckInMode mode, DeleteFromRepositoryArgs args = null)
        {
            if (!CheckTargetsArgument(targets, false, true))
            {
                return;
            }

            if (args == null)
            {
                args = new DeleteFromRepositoryArgs();
            }

            logger.Debug("DeleteFromRepository checkinMode={0} AutoLock={1} Timeout={2}{3}{4}"
                , mode, args.AutoLock, args.Timeout, Environment.NewLine
                , targets.Select(x => x.FullPath).ToIndentedString(4));
            ThrowExceptionIfNotInitialized();
            ThrowExceptonIfOffline();

            try
            {
                var svnDeleteArgs = CommitArgsConverter.Convert(
                    mode,
                    args,
                    this.workingCopyId,
                    this.computerName_,
                    targets,
                    this.revisionCommunicationServiceSessionId_,
                    this.productVersions_);

                svnClient.RemoteDelete(targets.Select(x => x.Uri).ToList(), svnDeleteArgs);
            }
            catch (SvnRepositoryHookException exp)
            {
                logger.Debug("DeleteFromRepository error", exp);
                ExceptionHandler.HandleSVNHookException(exp, urpCreator);
            }
            catch (SvnException exp)
            {
                logger.Debug("DeleteFromRepository error", exp);
                ExceptionHandler.ThrowExceptionIfTargetDoesNotExistInRepository(exp);
                ExceptionHandler.HandleSVNException(exp);
            }
            catch (Exception exp)
            {
                logger.Debug("DeleteFromRepository error", exp);
                ExceptionHandler.HandleWCFException(exp);
                throw;
            }

            LockCacheStatus lockCacheStatus;
            // After a server-side delete the local lock cache is synchronized for the deleted
            // targets and everything under them.
            GetLockStatusFromWorkingCopy(targets.ToList(), out lockCacheStatus, true);
        }

        /// <summary>
        /// targetsに指定したターゲットをサーバ上からのみ削除します。<br />
        /// <br />
        /// Delete the targets specified in targets only from the server.
        /// </summary>
        /// <param name="targets">
        /// 対象ファイル/フォルダのリスト。<br />
        /// <br />
        /// A list of the target file/folder.
        /// </param>
        /// <param name="args">
        /// 引数省略可能。<br />
        /// </param>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.RevisionServiceException">
        /// RevisionService ライブラリで完了できなかった処理で、アプリケーションにより回復する可能性がある場合に発生します。<br />
        /// <br />
        /// Occurs when application may recover by processing that could not be completed in the RevisionService library.
        /// </exception>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.OutOfRangeException">
        /// 引数の値が、<see cref="Implementation.ArgumentValidator"/>のバリデーションルールを満たさない場合に発生します。<br />
        /// Occurs when the value of the argument does not satisfy the validation rules of <see cref="Implementation.ArgumentValidator"/>.
        /// </exception>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.RevisionServiceException">
        /// Revision Service ライブラリを実行しているコンピュータから サーバーへ接続していないため、処理が完了できなかった場合に発生します。
        /// 実行しているコンピュータは、Active Directory に参加し、ドメイン上でログインしている必要があります。<br />
        /// <br />
        /// Revision Service Occurs when processing can not be completed because it is not connected to the server from the computer running the library library.
        /// The computer that is executing it needs to have joined the Active Directory and logged in on the domain.
        /// </exception>
        /// <exception cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.ContentsException">
        /// Revision Service ライブラリで内容に不整合があり処理が完了できなかった場合に発生します。<br />
        /// <br />
        /// Occurs when there is inconsistency in the contents of the Revision Service library and processing could not be completed.
        /// </exception>
        public void DeleteFromRepository(IEnumerable<Urp> targets, DeleteFromRepositoryArgs args = null)
        {
            this.DeleteFromRepository(targets, CheckInMode.Normal, args);
        }

        /// <summary>
        /// 指定したターゲットのリビジョン間の差分情報を取得します。<br />
        /// <br />
        /// ターゲットが存在しない場合
        /// 取得対象リビジョン内または現在のWorkingCopy内のいずれかでターゲットが存在しない状態の場合は不整合と判断し、実行時エラーとする。<br />
        /// target Null permitted if item does not exist in target.<br />
        /// <br />
        /// Gets difference information between target revisions specified.
        /// When there is no target
        /// If the state is any in the revision to be retrieved or in the current WorkingCopy does not exist target state, it is determined to be inconsistent,
        /// it makes it a run-time error.
        /// target Null permitted if item does not exist in target.
        /// </summary>
        /// <param name="target">
        /// ターゲット。<br />
        /// <br />
        /// A target.
        /// </param>
        /// <param name="from">
        /// リビジョン番号 自。<br />
        /// <br />
        /// Own revision number.
        /// </param>
        /// <param name="to">
        /// リビジョン番号 至。null指定可。<br />
        /// 「ChangeSetId.Latest」を指定すると、サーバの最新のリビジョンを取得します。<br />
        /// <br />
        /// Revision number To.
        /// Null binding can be specified for revision.
        /// If you specify the "ChangeSetId.Latest", to get the latest revision of the server.
        /// </param>
        /// <exception cref="RevisionServiceException">
        /// Revision Service ライブラリでエラーが起こり、処理が完了できなかった場合に発生します。<br />
        /// <br />
        /// Occurs when an error occurs on the Revision Service library and processing cannot be completed.
        /// </exception>
        public DifferenceKind GetDifference(Urp target, ChangeSetId from, ChangeSetId to)
        {
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }
            if (from == null)
            {
                throw new ArgumentNullException("from");
            }
            if (to == null)
            {
                throw new ArgumentNullException("to");
            }
            logger.Debug("GetDiffrenece target={0} ChangeSetId={1} ChangeSetId={2}", target.FullPath, from.ToLong(), to.ToLong());

            ThrowExceptonIfOffline();

            // With no diff events the result stays Same. When several events arrive, the last one
            // decides the result.
            DifferenceKind diffrenece = DifferenceKind.Same;
            try
            {
                svnClient.DiffSummary(
                    CreateSvnUriTarget(target, from),
                    CreateSvnUriTarget(target, to),
                    (sender, e) =>
                    {
                        logger.Debug("DiffSummary" + Environment.NewLine + ToString(e));
                        switch (e.DiffKind)
                        {
                            case SvnDiffKind.Added:
                                diffrenece = DifferenceKind.Added;
                                break;
                            case SvnDiffKind.Deleted:
                                diffrenece = DifferenceKind.Deleted;
                                break;
                            case SvnDiffKind.Modified:
                                if (e.PropertiesChanged)
                                {
                                    diffrenece = DifferenceKind.ContentsAndProperties;
                                }
                                else
                                {
                                    diffrenece = DifferenceKind.Contents;
                                }
                                break;
                            // A Normal entry without property changes leaves the result as it was.
                            case SvnDiffKind.Normal:
                                if (e.PropertiesChanged)
                                {
                                    diffrenece = DifferenceKind.Properties;
                                }
                                break;
                        }
                    }
                );
            }
            catch (SvnException exp)
            {
                logger.Debug("GetDifference error", exp);
                ExceptionHandler.ThrowExceptionIfTargetDoesNotExistInRepository(exp);
                ExceptionHandler.HandleSVNException(exp);
            }
            catch (Exception exp)
            {
                logger.Debug("GetDifference error", exp);
                ExceptionHandler.HandleWCFException(exp);
                throw;
            }

            return diffrenece;
        }

        private static SvnUriTarget CreateSvnUriTarget(Urp target, ChangeSetId id)
        {
            // Latest is compared by its number and mapped to HEAD; any other id is used as a fixed
            // revision.
            if (id.ToLong() == ChangeSetId.Latest.ToLong())
            {
                return new SvnUriTarget(target.Uri, SvnRevision.Head);
            }

            return new SvnUriTarget(target.Uri, id.ToLong());
        }

        private static string ToString(SvnDiffSummaryEventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Format(CultureInfo.CurrentCulture, "DiffKind={0}", e.DiffKind));
            sb.AppendLine(string.Format(CultureInfo.CurrentCulture, "FromUri={0}", e.FromUri));
            sb.AppendLine(string.Format(CultureInfo.CurrentCulture, "NodeKind={0}", e.NodeKind));
            sb.AppendLine(string.Format(CultureInfo.CurrentCulture, "Path={0}", e.Path));
            sb.AppendLine(string.Format(CultureInfo.CurrentCulture, "PropertiesChanged={0}", e.PropertiesChanged));
            sb.AppendLine(string.Format(CultureInfo.CurrentCulture, "ToUri={0}", e.ToUri));
            return sb.ToString();
        }

        private delegate void NoSuchRevisonExpHandler(SvnException exp);
    }
}
