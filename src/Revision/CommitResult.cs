/*
 * Carries the ID of the change set a commit produced; the constructor stores it as given, and the
 * private setter keeps it fixed afterwards.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    /// <summary>
    /// Commit操作の結果
    /// </summary>
    public class CommitResult
    {
        /// <summary>
        /// 新規に作成されたChangeSetのIDを取得します。
        /// 編集対象に差分がなく、新規に作成されなかった場合はNullを返します。
        /// </summary>
        public ChangeSetId ChangeSetId { get; private set; }

        public CommitResult(ChangeSetId changeSetId)
        {
            this.ChangeSetId = changeSetId;
        }
    }
}
