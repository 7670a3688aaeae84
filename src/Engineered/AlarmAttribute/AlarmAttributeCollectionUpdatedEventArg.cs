/*
 * Carries the result of an alarm attribute collection update as a map from each affected AlarmId
 * to the EngineeredRowAction applied to its row. The constructor keeps the given dictionary as is,
 * and only the class itself can replace it.
 */
using System.Collections.Generic;

using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.AlarmAttribute
{
    /// <summary>
    /// アラームコレクション更新通知イベント引数
    /// </summary>
    public class AlarmAttributeCollectionUpdatedEventArg
    {
        /// <summary>
        /// 行変更一覧
        /// </summary>
        public Dictionary<AlarmId, EngineeredRowAction> RowChanges { get; private set; }

        /// <summary>
        /// アラームコレクション更新通知イベント引数
        /// </summary>
        /// <param name="rowChanges">更新対象行に関する情報</param>
        public AlarmAttributeCollectionUpdatedEventArg(
            Dictionary<AlarmId, EngineeredRowAction> rowChanges)
        {
            this.RowChanges = rowChanges;
        }
    }
}
