/*
 * Declares an internal hook that is called with CommitCompletedEventArgs once a commit completes.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered
{
	internal interface IEngineeredCommitEvneNotifier
	{
		void NotifyCommitCompleted(CommitCompletedEventArgs e);
	}
}
