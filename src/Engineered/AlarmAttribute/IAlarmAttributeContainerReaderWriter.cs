/*
 * Row backend of the alarm attribute container: it looks up a row by AlarmId, gives column
 * metadata by name, and takes add, delete and change requests in event-handler shape.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.AlarmAttribute
{
	public interface IAlarmAttributeContainerReaderWriter
	{
		bool CanNotifyCheckOut { get; }

		Dictionary<string, ColumnInfo> ColumnInfoDic { get; }

		IAlarmAttributeRow GetRow( AlarmId id );

		void AddRow( object sender, AlarmAttributeContainerChangeEventArg e);
		void DeleteRow( object sender, AlarmAttributeContainerChangeEventArg e );
		void Changing( object sender, AlarmAttributeContainerChangeEventArg e );
	}
}
