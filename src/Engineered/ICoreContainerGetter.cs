/*
 * Declares a single getter that returns the core IContainer.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered
{
	public interface ICoreContainerGetter
	{
		IContainer GetCoreContainer();
	}
}
