/*
 * Event data for an alarm row update, holding the list of AlarmId keys of the affected rows. The
 * list passed in is kept as given, and only the class itself can replace it.
 */
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.AlarmAttribute
{
    /// <summary>
    /// アラーム行コレクション更新通知イベント引数
    /// </summary>
    public class AlarmAttributeRowUpdatedEventArg
    {
        /// <summary>
        /// 行に対するキーのリスト
        /// </summary>
        public IList<AlarmId> RowKeys { get; private set; }

        /// <summary>
        /// アラーム行コレクション更新通知イベント引数
        /// </summary>
        /// <param name="rowKeys">行に対するキーのリスト</param>
        public AlarmAttributeRowUpdatedEventArg(IList<AlarmId> rowKeys)
        {
            this.RowKeys = rowKeys;
        }
    }
}
