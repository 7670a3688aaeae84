/*
 * Holds the IOSignalId keys of the IO rows that an update touched, as the argument of an
 * IORowUpdated event.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.DataModel;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IO {
    /// <summary>
    /// IORowUpdatedイベントのイベント引数クラス。
    /// </summary>
    public class IORowUpdatedEventArg {

        /// <summary>
        /// 更新の対象となったIORowのキーのリスト。
        /// </summary>
        public IList<IOSignalId> RowKeys {
            get; set;
        }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="rowKeys">更新の対象となったIORowのキーのリスト。</param>
        public IORowUpdatedEventArg(IList<IOSignalId> rowKeys) {
            // The list is kept by reference, not copied, so later changes made by the caller show
            // through RowKeys.
            this.RowKeys = rowKeys;
        }
    }
}
