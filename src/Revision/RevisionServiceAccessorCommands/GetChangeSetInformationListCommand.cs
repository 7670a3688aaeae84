/*
 * Lists change sets in two ways. For a single target, or the working copy's repository URI when
 * the target is null, it runs an SVN log on that URI and converts every entry, leaving range and
 * limit to SVN. For a target list it logs a parent folder instead and keeps entries whose changed
 * paths touch the targets' common path. It converts those through SvnDeletedDirectoryExplorer,
 * keeps the ones ArePathsIncluded accepts, and applies the limit itself. Both ways check
 * initialization and offline state first and pass failures through ExceptionHandler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SharpSvn;
using Welbetor.IA.daltaRix.ChronusENG.IO;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Channels;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Converter;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Client;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Collection;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.RevisionServiceAccessorCommands
{
    internal class GetChangeSetInformationListCommand
    {
        private readonly ILogger logger;
        private readonly ICheckHelper checkHelper;
        private readonly ISvnClientWrapper svnClient;
        private readonly IPathHolder pathHolder;
        private readonly IUrpCreator urpCreator;
        private readonly SvnDeletedDirectoryExplorer svnDeletedDirectoryExplorer;

        /// <summary>
        /// The check helper is injectable; the deleted-directory explorer always shares this
        /// command's URP creator.
        /// </summary>
        public GetChangeSetInformationListCommand(BasicParameters paramters, IRepositoryOperationServiceChannel repositoryOperationChannel, ICheckHelper checkHelper = null)
        {
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
            this.checkHelper = checkHelper ?? new CheckHelper(paramters);
            this.svnClient = paramters.SvnClient;
            this.pathHolder = paramters.PathHolder;
            this.urpCreator = paramters.UrpCreator;
            this.svnDeletedDirectoryExplorer = new SvnDeletedDirectoryExplorer(paramters.ProjectId, this.urpCreator, repositoryOperationChannel);
        }

        /// <summary>
        /// A null range sets neither range nor limit, so SVN returns the whole history of the
        /// target.
        /// </summary>
        public IList<ChangeSetInformation> GetChangeSetInformationList(Urp target)
        {
            return this.GetChangeSetInformationList(target, null);
        }

        public IList<ChangeSetInformation> GetChangeSetInformationList(Urp target, ListRange listRange)
        {
            this.logger.Debug(
                @"GetChangeSetInformationList" + Environment.NewLine + "    {0} Range={1}",
                target == null ? "empty" : target.FullPath,
                listRange == null ? "not specified" : listRange.ToString());

            this.checkHelper.ThrowExceptionIfNotInitialized();
            this.checkHelper.ThrowExceptonIfOffline();

            Uri targetUri;
            // A null target means the whole working copy, addressed by its repository URI.
            if (target == null)
            {
                targetUri = this.pathHolder.WorkingCopyRepositoryUri;
            }
            else
            {
                targetUri = target.Uri;
            }

            // Range and limit both go to SVN here, so the limit counts raw log entries.
            SvnLogArgs svnLogArgs = CreateSvnLogArgs(listRange);

            // この時点で削除されているディレクトリに関してはRepositoryUriからDeletedDirectoryUriに変換された状態でスタックされている
            IList<ChangeSetInformation> changeSetInformations = new List<ChangeSetInformation>();
            try
            {
                this.svnClient.Log(
                    targetUri,
                    svnLogArgs,
                    new EventHandler<SvnLogEventArgs>((sender, logHandler) =>
                    {
                        // Detach lets the event data outlive the callback, which is needed because
                        // every entry is kept in the list.
                        logHandler.Detach();
                        ChangeSetInformation changeSetInformation = this.svnDeletedDirectoryExplorer.CreateChangeSetInformation(new LogEventArgs(logHandler));
                        changeSetInformations.Add(changeSetInformation);
                    }));
            }
            catch (SvnException ex) when (ex.SvnErrorCode == SvnErrorCode.SVN_ERR_CANCELLED && ex.InnerException != null)
            {
                // This unwraps a cancelled operation carrying an inner exception and throws that
                // inner exception instead.
                throw ex.InnerException;
            }
            catch (SvnException ex)
            {
                // A target missing from the repository is mapped to its specific error first; if
                // neither handler throws, the original exception is rethrown.
                ExceptionHandler.ThrowExceptionIfTargetDoesNotExistInRepositoryForSvnLog(ex);
                ExceptionHandler.HandleSVNException(ex);
                throw;
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleWCFException(ex);
                throw;
            }

            return changeSetInformations;
        }

        /// <summary>
        /// Same as the ranged overload with no range, so every matching change set is returned.
        /// </summary>
        public IList<ChangeSetInformation> GetChangeSetInformationList(IList<Urp> targets, Urp parentFolderNotDeleted = null)
        {
            return this.GetChangeSetInformationList(targets, null, parentFolderNotDeleted);
        }

        public IList<ChangeSetInformation> GetChangeSetInformationList(IList<Urp> targets, ListRange listRange, Urp parentFolderNotDeleted = null)
        {
            // Runs before the debug log that reads each FullPath, so null or foreign targets fail
            // here; existence on disk is not required, so locally missing targets pass.
            this.checkHelper.CheckTargetsArgument(targets, shouldCheckFileExistence: false);
            this.logger.Debug(
                @"GetChangeSetInformationList parentFolderNotDeleted={0}, targets={1}",
                parentFolderNotDeleted?.FullPath,
                targets.Select(x => x.FullPath).ToIndentedString(4));

            this.checkHelper.ThrowExceptionIfNotInitialized();
            this.checkHelper.ThrowExceptonIfOffline();

            // An empty list returns an empty result without any SVN call.
            if (targets.Count() < 1)
            {
                return new List<ChangeSetInformation>();
            }

            // Without an explicit parent, the log runs on the Urp built from an empty path.
            if (parentFolderNotDeleted == null)
            {
                parentFolderNotDeleted = this.urpCreator.CreateUrp(string.Empty);
            }

            try
            {
                // Only the message and MODPACK_ID properties are requested for this path.
                IEnumerable<LogEventArgs> logs = this.GetLogs(parentFolderNotDeleted, targets, listRange, new[] { ChangeSetPropertyHelper.MESSAGE, ChangeSetPropertyHelper.MODPACK_ID });
                var ret = new List<ChangeSetInformation>();

                foreach (var log in logs)
                {
                    var cs = this.svnDeletedDirectoryExplorer.CreateChangeSetInformation(log);

                    // The common-path filter in GetLogs is coarse, so each change set is checked
                    // again against the actual targets.
                    if (cs.ArePathsIncluded(targets))
                    {
                        ret.Add(cs);
                    }

                    // The limit counts kept change sets, and 0 or less means no cap. With Limit 5,
                    // the loop stops right after the fifth match, and later log entries are never
                    // converted.
                    if (listRange != null && listRange.Limit > 0 && ret.Count >= listRange.Limit)
                    {
                        break;
                    }
                }

                return ret;
            }
            catch (RevisionServiceException)
            {
                throw;
            }
            catch (SvnException ex)
            {
                ExceptionHandler.ThrowExceptionIfTargetDoesNotExistInRepositoryForSvnLog(ex);
                ExceptionHandler.HandleSVNException(ex);
                throw;
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleWCFException(ex);
                throw;
            }
        }

        /// <summary>
        /// Used by the single-target path: all properties, plus range and limit when a ListRange is
        /// given.
        /// </summary>
        private static SvnLogArgs CreateSvnLogArgs(ListRange listRange)
        {
            var svnLogArgs = new SvnLogArgs();

            // MODPACK_IDプロパティを拾えないケース(Affice)があるので拾えるものは拾うようにプロパティを詰めてみる
            svnLogArgs.RetrieveAllProperties = true;

            if (listRange != null)
            {
                svnLogArgs.Range = listRange.Range;
                svnLogArgs.Limit = listRange.Limit;
            }

            return svnLogArgs;
        }

        /// <summary>
        /// Used by the target-list path: changed paths are always fetched because GetLogs filters
        /// on them.
        /// </summary>
        private static SvnLogArgs CreateSvnLogArgs(ListRange listRange, IEnumerable<string> retrieveProperties)
        {
            var svnLogArgs = new SvnLogArgs
            {
                // Logで変更されたぶろっくを取得できるように
                RetrieveChangedPaths = true,

                RetrieveAllProperties = retrieveProperties == null,
                RetrieveMergedRevisions = false,
                StrictNodeHistory = false, // 名前変更情報を取得するのに間接ルートを辿る
            };

            // When names are given, only those properties are fetched; with null, all properties
            // are fetched instead.
            if (retrieveProperties != null)
            {
                foreach (string i in retrieveProperties)
                {
                    svnLogArgs.RetrieveProperties.Add(i);
                }
            }

            // The limit counts change sets of the targets, so the caller applies it after filtering.
            if (listRange != null)
            {
                svnLogArgs.Range = listRange.Range;
            }

            return svnLogArgs;
        }

        /// <summary>
        /// Runs one SVN log on the parent folder and keeps the entries that touch the targets'
        /// longest common path, or every entry when there is no such path.
        /// </summary>
        private IEnumerable<LogEventArgs> GetLogs(Urp parentFolderNotDeleted, IEnumerable<Urp> targets, ListRange listRange, IEnumerable<string> retrieveProperties = null)
        {
            var svnLogArgs = CreateSvnLogArgs(listRange, retrieveProperties);
            var extractedLogList = new List<LogEventArgs>();
            // Null when there are no targets or any target is the root, which turns filtering off
            // below.
            var longestCommonPath = GetLongestCommonPath(targets.Select(x => new Rpr(x)));

            this.svnClient.Log(
                parentFolderNotDeleted.Uri,
                svnLogArgs,
                new EventHandler<SvnLogEventArgs>((sender, svnLogEventArgs) =>
                {
                    // Detached so the entries stay valid after the callback, since they are stored
                    // and converted later.
                    svnLogEventArgs.Detach();

                    if (longestCommonPath != null)
                    {
                        // While filtering, an entry without changed path information is dropped.
                        if (svnLogEventArgs.ChangedPaths != null)
                        {
                            if (svnLogEventArgs.ChangedPaths.Any(svnChangeItem =>
                            {
                                Rpr svnItemPath = new Rpr(svnChangeItem.Path);

                                // A deleted directory also matches when it is an ancestor of the
                                // common path, because deleting it removes the targets too. With
                                // common path a/b, deleting directory a matches, but a change to
                                // file a/x does not.
                                if (svnChangeItem.NodeKind == SvnNodeKind.Directory && svnChangeItem.Action == SvnChangeAction.Delete)
                                {
                                    return svnItemPath.IsSubentryOrSameOf(longestCommonPath) || longestCommonPath.IsSubentryOrSameOf(svnItemPath);
                                }

                                // Any other change matches only at or below the common path.
                                return svnItemPath.IsSubentryOrSameOf(longestCommonPath);
                            }))
                            {
                                extractedLogList.Add(new LogEventArgs(svnLogEventArgs));
                            }
                        }
                    }
                    else
                    {
                        extractedLogList.Add(new LogEventArgs(svnLogEventArgs));
                    }
                }));

            this.logger.Info("{0} logs are retrived.", extractedLogList.Count());
            return extractedLogList;
        }

        /// <summary>
        /// Returns null for no targets or when any target is the root, because the root would cover
        /// every change; otherwise it wraps PathExtension's common path of the relative paths.
        /// </summary>
        private static Rpr GetLongestCommonPath(IEnumerable<Rpr> targets)
        {
            if (targets.Count() < 1)
            {
                return null;
            }

            if (targets.Any(x => x.IsRoot))
            {
                return null;
            }

            return new Rpr(PathExtension.GetLongestCommonPath(targets.Select(x => x.RelativePath)));
        }
    }
}
