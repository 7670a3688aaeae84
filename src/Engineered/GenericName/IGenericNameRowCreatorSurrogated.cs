/*
 * Turns a DataSet into surrogate rows grouped by Rpr, using related module info looked up by
 * application module id.
 */
using System.Collections.Generic;

using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.GenericName
{
	public interface IGenericNameRowCreatorSurrogated
	{
    IDictionary<Rpr, IList<IRowSurrogated>> CreateRowSurrogated(System.Data.DataSet dataSet, IDictionary<ApplicationModuleId, IGenericNameRelatedModuleInfo> relatedModuleInfos);
	}
}
