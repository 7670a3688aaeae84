using System;
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IO
{
    /// <summary>
    /// Editable view over IO signal rows, keyed by IOSignalId. It is IDisposable, so whoever
    /// obtains a view from the container must dispose it when finished.
    /// </summary>
    public interface IIOCollection : IDisposable
    {
        /// <summary>
        /// All three events take an IORowUpdatedEventArg, so editors can handle additions,
        /// deletions and edits in the same way.
        /// </summary>
        event IORowAddedEventHandler OnRowAdded;
        event IORowDeletedEventHandler OnRowDeleted;
        event IORowModifiedEventHandler OnRowModified;

        /// <summary>
        /// 指定した<see cref="Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common.IOSignalId"/>をKeyとする行を取得します。
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        /// <exception cref="KeyNotFoundException">
        /// 行が見つからない場合。
        /// </exception>
        /// <exception cref="InvalidOperationException">
        /// 例外が発生した場合。
        /// </exception>
        IIORow this[IOSignalId id] { get; }

        /// <summary>
        /// Fileに割り当てられていない要素のパス一覧を取得します。
        /// </summary>
        /// <returns>Fileに割り当てられていない要素のパス一覧</returns>
        IList<IOSignalId> GetUnassignedPathList();

        /// <summary>
        /// 指定したファイルパス一覧に帰属するSignalの<see cref="Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common.IOSignalId"/> の <see cref="IList"/> を取得します。
        /// </summary>
        /// <param name="filePathList">ファイルパス一覧</param>
        /// <returns>指定したファイルパス一覧に帰属するSignalの<see cref="Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common.IOSignalId"/> の <see cref="IList"/></returns>
        IList<IOSignalId> GetIOSignalIdList(IList<Urp> filePathList);

        /// <summary>
        /// 全てのファイルパスに帰属するSignalの<see cref="Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common.IOSignalId"/> の <see cref="IList"/> を取得します。
        /// ファイルパスにアサインされていなければImportTagにしかIOSignalIdが現れないので、専用に作成する。
        /// </summary>
        /// <returns>全てのファイルパスに帰属するSignalの<see cref="Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common.IOSignalId"/> の <see cref="IList"/></returns>
        IList<IOSignalId> GetIOSignalIdList();

        /// <summary>
        /// カラム一覧を取得します。
        /// </summary>
        /// <returns>カラム一覧</returns>
        IList<string> GetColumnList();

        /// <summary>
        /// コレクションに含まれる行の数を取得します。
        /// </summary>
        /// <returns>コレクションに含まれる行の数</returns>
        int GetRowCount();

        /// <summary>
        /// 行を作成し、この<see cref="IIOCollection"/>に追加します。
        /// </summary>
        /// <returns>作成されたIOSignalId</returns>
        IOSignalId AddRow();

        /// <summary>
        /// 指定した<see cref="Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common.IOSignalId"/>をKeyとする行を作成し、この<see cref="IIOCollection"/>に追加します。
        /// </summary>
        /// <param name="id"></param>
        /// <exception cref="InvalidOperationException">
        /// ファイルパスがUnassignに変更になる場合、もしくはUnassignから変更になる場合。以下の<see cref="AddRow(IOSignalId, Urp)"/>を使用する必要があります。
        /// </exception>
        /// <exception cref="InvalidOperationException">
        /// 例外が発生した場合。
        /// </exception>
        void AddRow(IOSignalId id);

        /// <summary>
        /// 指定した<see cref="Urp"/>と<see cref="Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common.IOSignalId"/>をKeyとする行を作成し、この<see cref="IIOCollection"/>に追加します。
        /// </summary>
        /// <param name="id"></param>
        /// <exception cref="InvalidOperationException">
        /// 上記の<see cref="AddRow(IOSignalId)"/>で使用した以外のケースで使用された場合、例外が発生します。つまり、ファイルパスがUnassignに変更になる場合、もしくはUnassignから変更になる場合以外。
        /// </exception>
        /// <exception cref="InvalidOperationException">
        /// 例外が発生した場合。
        /// </exception>
        void AddRow(IOSignalId id, Urp urp);

        /// <summary>
        /// The indexer throws KeyNotFoundException for an absent id, so a caller that is unsure
        /// whether the row exists should call IsExisting first.
        /// </summary>
        void DeleteRow(IOSignalId id);

        /// <summary>
        /// Use this to test for a row without catching the indexer's KeyNotFoundException.
        /// </summary>
        bool IsExisting(IOSignalId id);
    }

    /// <summary>
    /// The three delegate types differ only in name. A single method with this signature can be
    /// attached to any of the three events.
    /// </summary>
    public delegate void IORowAddedEventHandler(IORowUpdatedEventArg arg);
    public delegate void IORowDeletedEventHandler(IORowUpdatedEventArg arg);
    public delegate void IORowModifiedEventHandler(IORowUpdatedEventArg arg);
}
