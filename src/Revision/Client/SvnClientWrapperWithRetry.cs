/*
 * Wraps SharpSvn so that each public operation creates its own SvnClient with forced credentials,
 * runs one Subversion call and disposes the client before returning. Working-copy operations pass
 * their SharpSvn call as a delegate to one of two retry helpers. One retries on selected
 * SvnException codes, first running a cleanup under the caller's write lock when the error calls
 * for it; the other retries while the call returns false. Both sleep a configured interval, poll
 * the progress handler for cancellation and turn exhaustion into project exceptions. Operations
 * that take only repository URIs call SharpSvn once, after passing the broker and the repository
 * id cached by ReflectRepositoryId as thread data. Commit adds recovery for SVN_ERR_BASE: it
 * cleans up, finds its revision in the repository log, updates the committed nodes to that
 * revision and reverts the added and deleted ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SharpSvn;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Channels;
using Welbetor.IA.daltaRix.ChronusENG.Services;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Collection;
using Welbetor.IA.daltaRix.ChronusENG.IO;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Client
{
    /// <summary>
    /// Wrapper of SharpSvn.
    /// If write lock fails, client cleans up and retries.
    /// </summary>
    internal class SvnClientWrapperWithRetry : ISvnClientWrapper, IDisposable
    {
        /// <summary>
        /// Logger
        /// </summary>
        private readonly ILogger logger_;

        /// <summary>
        /// User account
        /// </summary>
        private readonly AccountInfo userAccount_;

        /// <summary>
        /// broker.
        /// </summary>
        private readonly IRevisionCommunicationServiceBroker broker_;

        /// <summary>
        /// Configuration of SVN Client wrapper
        /// </summary>
        private readonly SvnClientWrapperConfiguration svnClientConfiguration_;

        /// <summary>
        /// Repository id cached by ReflectRepositoryId and handed to ThreadDataAccessor by
        /// SetThreadData and SetThreadDataForCommit. It is null until a ReflectRepositoryId lookup
        /// succeeds, and that method resets it to null before each lookup, so calls made earlier
        /// pass a null id.
        /// </summary>
        private RepositoryId repositoryId_;

        #region - IDisposable members -

        /// <summary>
        /// true: after calling Dispose()
        /// </summary>
        private bool alreadyDisposed;
        #endregion

        /// <summary>
        /// Initializes a new instance of the SvnClientWrapperWithRetry class.
        /// </summary>
        /// <param name="userAccount">User account</param>
        /// <param name="broker">broker</param>
        /// <param name="svnClientConfiguration">Configuration</param>
        public SvnClientWrapperWithRetry(AccountInfo userAccount, IRevisionCommunicationServiceBroker broker, SvnClientWrapperConfiguration svnClientConfiguration)
        {
            // Account and configuration are required because CreateClient reads the account for
            // credentials, and the retry helpers read intervals and timeouts from the
            // configuration on every call.
            if (userAccount == null) { throw new ArgumentNullException("userAccount"); }
            if (svnClientConfiguration == null) { throw new ArgumentNullException("svnClientConfiguration"); }

            logger_ = LoggerManager.Instance.GetLoggerByObject(this);
            userAccount_ = userAccount;
            broker_ = broker;
            svnClientConfiguration_ = svnClientConfiguration;
        }

        #region - IDisposable implementations -

        /// <summary>
        /// <see cref="System.IDisposable.Dispose"/>
        /// </summary>
        /// <remarks>
        /// <para>This must be called when disposing the resource.</para>
        /// </remarks>
        public void Dispose()
        {
            // Only sets alreadyDisposed, because no SharpSvn object outlives a single call; each
            // operation disposes its own client.
            this.Dispose(true);

            // change state from Finalization queued to Finalizer start.
            GC.SuppressFinalize(this);
        }
       #endregion

        #region - ISvnClientWrapper implementations. -

        /// <summary>
        /// <see cref="ISvnClientWrapper.Add"/>
        /// </summary>
        public bool Add(string path, SvnAddArgs args, SvnClientWrapperArgs wrapperArgs)
        {
            // Like the other working-copy operations, Add logs its own name and rejects unrooted
            // paths before any client exists. It then runs the SharpSvn call through the
            // exception-driven retry, so lock and busy errors lead to waiting rather than
            // immediate failure.
            this.LogFunction();
            this.CheckPath(path, "path");
            
            // A new client per call keeps SvnClient state and event subscriptions from carrying
            // over between operations; the using block disposes it even when the retry helper
            // throws.
            using (var client = this.CreateClient())
            {
                return this.InvokeSvnOperationWithRetryByException(client, wrapperArgs, () => client.Add(path, args));
            }
        }

        /// <summary>
        /// <see cref="ISvnClientWrapper.Delete"/>
        /// </summary>
        public bool Delete(string path, SvnDeleteArgs args, SvnClientWrapperArgs wrapperArgs)
        {
            this.LogFunction();
            this.CheckPath(path, "path");

            using (var client = this.CreateClient())
            {
                return this.InvokeSvnOperationWithRetryByException(client, wrapperArgs, () => client.Delete(path, args));
            }
        }

        /// <summary>
        /// <see cref="ISvnClientWrapper.SetProperty(string, string, string, SvnSetPropertyArgs, SvnClientWrapperArgs)"/>
        /// </summary>
        public bool SetProperty(string target, string propertyName, string value, SvnSetPropertyArgs args, SvnClientWrapperArgs wrapperArgs) 
        {
            this.LogFunction();
            this.CheckPath(target, "target");

            using (var client = this.CreateClient())
            {
                return this.InvokeSvnOperationWithRetryByException(client, wrapperArgs, () => client.SetProperty(target, propertyName, value, args));
            }
        }

        /// <summary>
        /// <see cref="ISvnClientWrapper.GetProperty(string, string, out string, SvnClientWrapperArgs)"/>
        /// </summary>
        public bool GetProperty(string target, string propertyName, out string value, SvnClientWrapperArgs wrapperArgs)
        {
            this.LogFunction();
            this.CheckPath(target, "target");

            using (var client = this.CreateClient())
            {
                // The out parameter is assigned up front so it is defined when the retry reports
                // false. A lambda cannot capture an out parameter, so the value is collected in
                // _value and copied only on success.
                value = string.Empty;
                string _value = string.Empty;
                if (this.InvokeSvnOperationWithRetryByException(client, wrapperArgs, () => client.GetProperty(target, propertyName, out _value)))
                {
                    value = _value;
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// <see cref="ISvnClientWrapper.GetProperty(Uri, string, SvnGetPropertyArgs, out SvnTargetPropertyCollection)"/>
        /// </summary>
        public bool GetProperty(Uri target, string propertyName, SvnGetPropertyArgs args, out SvnTargetPropertyCollection svnTargetPropertyCollection)
        {
            this.LogFunction();
            // URI-based reads skip CheckPath and the retry helpers; they only publish thread data
            // before calling SharpSvn once, so lock errors surface directly.
            this.SetThreadData();

            using (var client = this.CreateClient())
            {
                return client.GetProperty(target, propertyName, args, out svnTargetPropertyCollection);
            }
        }

        /// <summary>
        /// <see cref="ISvnClientWrapper.DeleteProperty(string, string, SvnSetPropertyArgs, SvnClientWrapperArgs)"/>
        /// </summary>
        public bool DeleteProperty(string target, string propertyName, SvnSetPropertyArgs args, SvnClientWrapperArgs wrapperArgs)
        {
            this.LogFunction();
            this.CheckPath(target, "target");

            using (var client = this.CreateClient())
            {
                return this.InvokeSvnOperationWithRetryByException(client, wrapperArgs, () => client.DeleteProperty(target, propertyName, args));
            }
        }

        /// <summary>
        /// <see cref="ISvnClientWrapper.PropertyList(string, EventHandler{SvnPropertyListEventArgs}, SvnClientWrapperArgs)"/>
        /// </summary>
        public bool PropertyList(string target, EventHandler<SvnPropertyListEventArgs> listHandler, SvnClientWrapperArgs wrapperArgs)
        {
            this.LogFunction();
            this.CheckPath(target, "target");

            using (var client = this.CreateClient())
            {
                return this.InvokeSvnOperationWithRetryByException(client, wrapperArgs, () => client.PropertyList(target, listHandler));
            }
        }

        /// <summary>
        /// <see cref="ISvnClientWrapper.GetProperty(Uri, SvnRevision, string, SvnGetPropertyArgs, out SvnTargetPropertyCollection)"/>
        /// </summary>
        public bool GetProperty(Uri target, SvnRevision pegRevision, string propertyName, SvnGetPropertyArgs args, out SvnTargetPropertyCollection properties)
        {
            this.LogFunction();
            this.SetThreadData();

            using (var client = this.CreateClient())
            {
                // Wrapping the URI in SvnUriTarget pins it to pegRevision, so the property is read
                // from the node as it existed at that revision.
                return client.GetProperty(new SvnUriTarget(target, pegRevision), propertyName, args, out properties);
            }
        }

        /// <summary>
        /// <see cref="ISvnClientWrapper.PropertyList(Uri, SvnRevision, SvnPropertyListArgs, EventHandler{SvnPropertyListEventArgs})"/>
        /// </summary>
        public bool PropertyList(Uri target, SvnRevision pegRevision, SvnPropertyListArgs args, EventHandler<SvnPropertyListEventArgs> listHandler)
        {
            this.LogFunction();
            this.SetThreadData();

            using (var client = this.CreateClient())
            {
                return client.PropertyList(new SvnUriTarget(target, pegRevision), args, listHandler);
            }
        }
        
        /// <summary>
        /// <see cref="ISvnClientWrapper.SetRevisionProperty"/>
        /// </summary>
        public bool SetRevisionProperty(Uri target, SvnRevision revision, string propertyName, string value)
        {
            this.LogFunction();
            this.SetThreadData();
            using (var client = this.CreateClient())
            {
                return client.SetRevisionProperty(target, revision, propertyName, value);
            }
        }
        
        /// <summary>
        /// <see cref="ISvnClientWrapper.GetRevisionProperty"/>
        /// </summary>
        public bool GetRevisionProperty(Uri target, SvnRevision revision, string propertyName, out string value)
        {
            this.LogFunction();
            this.SetThreadData();
            using (var client = this.CreateClient())
            {
                return client.GetRevisionProperty(target, revision, propertyName, out value);
            }
        }

        /// <summary>
        /// <see cref="ISvnClientWrapper.DeleteRevisionProperty"/>
        /// </summary>
        public bool DeleteRevisionProperty(Uri target, SvnRevision revision, string propertyName)
        {
            this.LogFunction();
            this.SetThreadData();
            using (var client = this.CreateClient())
            {
                return client.DeleteRevisionProperty(target, revision, propertyName);
            }
        }

        /// <summary>
        /// <see cref="ISvnClientWrapper.Log"/>
        /// </summary>
        public bool Log(Uri target, SvnLogArgs args, EventHandler<SvnLogEventArgs> logHandler)
        {
            this.LogFunction();
            this.SetThreadData();

            using (var client = this.CreateClient())
            {
                return client.Log(target, args, logHandler);
            }
        }

        /// <summary>
        /// <see cref="ISvnClientWrapper.Info"/>
        /// </summary>
        public bool Info(SvnUriTarget target, SvnInfoArgs args, EventHandler<SvnInfoEventArgs> infoHandler)
        {
            this.LogFunction();
            this.SetThreadData();
            using (var client = this.CreateClient())
            {
                return client.Info(target, args, infoHandler);
            }
        }

        /// <summary>
        /// <see cref="ISvnClientWrapper.Status"/>
        /// </summary>
        public bool Status(string path, SvnStatusArgs args, EventHandler<SvnStatusEventArgs> statusHandler, SvnClientWrapperArgs wrapperArgs)
        {
            this.LogFunction();
            this.CheckPath(path, "path");

            using (var client = this.CreateClient())
            {
                return this.InvokeSvnOperationWithRetryByException(client, wrapperArgs, () => client.Status(path, args, statusHandler));
            }
        }

        /// <summary>
        /// <see cref="ISvnClientWrapper.CheckOut"/>
        /// </summary>
        public bool CheckOut(SvnUriTarget url, string path, SvnCheckOutArgs args)
        {
            this.LogFunction();
            this.CheckPath(path, "path");
            // CheckOut validates the local destination and sets thread data, but calls SharpSvn
            // only once without either retry helper.
            this.SetThreadData();

            using (var client = this.CreateClient())
            {
                return client.CheckOut(url, path, args);
            }
        }

        /// <summary>
        /// <see cref="ISvnClientWrapper.Commit"/>
        /// </summary>
        public bool Commit(ICollection<string> paths, SvnCommitArgs args, out SvnClientWrapperCommitResult result, SvnClientWrapperArgs wrapperArgs)
        {
            this.LogFunction();
            this.CheckPath(paths, "paths");
            // Commit uses the thread-data variant that passes CanCancelCommit.Yes; the other
            // working-copy operations use plain SetThreadData or none.
            this.SetThreadDataForCommit();
            result = null;

            using (var client = this.CreateClient())
            {
                // Save commiting items.
                List<RepositoryPathWithRevision> commttingItems = null;
                // The Committing event supplies the items about to be sent. They are copied into
                // commttingItems so the SVN_ERR_BASE recovery can search the log and revert
                // exactly this set. Each firing replaces the list, so a retried commit records its
                // own items.
                args.Committing += (sender, committingArgs) =>
                    {
                        commttingItems = new List<RepositoryPathWithRevision>(committingArgs.Items.Count);
                        foreach (var committingItem in committingArgs.Items)
                        {
                            // Each item keeps URI, local full path, base revision and commit type
                            // together with the repository root; wrapperArgs is dereferenced here,
                            // so it must be non-null whenever the event fires.
                            commttingItems.Add(new RepositoryPathWithRevision(committingItem.Uri, committingItem.FullPath, committingItem.Revision, committingItem.CommitType, wrapperArgs.RepositoryRootUri));
                        }
                    };

                SvnClientWrapperCommitResult _result = null;
                // The whole commit, including the recovery, is the retried operation, so a
                // retriable SvnException from either the commit or the recovery leads to another
                // complete attempt.
                if (this.InvokeSvnOperationWithRetryByException(client, wrapperArgs, () =>
                    {
                        try
                        {
                            SvnCommitResult svnCommitResult;
                            var isSucceeded = client.Commit(paths, args, out svnCommitResult);

                            // A null SharpSvn result leaves _result null, so a successful commit
                            // can still hand back a null result.
                            _result = (svnCommitResult == null) ? null : new SvnClientWrapperCommitResult(svnCommitResult);

                            return isSucceeded;
                        }
                        catch (SvnException svnExp)
                        {
                            // If SVN_ERR_BASE is received, then recover the corrupted base by manual cleanup.
                            logger_.Warn("Commit", svnExp);
                            // SVN_ERR_BASE is handled as a commit that may have reached the
                            // repository while the working copy database fell behind. Recovery
                            // looks for the matching revision and resynchronizes instead of
                            // failing.
                            if (svnExp.SvnErrorCode == SvnErrorCode.SVN_ERR_BASE)
                            {
                                _result = this.RecoverFromSvnErrBaseOnCommit(client , wrapperArgs.RepositoryRootUri, commttingItems, wrapperArgs);
                                // A null result means no log entry matched this working copy and
                                // item set, so the working copy cannot be reconciled and the
                                // failure is reported as a working-copy database update error.
                                if (_result == null)
                                {
                                    throw new RevisionServiceException(ErrorCodeDetailServerServiceRevisionService.FailedToUpdateWorkingCopyDB, "failed to update .svn/wc.db.");
                                }

                                // Recovery that finds the revision counts as success, and its
                                // result carries that revision and time taken from the log.
                                return true;
                            }
                            
                            // Any other SvnException goes back to the retry helper, which chooses
                            // between retrying and rethrowing by its error code.
                            throw;
                        }
                    }))
                {
                    // result is set only on success; on a false return it stays null as assigned
                    // above.
                    result = _result;

                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// <see cref="ISvnClientWrapper.Update"/>
        /// </summary>
        public bool Update(ICollection<string> paths, SvnUpdateArgs args, SvnClientWrapperArgs wrapperArgs)
        {
            this.LogFunction();
            this.CheckPath(paths, "paths");
            // Update sets thread data before entering the retry loop, which Add, Delete, Resolve
            // and Revert do not.
            this.SetThreadData();

            using (var client = this.CreateClient())
            {
                return this.InvokeSvnOperationWithRetryByException(client, wrapperArgs, () => client.Update(paths, args));
            }
        }

        /// <summary>
        /// <see cref="ISvnClientWrapper.Resolve"/>
        /// </summary>
        public bool Resolve(string path, SvnAccept choice, SvnResolveArgs args, SvnClientWrapperArgs wrapperArgs)
        {
            this.LogFunction();
            this.CheckPath(path, "path");

            using (var client = this.CreateClient())
            {
                return this.InvokeSvnOperationWithRetryByException(client, wrapperArgs, () => client.Resolve(path, choice, args));
            }
        }

        /// <summary>
        /// <see cref="ISvnClientWrapper.Revert"/>
        /// </summary>
        public bool Revert(ICollection<string> paths, SvnRevertArgs args, SvnClientWrapperArgs wrapperArgs)
        {
            this.LogFunction();
            this.CheckPath(paths, "paths");

            using (var client = this.CreateClient())
            {
                return this.InvokeSvnOperationWithRetryByException(client, wrapperArgs, () => client.Revert(paths, args));
            }
        }

        /// <summary>
        /// <see cref="ISvnClientWrapper.RemoteDelete"/>
        /// </summary>
        public bool RemoteDelete(ICollection<Uri> uris, SvnDeleteArgs args)
        {
            this.LogFunction();
            this.SetThreadDataForCommit();
            using (var client = this.CreateClient())
            {
                // RemoteDelete changes the repository without a working copy, so it uses the
                // commit thread data and no retry helper.
                return client.RemoteDelete(uris, args);
            }
        }

        /// <summary>
        /// <see cref="ISvnClientWrapper.List"/>
        /// </summary>
        public bool List(SvnUriTarget svnUriTarget, SvnListArgs svnListArgs, EventHandler<SvnListEventArgs> listHandler)
        {
            this.LogFunction();
            this.SetThreadData();
            using (var client = this.CreateClient())
            {
                return client.List(svnUriTarget, svnListArgs, listHandler);
            }
        }

        /// <summary>
        /// <see cref="ISvnClientWrapper.DiffSummary"/>
        /// </summary>
        public bool DiffSummary(SvnUriTarget from, SvnUriTarget to, EventHandler<SvnDiffSummaryEventArgs> summaryHandler)
        {
            this.LogFunction();
            this.SetThreadData();
            using (var client = this.CreateClient())
            {
                return client.DiffSummary(from, to, summaryHandler);
            }
        }

        /// <summary>
        /// <see cref="ISvnClientWrapper.Relocate"/>
        /// </summary>
        public bool Relocate(string path, Uri from, Uri to, SvnClientWrapperArgs wrapperArgs)
        {
            this.LogFunction();
            this.CheckPath(path, "path");
            this.SetThreadData();

            using (var client = this.CreateClient())
            {
                return this.InvokeSvnOperationWithRetryByException(client, wrapperArgs, () => client.Relocate(path, from, to));
            }
        }

        /// <summary>
        /// <see cref="ISvnClientWrapper.GetRepositoryRoot"/>
        /// </summary>
        public Uri GetRepositoryRoot(string target, SvnClientWrapperArgs wrapperArgs)
        {
            this.LogFunction();
            this.CheckPath(target, "target");

            using (var client = this.CreateClient())
            {
                Uri url = null;

                // Uses the return-value retry: a null root counts as failure and is retried, and
                // if every attempt gives null the helper throws, so a returned url is never null.
                this.InvokeSvnOperationWithRetryByReturnValue(client, wrapperArgs, () =>
                    {
                        url = client.GetRepositoryRoot(target);
                        return url != null;
                    });
                
                return url;
            }
        }

        /// <summary>
        /// <see cref="ISvnClientWrapper.ReflectRepositoryId"/>
        /// </summary>
        public bool ReflectRepositoryId(string path, out Guid id, SvnClientWrapperArgs wrapperArgs)
        {
            this.LogFunction();
            this.CheckPath(path, "path");

            // The cached id is cleared before the lookup so a failed lookup cannot leave an
            // earlier working copy's id in place for SetThreadData.
            this.repositoryId_ = null;
            id = Guid.Empty;

            using (var client = this.CreateClient())
            {
                var _id = Guid.Empty;
                this.InvokeSvnOperationWithRetryByReturnValue(client, wrapperArgs, () =>
                {
                    // A false TryGetRepositoryId is retried after cleanup; a success caches the id
                    // for later thread data.
                    if (client.TryGetRepositoryId(path, out _id))
                    {
                        this.repositoryId_ = new RepositoryId(_id);
                        return true;
                    }
                    return false;
                });
                
                id = _id;
                
                // Always true when reached, because the retry helper throws
                // ProjectCacheMismatchException if no attempt finds the id; by this point id holds
                // the value that was found.
                return true;
            }
        }

        /// <summary>
        /// <see cref="ISvnClientWrapper.GetWorkingCopyVersion"/>
        /// </summary>
        public bool GetWorkingCopyVersion(string targetPath, SvnGetWorkingCopyVersionArgs args, out SvnWorkingCopyVersion version, SvnClientWrapperArgs wrapperArgs)
        {
            this.LogFunction();
            this.CheckPath(targetPath, "targetPath");

            version = null;
            SvnWorkingCopyVersion _version = null;

            using (var client = this.CreateClient())
            using (var wcClient = new SvnWorkingCopyClient())
            {
                // The version comes from a separate SvnWorkingCopyClient. The SvnClient is still
                // created because the retry helper uses it for cleanup on lock errors.
                if (this.InvokeSvnOperationWithRetryByException(client, wrapperArgs, () => wcClient.GetVersion(targetPath, args, out _version)))
                {
                    version = _version;
                    return true;
                }

                return false;
            }
        }

        #endregion

        /// <summary>
        /// Set Thread data. This method must  be done before call SharpSVN method.
        /// </summary>
        private void SetThreadData()
        {
            // Passes the broker and the cached repository id to ThreadDataAccessor; run it on the
            // thread that then calls SharpSvn, before that call.
            ThreadDataAccessor.SetThreadData(this.broker_, this.repositoryId_);
        }

        /// <summary>
        /// Set Thread data. This method must  be done before call SharpSVN method.
        /// </summary>
        private void SetThreadDataForCommit()
        {
            // Same as SetThreadData with CanCancelCommit.Yes added; used by Commit and
            // RemoteDelete.
            ThreadDataAccessor.SetThreadData(this.broker_, this.repositoryId_, CanCancelCommit.Yes);
        }

        /// <summary>
        /// Dispose implementation of derived class.
        /// </summary>
        /// <param name="isDisposing"><c>true</c>: body of Dispose(), <c>false</c>: Finalizer</param>
        private void Dispose(bool isDisposing)
        {
            // Repeated calls do nothing; isDisposing makes no difference because there is nothing
            // to release either way.
            if (this.alreadyDisposed) { return; }

            // Nothing resources.

            this.alreadyDisposed = true;
        }
        
        /// <summary>
        /// Create client.
        /// </summary>
        /// <returns>CLient</returns>
        private SvnClient CreateClient()
        {
            // Every public operation reaches this before SharpSvn runs, so a disposed wrapper
            // fails with ObjectDisposedException instead of issuing commands.
            this.ThrowExceptionIfDisposed();

            var client = new SvnClient();
            
            // Credentials are forced from the account's ToString value, so every new client
            // authenticates as this wrapper's user.
            client.Authentication.ForceCredentials(this.userAccount_.ToString(), string.Empty);
            return client;
        }

        /// <summary>
        /// Throws exception if this class is already disposed.
        /// </summary>
        private void ThrowExceptionIfDisposed()
        {
            if (this.alreadyDisposed)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }
        }
        
        /// <summary>
        /// Handles the exception.
        /// </summary>
        /// <param name="exp">Exception</param>
        /// <param name="wrapperArgs">Option</param>
        /// <returns></returns>
        private ActionAfterException HandleException(SvnException exp, SvnClientWrapperArgs wrapperArgs)
        {
            // Missing working-copy paths are logged at Debug and every other code at Info, before
            // the error is classified.
            if (exp.SvnErrorCode == SvnErrorCode.SVN_ERR_WC_PATH_NOT_FOUND)
            {
                logger_.Debug("HandleException", exp);
            }
            else
            {
                logger_.Info("HandleException", exp);
            }

            // Only the three codes in CanContinue are retried, and only when wrapperArgs exists,
            // because the retry path needs its lock, working copy path and progress handler.
            // SQLITE_BUSY skips cleanup, while WC_LOCKED and CLEANUP_REQUIRED ask for cleanup
            // first. Example: SVN_ERR_WC_LOCKED with args gives Continue; the same code with null
            // args gives Rethrow.
            if (this.CanContinue(exp.SvnErrorCode) && wrapperArgs != null)
            {
                return
                    (exp.SvnErrorCode == SvnErrorCode.SVN_ERR_SQLITE_BUSY)
                    ? ActionAfterException.ContinueWithoutCleanup
                    : ActionAfterException.Continue;
            }
            
            return ActionAfterException.Rethrow;
        }

        /// <summary>
        /// Can Continue.
        /// </summary>
        /// <param name="svnErrorCode">SvnErrorCode</param>
        /// <returns>True if Continuable</returns>
        private bool CanContinue(SvnErrorCode svnErrorCode)
        {
            // These three codes are the only ones HandleException can turn into a retry.
            return
                svnErrorCode == SvnErrorCode.SVN_ERR_WC_LOCKED || 
                svnErrorCode == SvnErrorCode.SVN_ERR_SQLITE_BUSY || 
                svnErrorCode == SvnErrorCode.SVN_ERR_WC_CLEANUP_REQUIRED;
        }

        /// <summary>
        /// Throws exception.
        /// </summary>
        /// <param name="exp">Exception</param>
        private void ThrowException(SvnException exp)
        {
            // Called only after the last retry failed with a retriable code, so the final branch
            // is reached only by SVN_ERR_WC_LOCKED and is reported as a working-copy access
            // timeout.
            if (exp.SvnErrorCode == SvnErrorCode.SVN_ERR_SQLITE_BUSY)
            {
                throw new ProjectCacheMismatchException(ErrorCodeDetailServerAccessLib.SvnSqliteError, exp.Message, exp);
            }
            else if (exp.SvnErrorCode == SvnErrorCode.SVN_ERR_WC_CLEANUP_REQUIRED)
            {
                throw new ProjectCacheMismatchException(ErrorCodeDetailServerAccessLib.ProjectCacheCollapsed, "Project cache is collapsed", exp);
            }
            else
            {
                throw new TimeoutException(ErrorCodeDetailServerServiceRevisionService.WorkingCopyAccessTimeout, exp.Message, exp);
            }
        }

        /// <summary>
        /// Determine is it canceled.
        /// </summary>
        /// <param name="wrapperArgs">argument</param>
        /// <returns><c>true</c>: if it is canceled.</returns>
        private bool IsCanceled(SvnClientWrapperArgs wrapperArgs)
        {
            // Cancellation is polled by calling the progress handler with a fresh
            // ProgressEventArgs and reading back IsCanceled. With no handler, the retry can never
            // be canceled. wrapperArgs must be non-null here.
            if (wrapperArgs.ProgressHandler == null)
            {
                return false;
            }

            var progressEventArgs = new ProgressEventArgs(-1, -1, true);
            wrapperArgs.ProgressHandler(this, progressEventArgs);
            return progressEventArgs.IsCanceled;
        }

        /// <summary>
        /// Gets the maximum retry count.
        /// </summary>
        /// <returns>Maximum retry count</returns>
        private int GetRetryMaxCount()
        {
            // This value is configurable.
            return this.svnClientConfiguration_.RetryTimeoutMsec / this.svnClientConfiguration_.RetryIntervalMsec;
        }

        /// <summary>
        /// Cleanup WC when failed by lock.
        /// </summary>
        /// <param name="client">client</param>
        /// <param name="wrapperArgs">OPeration</param>
        /// <param name="retriableOperation">operation</param>
        /// <returns>TRUE: operation succeeded.</returns>
        private bool InvokeSvnOperationWithRetryByException(SharpSvn.SvnClient client, SvnClientWrapperArgs wrapperArgs, SvnRetriableOperation retriableOperation)
        {
            // The first attempt runs outside the loop so its failure is classified once and
            // triggers at most one cleanup before the timed retries.
            var actionAfterException = ActionAfterException.Rethrow;

            // Run Retriable Operation
            try
            {
                // Success or a false return from the first attempt ends the method at once; only
                // exceptions lead to retries.
                return retriableOperation();
            }
            catch (SvnException svnExp)
            {
                actionAfterException = this.HandleException(svnExp, wrapperArgs);
                // Non-retriable codes, and any code when wrapperArgs is null, propagate unchanged;
                // exceptions other than SvnException are never caught.
                if (actionAfterException == ActionAfterException.Rethrow) { throw; }
            }

            logger_.Warn("failed by WC LOCK.");

            if (actionAfterException == ActionAfterException.Continue)
            {
                // Cleanup runs once, before the retries, and only for lock and cleanup-required
                // errors; a busy SQLite database is just waited out.
                this.CleanupIfWriteLockIsAvailable(client, wrapperArgs);
            }

            // The count is RetryTimeoutMsec divided by RetryIntervalMsec with integer division.
            // For example, 10000 / 3000 = 3 retries after the first attempt, with 3000 ms sleeps
            // after the first two failures; the third failure goes to ThrowException without
            // sleeping.
            var maxRetryCount = this.GetRetryMaxCount();
            for (int retryCount = 0; retryCount < maxRetryCount; retryCount++)
            {
                // Cancellation is checked before every retry, including the first, so a canceled
                // caller does not wait out the full timeout.
                if (this.IsCanceled(wrapperArgs))
                {
                    throw new OperationCanceledException();
                }

                try
                {
                    return retriableOperation();
                }
                catch (SvnException svnExp)
                {
                    // Each retry classifies its own exception, so a change to a non-retriable code
                    // stops retrying at once. No cleanup runs between retries.
                    if (this.HandleException(svnExp, wrapperArgs) == ActionAfterException.Rethrow) { throw; }

                    // On the last attempt the error is converted by ThrowException instead of
                    // being rethrown raw, and no sleep follows.
                    if (retryCount == maxRetryCount - 1)
                    {
                        this.ThrowException(svnExp);
                    }

                    Thread.Sleep(this.svnClientConfiguration_.RetryIntervalMsec);

                    logger_.Info("failed by WC LOCK.");
                }
            }
            // Reached only when the computed retry count is zero or less, because with one or more
            // retries the last iteration either returns or throws.
            return false;
        }

        /// <summary>
        /// Cleanup WC when failed by lock.
        /// </summary>
        /// <param name="client">client</param>
        /// <param name="wrapperArgs">OPeration</param>
        /// <param name="retriableOperation">operation</param>
        private void InvokeSvnOperationWithRetryByReturnValue(SvnClient client, SvnClientWrapperArgs wrapperArgs, SvnRetriableOperation retriableOperation)
        {
            // Run Retriable Operation
            if (retriableOperation())
            {
                return;
            }

            // Retry when failed.
            logger_.Warn("failed by WC LOCK.");

            // Unlike the exception-driven helper, cleanup is tried after every first failure, and
            // wrapperArgs is dereferenced there, so it must not be null. SharpSvn exceptions are
            // not caught here and propagate from any attempt.
            this.CleanupIfWriteLockIsAvailable(client, wrapperArgs);

            var maxRetryCount = this.GetRetryMaxCount();
            for (int retryCount = 0; retryCount < maxRetryCount; retryCount++)
            {
                if (this.IsCanceled(wrapperArgs))
                {
                    logger_.Info("Client can cancel commit.");
                    throw new OperationCanceledException();
                }

                // A false result is retried until the count runs out. With 10000 / 3000 = 3
                // retries, there are at most four calls and three sleeps before the exception.
                if (retriableOperation())
                {
                    return;
                }

                Thread.Sleep(this.svnClientConfiguration_.RetryIntervalMsec);

                logger_.Info("failed by WC LOCK.");
            }

            logger_.Info("Project cache is collapsed");
            // Exhaustion, including a retry count of zero, always ends in
            // ProjectCacheMismatchException, so a normal return always means the operation
            // succeeded.
            throw new ProjectCacheMismatchException(ErrorCodeDetailServerAccessLib.ProjectCacheCollapsed, "Project cache is collapsed");
        }

        /// <summary>
        /// Cleanup if write lock is available.
        /// </summary>
        /// <param name="client">client</param>
        /// <param name="wrapperArgs">argument</param>
        private void CleanupIfWriteLockIsAvailable(SvnClient client, SvnClientWrapperArgs wrapperArgs)
        {
            // Write lock is only acquired to execute Cleanup.
            if (!wrapperArgs.RwLock.TryEnterWriteLock(this.svnClientConfiguration_.WriteLockTimeoutMsec, wrapperArgs.ProgressHandler))
            {
                // Failing to get the write lock within WriteLockTimeoutMsec skips the cleanup
                // without failing, and the caller goes on to retry.
                logger_.Info("another process has already gotten writer lock.");
                return;
            }

            logger_.Info("CleanUp start " + wrapperArgs.WorkingCopyPath);
            try
            {
                // CleanUp runs while holding the write lock. An SvnException from it is not
                // caught, so it leaves the retry helper and ends the operation.
                client.CleanUp(wrapperArgs.WorkingCopyPath);
                logger_.Info("CleanUp end");
            }
            finally
            {
                // Released in finally so a throwing CleanUp cannot leave the lock held.
                wrapperArgs.RwLock.ExitWriteLock();
            }
        }

        /// <summary>
        /// Recover from SVN_ERR_BASE base on commit.
        /// </summary>
        /// <param name="client">client</param>
        /// <param name="commttingItems">comming items</param>
        /// <param name="wrapperArgs">argument</param>
        private SvnClientWrapperCommitResult RecoverFromSvnErrBaseOnCommit(SvnClient client, Uri targetUri, IEnumerable<RepositoryPathWithRevision> commttingItems, SvnClientWrapperArgs wrapperArgs)
        {
            // Recovery uses its own lock timeout. Unlike CleanupIfWriteLockIsAvailable, it fails
            // with TimeoutException when the lock is not obtained, because the later steps need
            // the cleaned-up working copy.
            var timeout = this.svnClientConfiguration_.WriteLockTimeoutMsecToRecoverDBCorrupt;

            logger_.Info("Recovery SVN_ERR_BASE start for {0}, {1}msec", wrapperArgs.WorkingCopyPath, timeout);
            if (!wrapperArgs.RwLock.TryEnterWriteLock(timeout, wrapperArgs.ProgressHandler))
            {
                logger_.Warn("another process has already gotten lock. Watitime={0}msec", timeout);
                throw new TimeoutException(ErrorCodeDetailServerServiceRevisionService.WorkingCopyAccessTimeout, "another process has already gotten lock.");
            }
            
            try
            {
                // Cleanup, log search, update and revert all run within one write-lock hold, in
                // that order; the log search supplies the revision the update targets.
                client.CleanUp(wrapperArgs.WorkingCopyPath);
                var commitResultWrapper = this.GetCommitItemInfo(client, targetUri, wrapperArgs.WorkingCopyId, commttingItems);
                if (commitResultWrapper == null)
                {
                    // If no log entry matches, null is returned without touching the working copy
                    // further; Commit turns this into a RevisionServiceException.
                    return commitResultWrapper;
                }

                this.RecoverCore(client, commttingItems, commitResultWrapper);
                return commitResultWrapper;
            }
            catch (SvnException ex)
            {
                logger_.Warn("Recovery SVN_ERR_BASE failed", ex);
                throw;
            }
            finally
            {
                // The lock is released on every path, including a null result and a rethrown
                // SvnException.
                wrapperArgs.RwLock.ExitWriteLock();
                logger_.Info("Recovery SVN_ERR_BASE end");
            }
        }

        /// <summary>
        /// Recover from SVN_ERR_BASE base on commit core logic.
        /// </summary>
        /// <param name="client">client</param>
        /// <param name="commttingItems">comming items</param>
        /// <param name="commitResultWrapper">SvnClientWrapperCommitResult</param>
        private void RecoverCore(SvnClient client, IEnumerable<RepositoryPathWithRevision> commttingItems, SvnClientWrapperCommitResult commitResultWrapper)
        {
            IList<string> addedNodes;
            IList<string> deletedNodes;
            // Update targets are the updated, then deleted, then added paths; the added and
            // deleted lists are also returned separately for the revert step.
            var nodes = this.CreateTargetsForReverting(commttingItems, out addedNodes, out deletedNodes);

            // Updating to the revision found in the log moves each committed node's base to that
            // revision.
            var updateArgs = new SvnUpdateArgs()
                                {
                                    Revision = commitResultWrapper.ChangeSetId.ToLong(),
                                };
            updateArgs.Conflict += (object sender, SvnConflictEventArgs conflictArgs) =>
                {
                    logger_.Debug("Conflict {0}, Type={1}, Reason={2}, Action={3}", conflictArgs.Conflict != null ? conflictArgs.Conflict.FullPath : "", conflictArgs.ConflictType, conflictArgs.ConflictReason, conflictArgs.ConflictAction);
                    // Conflicts during this update keep the local working file in full, so
                    // recovery does not replace local content with repository content.
                    conflictArgs.Choice = SvnAccept.MineFull;
                };

            client.Update(nodes, updateArgs);
            
            // Added and deleted paths are then reverted, added first and deleted after, each in
            // the GetPathDepth order that CreateTargetsForReverting gave them.
            var revertNodes = new List<string>(addedNodes.Count + deletedNodes.Count);
            revertNodes.AddRange(addedNodes);
            revertNodes.AddRange(deletedNodes);
            this.Revert(client, revertNodes);
        }

        /// <summary>
        /// Revert
        /// </summary>
        /// <param name="client">client</param>
        /// <param name="paths">target</param>
        private void Revert(SvnClient client, IList<string> paths)
        {
            // The SharpSvn revert is skipped for an empty list; otherwise Depth.Infinity also
            // reverts everything below each path.
            if (paths.Count > 0)
            {
                var revertArgs = new SvnRevertArgs()
                {
                    Depth = SvnDepth.Infinity,
                };
                client.Revert(paths, revertArgs);
            }
        }

        /// <summary>
        /// Gets the last change set id.
        /// </summary>
        /// <param name="commttingItems">commit item</param>
        /// <returns>change set id</returns>
        private long GetLastChangeSetId(IEnumerable<RepositoryPathWithRevision> commttingItems)
        {
            // Needs at least one item, since Enumerable.Max throws on an empty sequence. A
            // negative maximum becomes revision 1: base revisions {-1, -1} give 1, while {7, 12,
            // -1} give 12.
            var revision = commttingItems.Max(x => x.Revision);
            if (revision < SvnRevision.Zero.Revision)
            {
                return SvnRevision.One.Revision;
            }

            return revision;
        }

        /// <summary>
        /// Gets the commit item information.
        /// </summary>
        /// <param name="client">client</param>
        /// <param name="repositoryRootUri">repository root uri</param>
        /// <param name="workingCopyId">working copy id</param>
        /// <param name="commttingItems">commit item</param>
        /// <returns>information</returns>
        private SvnClientWrapperCommitResult GetCommitItemInfo(SvnClient client, Uri repositoryRootUri, WorkingCopyId workingCopyId, IEnumerable<RepositoryPathWithRevision> commttingItems )
        {
            // The search ends one past the newest base revision, because the new commit must come
            // after every item's base; a maximum of 12 searches from HEAD down to 13.
            var maxChangeSetId = this.GetLastChangeSetId(commttingItems) + 1;
            SvnClientWrapperCommitResult commitResultWrapper = null;

            // Start is HEAD and End is lower, so entries arrive newest first, and the first match
            // is the latest commit by this working copy with the same paths.
            var logArgs = new SvnLogArgs()
                          {
                              Start = SvnRevision.Head,
                              End = maxChangeSetId,
                              RetrieveChangedPaths = true,
                          };

            // Only the working copy id revision property is requested, since it is the one
            // IsTargetLog reads.
            logArgs.RetrieveProperties.Add(ChangeSetPropertyHelper.WORKING_COPY_ID);
            var count = 0;

            client.Log(repositoryRootUri, logArgs,
                (object sender, SvnLogEventArgs logEventArgs) =>
                {
                    count++;
                    if (this.IsTargetLog(logEventArgs, workingCopyId, commttingItems))
                    {
                        commitResultWrapper = new SvnClientWrapperCommitResult(logEventArgs.Revision, logEventArgs.Time);
                        // Cancel stops the log walk at the first match, so older revisions are not
                        // read; count records how many entries were examined, for the debug
                        // message.
                        logEventArgs.Cancel = true;
                    }
                });

            if (commitResultWrapper == null)
            {
                logger_.Debug("missing log in Rev={0}, checked {1}logs", logArgs.Range.ToString(), count);
            }
            else
            {
                logger_.Debug("found log at Rev={0} in {1}, checked {2}logs", commitResultWrapper.ChangeSetId.ToLong(), logArgs.Range.ToString(), count);
            }

            return commitResultWrapper;
        }
        
        /// <summary>
        /// Determines whether is target log.
        /// </summary>
        /// <param name="logEventArgs">argument of log event d</param>
        /// <param name="workingCopyId">working copy id</param>
        /// <param name="commttingItems">commit item</param>
        /// <returns>true: if target log</returns>
        private bool IsTargetLog(SvnLogEventArgs logEventArgs, WorkingCopyId workingCopyId, IEnumerable<RepositoryPathWithRevision> commttingItems)
        {
            // The cheapest check comes first: the revision must change exactly as many paths as
            // were committed. With three committing items, any revision that touches two or four
            // paths is rejected.
            if (logEventArgs.ChangedPaths.Count != commttingItems.Count())
            {
                return false;
            }

            // Revisions without the working copy id property, or with a null value, cannot be tied
            // to this working copy and are skipped.
            if (!logEventArgs.RevisionProperties.Contains(ChangeSetPropertyHelper.WORKING_COPY_ID))
            {
                return false;
            }

            var svnPropertyValue = logEventArgs.RevisionProperties[ChangeSetPropertyHelper.WORKING_COPY_ID];
            if (svnPropertyValue == null)
            {
                return false;
            }

            var workingCopyIdOfLog = ChangeSetPropertyHelper.GetWorkingCopyId(svnPropertyValue.StringValue);
            // The id is parsed from the property string by ChangeSetPropertyHelper and must equal
            // the caller's WorkingCopyId.
            if (!workingCopyId.Equals(workingCopyIdOfLog))
            {
            return false;
            }

            var rprsInLog = logEventArgs.ChangedPaths.Select(x => new Rpr(x.Path));
            var rprsToCommit = commttingItems.Select(x => x.RepositoryPath);

            // Last, the changed paths as Rpr values and the committed items' repository paths must
            // be judged equivalent by EnumeratorHelper.AreEquivalent.
            if (!EnumeratorHelper.AreEquivalent(rprsInLog, rprsToCommit))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Create target for reverting.
        /// </summary>
        /// <param name="commttingItems">commit target</param>
        /// <param name="addedNodes">added node</param>
        /// <param name="deletedNodes">deleted node</param>
        /// <returns>target paths</returns>
        private IList<string> CreateTargetsForReverting(IEnumerable<RepositoryPathWithRevision> commttingItems, out IList<string> addedNodes, out IList<string> deletedNodes)
        {
            // The item sequence is enumerated twice, once to size the lists and once to classify
            // the items.
            var count = commttingItems.Count();
            List<string> addedNodesWork = new List<string>(count); 
            List<string> deletedNodesWork = new List<string>(count); 
            List<string> updatedNodesWork = new List<string>(count);

            foreach (var item in commttingItems)
            {
                // Added is tested before Deleted, so an item carrying both flags counts as added;
                // an item with neither flag goes to the updated list.
                if ((item.CommitType & SvnCommitTypes.Added) == SvnCommitTypes.Added) // If SvnCommitType.Added
                {
                    addedNodesWork.Add(item.FullPath);
                }
                else if ((item.CommitType & SvnCommitTypes.Deleted) == SvnCommitTypes.Deleted) // If SvnCommitType.Deleted
                {
                    deletedNodesWork.Add(item.FullPath); 
                }
                else
                {
                    updatedNodesWork.Add(item.FullPath);
                }
            }

            // Deleted paths are sorted by ascending GetPathDepth and added paths by descending
            // GetPathDepth, and both the update targets and the revert list keep these orders.
            deletedNodes = deletedNodesWork.OrderBy(x => x.GetPathDepth()).ToList();
            addedNodes = addedNodesWork.OrderByDescending(x => x.GetPathDepth()).ToList();

            // Updated paths come first in the target list, followed by the sorted deleted and
            // added paths.
            var targets = new List<string>(updatedNodesWork);
            targets.AddRange(deletedNodes);
            targets.AddRange(addedNodes);

            return targets;
        }
        
        /// <summary>
        /// Logs the function.
        /// </summary>
        /// <param name="callersMemberName">member name</param>
        private void LogFunction([CallerMemberName] string callersMemberName = null)
        {
            // The caller-info attribute supplies the calling member's name, so each public
            // operation logs its own name at Debug without passing it.
            logger_.Debug(callersMemberName);
        }

        /// <summary>
        /// Check path
        /// </summary>
        /// <param name="path">path to be checked.</param>
        /// <param name="argumentName">arugment name that is used when send exception</param>
        private void CheckPath(string path, string argumentName)
        {
            // Rejects any path that Path.IsPathRooted does not accept, before a client is created,
            // so relative paths never reach SharpSvn.
            if (!System.IO.Path.IsPathRooted(path))
            {
                throw new ArgumentException("The argument is not absolete path.", argumentName);
            }
        }

        /// <summary>
        /// Check paths
        /// </summary>
        /// <param name="paths">paths to be checked.</param>
        /// <param name="argumentName">arugment name that is used when send exception</param>
        private void CheckPath(ICollection<string> paths, string argumentName)
        {
            // An empty collection passes; the first unrooted entry throws, and the exception names
            // the whole argument rather than the entry.
            foreach (var path in paths)
            {
                if (!System.IO.Path.IsPathRooted(path))
                {
                    throw new ArgumentException("The argument includes path which is not absolete path.", argumentName);
                }
            }
        }

        /// <summary>
        /// SVN Retriable operation.
        /// </summary>
        /// <returns>true if succeeded</returns>
        private delegate bool SvnRetriableOperation();
    }
}
