/*
 * Defines the editable view over IO module rows, keyed by IO_ModuleId, and the three delegates its
 * row events use. Callers read a row through the indexer and remove it by id. To add a row they
 * either let the collection issue a new id or supply their own. Changes are reported through
 * OnRowAdded, OnRowDeleted or OnRowModified. The collection is IDisposable, so dispose the view
 * when the editor is done with it.
 */
using System;
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IOM
{
    public interface IIOMCollection : IDisposable
    {
        event IOMRowAddedEventHandler OnRowAdded;
        event IOMRowDeletedEventHandler OnRowDeleted;
        event IOMRowModifiedEventHandler OnRowModified;

        /// <param name="id"></param>
        /// <returns></returns>
        /// <exception cref="KeyNotFoundException">
        /// 行が見つからない場合。
        /// </exception>
        /// <exception cref="InvalidOperationException">
        /// システムエラーが発生した場合。
        /// </exception>
        IIOMRow this[IO_ModuleId id] { get; }
        /// <summary>
        /// File に割り当てられていない要素のパス一覧を取得する。
        /// </summary>
        /// <returns></returns>
        IList<IO_ModuleId> GetUnassignedPathList();

        /// <summary>
        /// 指定したフィル一覧に帰属するSignalのIOModuleIdのIListを取得 する。
        /// </summary>
        /// <param name="filePathList"></param>
        /// <returns></returns>
        IList<IO_ModuleId> GetIO_ModuleIdList(IList<Urp> filePathList);

        /// <summary>
        /// 全てのファイルパスに帰属するSignalのIO_ModuleIdのIListを取得 する。
        /// ファイルパスにアサインされていなければImportTagにしかIO_ModuleIdが現れないので、専用に作成する。
        /// </summary>
        /// <returns></returns>
        IList<IO_ModuleId> GetIO_ModuleIdList();

        IList<string> GetColumnList();

        /// <returns></returns>
        /// <exception cref="System.InvalidOperationException">
        /// RowのFileUrpにアサインしていないUrpが含まれているため、期待していない結果になる可能性があります。
        /// </exception>
        int GetRowCount();

        /// <summary>
        /// Issues a new id, adds a row under it and returns that id to the caller.
        /// </summary>
        IO_ModuleId AddRow();
        /// <summary>
        /// Adds a row under an id that the caller supplies.
        /// </summary>
        void AddRow(IO_ModuleId id);
        void DeleteRow(IO_ModuleId id);

        bool IsExisting(IO_ModuleId id);        
    }

    public delegate void IOMRowAddedEventHandler(IOMRowUpdatedEventArg arg);
    public delegate void IOMRowDeletedEventHandler(IOMRowUpdatedEventArg arg);
    public delegate void IOMRowModifiedEventHandler(IOMRowUpdatedEventArg arg);
}
