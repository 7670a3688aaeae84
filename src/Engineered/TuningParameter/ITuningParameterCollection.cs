/*
 * Gives a view over tuning parameter rows keyed by TuningParameterId. Rows can be enumerated,
 * looked up by id, listed per file or overall, and counted, but the interface offers no way to add
 * or delete them. Its row events use the standard EventHandler with
 * TuningParameterRowUpdatedEventArg. Dispose the view when it is no longer needed.
 */
using System;
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TuningParameter
{
    public interface ITuningParameterCollection : IEnumerable<ITuningParameterRow>, IDisposable
    {
        event EventHandler<TuningParameterRowUpdatedEventArg> OnRowAdded;
        event EventHandler<TuningParameterRowUpdatedEventArg> OnRowDeleted;
        event EventHandler<TuningParameterRowUpdatedEventArg> OnRowModified;

        /// <param name="id"></param>
        /// <returns></returns>
        /// <exception cref="KeyNotFoundException">
        /// 行が見つからない場合。
        /// </exception>
        /// <exception cref="InvalidOperationException">
        /// システムエラーが発生した場合。
        /// </exception>
        ITuningParameterRow this[TuningParameterId id] { get; }

        /// <summary>
        /// Returns the ids of rows that belong to the given files; the parameterless overload
        /// covers all files.
        /// </summary>
        IList<TuningParameterId> GetTuningParameterIdList(IList<Urp> fileList);

        IList<TuningParameterId> GetTuningParameterIdList();

        IList<string> GetColumnList();

        /// <returns></returns>
        /// <exception cref="System.InvalidOperationException">
        /// RowのFileUrpにアサインしていないUrpが含まれているため、期待していない結果になる可能性があります。
        /// </exception>
        /// <exception cref="System.InvalidOperationException">
        /// システムエラーが発生した場合。
        /// </exception>
        int GetRowCount();

        /// <summary>
        /// 指定した行が存在するかどうか判定します。
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        bool IsExisting(TuningParameterId id);
    }
}
