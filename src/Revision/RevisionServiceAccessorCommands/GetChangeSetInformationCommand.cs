/*
 * Fetches the description of one change set from the repository. After rejecting a null or Invalid
 * id, it runs CheckHelper's initialization, offline and repository range checks. It then asks the
 * SVN client for the log of exactly that revision on the URI of the empty-path Urp. The first log
 * entry is converted through SvnDeletedDirectoryExplorer. SVN and other failures go through
 * ExceptionHandler and are then rethrown.
 */
using System;
using SharpSvn;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Channels;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Converter;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Client;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Collection;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.RevisionServiceAccessorCommands
{
    internal class GetChangeSetInformationCommand
    {
        private readonly ILogger logger;
        private readonly ICheckHelper checkHelper;
        private readonly ISvnClientWrapper svnClient;
        private readonly IUrpCreator urpCreator;
        private readonly SvnDeletedDirectoryExplorer svnDeletedDirectoryExplorer;

        /// <summary>
        /// The check helper is injectable; when omitted, a CheckHelper is built from the same
        /// parameters, so both read the same snapshot.
        /// </summary>
        public GetChangeSetInformationCommand(BasicParameters paramters, IRepositoryOperationServiceChannel repositoryOperationChannel, ICheckHelper checkHelper = null)
        {
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
            this.checkHelper = checkHelper ?? new CheckHelper(paramters);
            this.svnClient = paramters.SvnClient;
            this.urpCreator = paramters.UrpCreator;
            this.svnDeletedDirectoryExplorer = new SvnDeletedDirectoryExplorer(paramters.ProjectId, paramters.UrpCreator, repositoryOperationChannel);
        }

        public ChangeSetInformation GetChangeSetInformation(ChangeSetId changeSetId)
        {
            if (changeSetId == null)
            {
                throw new ArgumentNullException("changeSetId");
            }

            // Invalid is refused here, while Latest is accepted: CheckChangeSetId skips it and the
            // log request maps it to HEAD.
            if (changeSetId.Equals(ChangeSetId.Invalid))
            {
                throw new ArgumentException("changeSetId");
            }

            this.logger.Debug(
                @"GetChangeSetInformation ChangeSetId={0}",
                changeSetId.ToLong().ToString());

            // Initialization and offline state are checked before CheckChangeSetId, which queries
            // the repository.
            this.checkHelper.ThrowExceptionIfNotInitialized();
            this.checkHelper.ThrowExceptonIfOffline();
            this.checkHelper.CheckChangeSetId(changeSetId);

            ChangeSetInformation changeSetInformation = null;

            // この時点で削除されているディレクトリに関してはRepositoryUriからDeletedDirectoryUriに変換された状態でスタックされている
            try
            {
                int log_count = 0;
                this.svnClient.Log(
                    this.urpCreator.CreateUrp(string.Empty).Uri,
                    this.CreateSvnLogArgs(changeSetId),
                    new EventHandler<SvnLogEventArgs>((sender, svnLogEventArgs) =>
                    {
                        // Only the first entry is converted; later ones are counted for the debug
                        // log but ignored.
                        if (changeSetInformation == null)
                        {
                            changeSetInformation = this.svnDeletedDirectoryExplorer.CreateChangeSetInformation(new LogEventArgs(svnLogEventArgs));
                        }
                        log_count++;
                    }));
                this.logger.Debug(@"GetChangeSetInformation retrieves {0} logs", log_count);
            }
            catch (SvnException ex) when (ex.SvnErrorCode == SvnErrorCode.SVN_ERR_CANCELLED && ex.InnerException != null)
            {
                throw ex.InnerException;
            }
            catch (SvnException ex)
            {
                // A missing revision is mapped to its specific error first; if neither handler
                // throws, the original exception is rethrown.
                ExceptionHandler.ThrowExceptionIfNoSuchRevision(ex);
                ExceptionHandler.HandleSVNException(ex);
                throw;
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleWCFException(ex);
                throw;
            }

            // Stays null if the log produced no entry.
            return changeSetInformation;
        }

        private SvnLogArgs CreateSvnLogArgs(ChangeSetId changeSetId)
        {
            var svnLogArgs = new SvnLogArgs
            {
                // MODPACK_IDプロパティを拾えないケース(Affice)があるので拾えるものは拾うようにプロパティを詰めてみる
                RetrieveAllProperties = true,
            };
            // Start, End and the peg revision all use the same revision, and Limit is 1; for
            // example, id 42 asks for the log from 42 to 42 seen at 42.
            SvnRevision changeSetIdRevision = changeSetId.Equals(ChangeSetId.Latest) ? new SvnRevision(SvnRevisionType.Head) : new SvnRevision(changeSetId.ToLong());

            svnLogArgs.Start = changeSetIdRevision;
            svnLogArgs.End = changeSetIdRevision;
            svnLogArgs.OperationalRevision = changeSetIdRevision;
            svnLogArgs.Limit = 1;

            return svnLogArgs;
        }
    }
}
