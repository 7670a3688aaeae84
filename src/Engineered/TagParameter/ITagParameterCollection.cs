using System;
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter
{
    /// <summary>
    /// Editable view over tag parameter rows, keyed by TagId. The caller must dispose it.
    /// </summary>
    public interface ITagParameterCollection : IDisposable
    {
        /// <summary>
        /// All three events receive a TagParameterRowUpdatedEventArg.
        /// </summary>
        event TagParameterRowAddedEventHandler OnRowAdded;
        event TagParameterRowDeletedEventHandler OnRowDeleted;
        event TagParameterRowModifiedEventHandler OnRowModified;

        /// <param name="id"></param>
        /// <returns></returns>
        /// <exception cref="KeyNotFoundException">
        /// 行が見つからない場合。
        /// </exception>
        /// <exception cref="InvalidOperationException">
        /// システムエラーが発生した場合。
        /// </exception>
        ITagParameterRow this[TagId id] { get; }

        /// <summary>
        /// Returns the ids of rows that belong to the given files. The overload without arguments
        /// covers every file in the view.
        /// </summary>
        IList<TagId> GetTagIdList(IList<Urp> filePathList);

        IList<TagId> GetTagIdList();

        /// <summary>
        /// Column names of the rows in this view. The same names work with the row's string
        /// indexer.
        /// </summary>
        IList<string> GetColumnList();

        /// <summary>
        /// 指定した行が存在するかどうか判定します。
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        bool IsExisting(TagId id);

        /// <returns></returns>
        /// <exception cref="System.InvalidOperationException">
        /// RowのFileUrpにアサインしていないUrpが含まれているため、期待していない結果になる可能性があります。
        /// </exception>
        /// <exception cref="System.InvalidOperationException">
        /// システムエラーが発生した場合。
        /// </exception>
        int GetRowCount();

        /// <summary>
        /// 行（<see cref="ITagParameterRow"/>）を挿入する。
        /// </summary>
        /// <param name="id">このコレクション内で重複しない</param>
        /// <exception cref="ArgumentException">
        /// キーが重複している場合。
        /// </exception>
        void AddRow(TagId id);

        /// <summary>
        /// 行（<see cref="ITagParameterRow"/>）を挿入する。
        /// </summary>
        /// <param name="id">このコレクション内で重複しない</param>
        /// <param name="type"></param>
        /// <exception cref="ArgumentException">
        /// キーが重複している場合。
        /// </exception>
        void AddRow(TagId id, DataModel.Modules.Enums.ChronusTagType type);

        /// <summary>
        /// 指定したキーをもつ行を削除する。
        /// </summary>
        /// <param name="id"></param>
        void DeleteRow(TagId id);
    }

    /// <summary>
    /// These delegates share one signature, so a single handler method can be attached to any of
    /// the three events.
    /// </summary>
    public delegate void TagParameterRowAddedEventHandler(TagParameterRowUpdatedEventArg arg);
    public delegate void TagParameterRowDeletedEventHandler(TagParameterRowUpdatedEventArg arg);
    public delegate void TagParameterRowModifiedEventHandler(TagParameterRowUpdatedEventArg arg);
}
