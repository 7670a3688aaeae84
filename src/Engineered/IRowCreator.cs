/*
 * Internal row creator that also converts between live rows and surrogate rows, both grouped by
 * Rpr, under its dataset configuration.
 */
using System;
using System.Collections.Generic;

using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered
{
	internal interface IRowCreator : IRowCreatorSurrogated
	{
		IDataSetConfigurationHolder DataSetConfig { get; }
		Dictionary<Rpr, IList<IRow>> Convert(IDictionary<Rpr, IList<IRowSurrogated>> sourceRowDic);
		Dictionary<Rpr, IList<IRowSurrogated>> Convert(IDictionary<Rpr, IList<IRow>> sourceRowDic);
	}
}
