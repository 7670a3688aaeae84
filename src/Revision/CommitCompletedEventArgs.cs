using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    /// <summary>
    /// コミットが実行された際に発生するイベントのデータを含みます。
    /// </summary>
    internal class CommitCompletedEventArgs : EventArgs
    {
        /// <summary>
        /// コミットした変更セットのIDを取得します。
        /// </summary>
        /// <value>変更セットのID。</value>
        public ChangeSetId ChangeSetId { get; private set; }

        /// <summary>
        /// コミットした一連のリストを取得します。
        /// </summary>
        /// <value>変更ファイルセットグループ。</value>
        public IOrganizedCommitItemSet OrganizedCommitItemSet { get; private set; }

        /// <summary>
        /// <see cref="CommitCompletedEventArgs" />のインスタンスを生成し、 格納するデータを初期化します。
        /// </summary>
        /// <param name="changeSetId">コミットした変更セットのID。</param>
        /// <param name="changedFileSet">コミットした一連のリスト。</param>
        public CommitCompletedEventArgs(ChangeSetId changeSetId, IOrganizedCommitItemSet changedFileSet)
        {
            // Neither value is checked; handlers may receive null.
            this.ChangeSetId = changeSetId;
            this.OrganizedCommitItemSet = changedFileSet;
        }
    }
}
