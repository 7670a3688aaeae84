/*
 * Row backend of the communication data container: it reads a row by type and CommunicationDataId,
 * applies add, delete, value and Urp changes in event-handler shape, issues new ids per type and
 * returns column metadata per type.
 */
using System.Collections.Generic;

using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.CommData
{
	public interface ICommunicationDataContainerReaderWriter_
	{
		bool CanNotifyCheckOut { get; }

		IIORow GetRow(CommunicationDataType type, CommunicationDataId id);

		/// <summary>
		/// These return CommunicationDataId values, while the collection above works in IOSignalId;
		/// the second overload also takes a Urp for the row.
		/// </summary>
		CommunicationDataId AddRow(object sender, CommunicationDataContainerChangeEventArg e);
		CommunicationDataId AddRow(object sender, CommunicationDataContainerChangeEventArg e, Urp urp);
		void DeleteRow(object sender, CommunicationDataContainerChangeEventArg e );
		void ChangingValue(object sender, CommunicationDataContainerChangeEventArg e );
		void ChangingUrp(object sender, Urp changingUrp , CommunicationDataContainerChangeEventArg e );

		CommunicationDataId GetNewCommunicationDataId(CommunicationDataType type);

		Dictionary<string, ColumnInfo> GetColumnName2ColumnDic(CommunicationDataType type );
	}
}
