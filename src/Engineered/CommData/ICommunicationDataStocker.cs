/*
 * Gives access to the engineered data stocker behind communication data.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.CommData
{
	public interface ICommunicationDataStocker
	{
		IEngineeredDataStocker GetEngineeredDataStocker();
	}
}
