/*
 * Raises a commit-completed event for every subscribed handler, building one event argument from
 * the new change set ID and the organized item set and passing that same object to each handler.
 */
using System;
using Welbetor.IA.daltaRix.ChronusENG.Log;


namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    internal class CommitEventPublisher : ICommitEventPublisher, ICommitEventNotifier
    {
        public event CommitCompletedEventHandler OnCommitCompleted;

        public void NotifyCommitCompleted(ChangeSetId changeSetId, IOrganizedCommitItemSet changedFileSet)
        {
            if (this.OnCommitCompleted == null)
            {
                return;
            }

            var e = new CommitCompletedEventArgs(changeSetId, changedFileSet);

            var logger = LoggerManager.Instance.GetLoggerByObject(this);
            // Each handler is called on its own so that an exception from one is logged as a
            // warning and the remaining handlers still run.
            foreach (CommitCompletedEventHandler eventHandler in OnCommitCompleted.GetInvocationList())
            {
                try
                {
                    eventHandler(e);
                }
                catch (Exception ex)
                {
                    logger.Warn("Access Lib Commit Event Handler Error.", ex);
                }
            }
        }
    }
}
