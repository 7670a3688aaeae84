/*
 * Builds a communication data collection of one CommunicationDataType from a DataSet, optionally
 * with a list of Urp files as well.
 */
using System.Collections.Generic;
using System.Data;

using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.CommData
{
	public interface ICommunicationDataCollectionCreator
	{
    /// <summary>
    /// DataSetからICommunicationDataCollectionを作成します。
    /// </summary>
    ICommunicationDataCollection CreateCollection(DataSet srcDataSet, CommunicationDataType type);

    /// <summary>
    /// DataSetからICommunicationDataCollectionを作成します。
    /// </summary>
    ICommunicationDataCollection CreateCollection(DataSet srcDataSet, CommunicationDataType type, IList<Urp> fileList);
	}
}
