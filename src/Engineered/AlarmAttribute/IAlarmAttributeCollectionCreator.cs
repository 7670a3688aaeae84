/*
 * Builds an alarm attribute collection from a DataSet, from the whole set or with an added list of
 * Urp files.
 */
using System.Collections.Generic;
using System.Data;

using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.AlarmAttribute
{
	public interface IAlarmAttributeCollectionCreator
	{
		/// <summary>
		/// DataSetからIAlarmAttributeCollectionを作成します。
		/// </summary>
		IAlarmAttributeCollection CreateCollection(DataSet srcDataSet, IList<Urp> fileList);

		/// <summary>
		/// DataSetからIAlarmAttributeCollectionを作成します。
		/// </summary>
		IAlarmAttributeCollection CreateCollection(DataSet srcDataSet);
	}
}
