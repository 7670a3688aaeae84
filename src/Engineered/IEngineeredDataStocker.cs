/*
 * Declares a data stocker with its source, file info and surrogate row lists keyed by Rpr, and the
 * Rpr list of changed files.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered
{
	public interface IEngineeredDataStocker
	{
		StockerSource Source { get; }
		IDictionary<Rpr, EngineeredFileInfo> FileInfoDic { get; }
		IDictionary<Rpr, IList<IRowSurrogated>> RowDic { get; }
		IList<Rpr> GetChangedFileList();
	}
}
