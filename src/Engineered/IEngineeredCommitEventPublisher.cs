/*
 * Declares an internal publisher that exposes the OnCommitCompleted event.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered
{
	internal interface IEngineeredCommitEventPublisher
	{
		event EngineeredCommitCompletedEventHandler OnCommitCompleted;
	}
}
