/*
 * An IRow that can be enumerated as cells, identified by AlarmId and tied to an application
 * module.
 */
using System.Collections.Generic;

using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.AlarmAttribute
{
	public interface IAlarmAttributeRow : IRow, IEnumerable<ICell>
	{
		AlarmId Id { get; }

		ApplicationModuleId ApplicationModuleId { get; }
	}
}
