/*
 * Declares the ContainerUpdated event, which carries an EngineeredContainerUpdatedEventArg.
 */
using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered
{
	public interface IEngineeredContainerEventPublisher
	{
		event EventHandler<EngineeredContainerUpdatedEventArg> ContainerUpdated;
	}
}
