/*
 * Defines a disposable, enumerable set of alarm attribute rows indexed by AlarmId, with events for
 * rows being added, deleted or modified. Callers can look up a row by id and list ids, either all
 * of them or those tied to given Urp files. They can also get template column names and the row
 * count, and check, add or delete rows by id.
 */
using System;
using System.Collections.Generic;

using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.AlarmAttribute
{
	public interface IAlarmAttributeCollection : IEnumerable<IAlarmAttributeRow>, IDisposable
	{
		/// <summary>
		/// data id(AlarmId) で IAlarmAttributeRow を取得する。
		/// </summary>
		/// <seealso cref=" AlarmAttribute.AlarmId"/>
		IAlarmAttributeRow this[AlarmId id] { get; }

		event AlarmAttributeRowAddedEventHandler OnRowAdded;
		event AlarmAttributeRowDeletedEventHandler OnRowDeleted;
		event AlarmAttributeRowModifiedEventHandler OnRowModified;

		IList<AlarmId> GetUnassingedPathList();

		/// <summary>
		/// 指定されたURPリストに関連付けられているデータIdリストを返す。
		/// </summary>
		IList<AlarmId> GetAlarmIdList(IList<Urp> filePathList);
		/// <summary>
		/// コレクションが持つすべてのデータIdリストを返す。
		/// </summary>
		IList<AlarmId> GetAlarmIdList();
		/// <summary>
		/// テンプレートとして利用できる模範的カラム名リストを取得する。
		/// </summary>
		IList<string> GetColumnList();

		int GetRowCount();

		bool IsExisting(AlarmId id);
		/// <summary>
		/// The caller always supplies the id here, whereas the communication data collection can
		/// also generate one.
		/// </summary>
		void AddRow(AlarmId id);
		void DeleteRow(AlarmId id);
	}
}
