/*
 * Defines a disposable collection of communication data rows of one CommunicationDataType. Rows
 * are indexed by IOSignalId, readable and settable, and the added, deleted and modified events
 * pass a sender to their handlers. A row can be added with a generated id, with a given id, or
 * with a given id and its Urp. Ids can be listed in full, for given Urp files, or for temporarily
 * added rows only.
 */
using System;
using System.Collections.Generic;

using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.CommData
{
	public interface ICommunicationDataCollection : IDisposable
	{
		event CommunicationDataRowAddedEventHandler OnRowAdded;
		event CommunicationDataRowDeletedEventHandler OnRowDeleted;
		event CommunicationDataRowModifiedEventHandler OnRowModified;

		CommunicationDataType CommDataType { get; }

		IIORow this[IOSignalId id] { get; set; }

    /// <summary>
    /// コレクションに存在する一時追加した行のIOSignalIdを返すのみ
    /// </summary>
    IList<IOSignalId> GetUnassingedPathList();

    /// <summary>
    /// 指定されたURPリストに関連付けられているデータIdリストを返す。
    /// </summary>
    IList<IOSignalId> GetCommunicationDataIdList(IList<Urp> filePathList);

    /// <summary>
    /// コレクションが持つすべてのデータIdリストを返す。
    /// </summary>
    IList<IOSignalId> GetCommunicationDataIdList();

    /// <summary>
    /// テンプレートとして利用できる模範的カラム名リストを取得する。
    /// </summary>
    IList<string> GetColumnList();

    int GetRowCount();

    bool IsExisting(IOSignalId id);

    IOSignalId AddRow();
    void AddRow(IOSignalId id);
    void AddRow(IOSignalId id, Urp urp);
    void DeleteRow(IOSignalId id);
	}
}
