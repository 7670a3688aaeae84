/*
 * Relays a SharpSvn commit's events to a caller-supplied progress handler and decides whether that
 * handler may cancel the commit. The constructor subscribes its handlers to the given
 * SvnCommitArgs, so they fire only while that same instance drives a commit. Notify events pass
 * each path to a CommitProgressCalculator, and Committed moves it on again. Each Cancel poll
 * advances it once more and then asks the receiver whether to stop. Cancelling is allowed until
 * DenyCancel runs, either by a direct call or when the per-thread CanCancelCommit setting reads
 * No, and it then stays denied.
 */
using System;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using SharpSvn;
using SV = Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Client.ThreadDataAccessor;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Client
{
    /// <summary>
    /// CommitProgressNotifier.
    /// </summary>
    internal class CommitProgressNotifier
    {
        private readonly ILogger logger;
        private readonly EventHandler<ProgressEventArgs> progressEventReceiver;
        private readonly CommitProgressCalculator calculator;
        /// <summary>
        /// One-way latch: it starts true, DenyCancel sets it false, and nothing in this class sets
        /// it back.
        /// </summary>
        private bool canCancel = true;

        /// <summary>
        /// Initializes a new instance of the <see cref="CommitProgressNotifier"/> class.
        /// </summary>
        public CommitProgressNotifier(SvnCommitArgs svnCommitArgs, EventHandler<ProgressEventArgs> progressEventReceiver)
        {
            // Checked before any subscription, so a null argument leaves no handler attached.
            if (svnCommitArgs == null)
            {
                throw new ArgumentNullException("svnCommitArgs");
            }

            logger = LoggerManager.Instance.GetLoggerByObject(this);
            calculator = new CommitProgressCalculator();

           svnCommitArgs.Cancel += new EventHandler<SvnCancelEventArgs>(OnCancel);
           svnCommitArgs.Notify += new EventHandler<SvnNotifyEventArgs>(OnNotify);
           svnCommitArgs.Progress += new EventHandler<SvnProgressEventArgs>(OnProgress);
           svnCommitArgs.SvnError += new EventHandler<SvnErrorEventArgs>(OnSvnError);
           svnCommitArgs.Committing += new EventHandler<SvnCommittingEventArgs>(OnCommitting);
           svnCommitArgs.Committed += new EventHandler<SvnCommittedEventArgs>(OnCommitted);

            // May be null; each reporting method then returns before sending anything.
            this.progressEventReceiver = progressEventReceiver;
        }

        /// <summary>
        /// DenyCancel.
        /// </summary>
        public void DenyCancel()
        {
            this.canCancel = false;
            logger.Debug("DenyCancel Canceling commit is not accepted.");
        }

        /// <summary>
        /// NotifyCommitCompleted.
        /// </summary>
        public void NotifyCommitCompleted()
        {
            logger.Debug("NotifyCommitCompleted");

            if (progressEventReceiver == null)
            {
                return;
            }

            // Current and total progress are both TotalProgress, so the receiver sees the work as
            // complete, with cancelling offered as false.
            progressEventReceiver(this, new ProgressEventArgs(calculator.TotalProgress, calculator.TotalProgress, false));
        }

        /// <summary>
        /// OnCancelSvnCommand.
        /// </summary>
        public void OnCancelSvnCommand(object sender, ProgressEventArgs args)
        {
            if (progressEventReceiver == null)
            {
                return;
            }

            // Forwards a cancel poll from another source: progress comes from the calculator, but
            // the permission is the caller's own CanCancel, not this instance's latch. Only the
            // receiver's cancel choice is copied back into args.
            ProgressEventArgs tmpArgs = new ProgressEventArgs(calculator.Progress, calculator.TotalProgress, args.CanCancel);
            progressEventReceiver(this, tmpArgs);

            if (tmpArgs.IsCanceled)
            {
                args.IsCanceled = true;
                logger.Debug("OnCancelSvnCommand : cancel is requested");
            }
        }

        /// <summary>
        /// OnCommitting.
        /// </summary>
        private void OnCommitting(object sender, SvnCommittingEventArgs args)
        {
            logger.Debug("OnCommitting {0} items", args.Items.Count);
        }

        /// <summary>
        /// OnCommitted.
        /// </summary>
        private void OnCommitted(object sender, SvnCommittedEventArgs args)
        {
            logger.Debug("OnCommitted rev={0}", args.Revision);
            calculator.UpdateAtCommitted();
        }

        /// <summary>
        /// OnCancel.
        /// </summary>
        private void OnCancel(object sender, SvnCancelEventArgs args)
        {
            logger.Debug("OnCancel : canCanel={0} SvnCancelEventArgs.Cancel={1}", canCancel, args.Cancel);

            // With no receiver the calculator is not advanced on cancel polls either, since this
            // return comes before Update.
            if (progressEventReceiver == null)
            {
                return;
            }

            calculator.Update();

            // The thread setting is read only while the latch is still open; once cancelling is
            // denied it is not consulted again.
            if (this.canCancel && SV.CanCancelCommit == CanCancelCommit.No)
            {
                DenyCancel();
            }

            ProgressEventArgs tmpArgs = new ProgressEventArgs(calculator.Progress, calculator.TotalProgress, this.canCancel);
            progressEventReceiver(this, tmpArgs);

            if (!tmpArgs.IsCanceled)
            {
                return;
            }

            // The receiver may ask to cancel even when CanCancel was reported false; the request
            // is then only logged and the commit goes on.
            if (this.canCancel)
            {
                args.Cancel = true;
                logger.Debug("OnCancel : cancel request is accepted");
            }
            else
            {
                logger.Debug("OnCancel : cancel request is denied");
            }
        }

        /// <summary>
        /// OnNotify.
        /// </summary>
        private void OnNotify(object sender, SvnNotifyEventArgs args)
        {
            logger.Debug("OnNotify {0} {1}", args.Action.ToString(), args.FullPath);
            // Advances the calculator by the path of each notified item.
            calculator.Update(args.FullPath);
        }

        /// <summary>
        /// OnProgress.
        /// </summary>
        private void OnProgress(object sender, SvnProgressEventArgs args)
        {
            logger.Debug("OnProgress Progress={0} TotalProgress={1}", args.Progress, args.TotalProgress);
        }

        /// <summary>
        /// OnSvnError.
        /// </summary>
        private void OnSvnError(object sender, SvnErrorEventArgs args)
        {
            logger.Debug("OnSvnError {0}", args.Exception.Message);
        }
    }
}
