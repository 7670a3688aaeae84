/*
 * Turns a general commit-completed notification into an engineered-only event:
 * NotifyCommitCompleted wraps the change set id and the engineered part of the organized commit
 * item set, then raises OnCommitCompleted for subscribers.
 */
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered
{
    internal class EngineeredCommitEventPublisher : IEngineeredCommitEventPublisher, IEngineeredCommitEvneNotifier
    {
        public event EngineeredCommitCompletedEventHandler OnCommitCompleted;

        public EngineeredCommitEventPublisher() { }


        public void NotifyCommitCompleted(CommitCompletedEventArgs e)
        {
            var subEArg = new EngineeredCommitCompletedEventArg(
                e.ChangeSetId,
                e.OrganizedCommitItemSet.Engineered);

            // The null-conditional call makes raising with no subscribers do nothing.
            OnCommitCompleted?.Invoke(this, subEArg);
        }

        public int GetRegisteredEventCount()
        {
            // Zero when nobody is subscribed, otherwise the number of subscriber delegates.
            return OnCommitCompleted == null ? 0 : OnCommitCompleted.GetInvocationList().Count();
        }
    }
}
