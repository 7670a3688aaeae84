/*
 * Internal row view that exposes its cells keyed by string and copies contents from another IRow.
 */
using System.Collections.Generic;

using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered
{
	internal interface IRowInternal : IRow
	{
		IDictionary<string, ICell> CellDic { get; }
		void CopyFrom(IRow other);
	}
}
