/*
 * Event data raised before an alarm collection element changes. It names the AlarmId concerned
 * and, being a CancelEventArgs, also carries the Cancel flag that a handler can set.
 */
using System.ComponentModel;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.AlarmAttribute
{
    /// <summary>
    /// アラームコレクションの要素を更新する前に発行されるイベント
    /// </summary>
    public class AlarmAttributeContainerChangeEventArg : CancelEventArgs
    {
        /// <summary>
        /// アラームID
        /// </summary>
        public AlarmId Id { get; private set; }

        /// <summary>
        /// アラームコレクションの要素を更新する前に発行されるイベント引数
        /// </summary>
        /// <param name="id">アラームID</param>
        public AlarmAttributeContainerChangeEventArg(AlarmId id)
        {
            this.Id = id;
        }
    }
}
