/*
 * Gives access to the engineered data stocker behind alarm attributes.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.AlarmAttribute
{
	public interface IAlarmAttributeStocker
	{
		IEngineeredDataStocker GetEngineeredDataStocker();
	}
}
