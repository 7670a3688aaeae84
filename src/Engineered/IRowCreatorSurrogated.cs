/*
 * Builds surrogate rows grouped by Rpr from a DataSet; DoRefreshID defaults to false.
 */
using System.Collections.Generic;
using System.Data;

using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered
{
	public interface IRowCreatorSurrogated
	{
		Dictionary<Rpr, IList<IRowSurrogated>> CreateRowsSurrogated(DataSet dataSet, bool DoRefreshID = false);
	}
}
