/*
 * Declares a disposable container base that is bound to an IEngineeredServiceAccessor.
 */
using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered
{
	public interface IContainerBase : IDisposable
	{
		void BindAcccessor(IEngineeredServiceAccessor accessor);
	}
}
