/*
 * Wraps the change set id of one module revision as a data contract.
 */
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation
{
    /// <summary>
    /// リビジョン情報です。
    /// </summary>
    [DataContract]
    public class RevisionInfo
    {
        /// <summary>
        /// リビジョンを取得します。
        /// </summary>
        [DataMember]
        public ChangeSetId ChangeSetId { get; private set; }

        /// <summary>
        /// <see cref="RevisionInfo"/> クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="changeSetId">リビジョン</param>
        public RevisionInfo(ChangeSetId changeSetId)
        {
            // A null id is rejected here. ModuleRevisionInfoContainer relies on this when it reads
            // ChangeSetId from every non-null RevisionInfo, and it marks a missing module with a
            // null RevisionInfo instead.
            ArgumentChecker.CheckNull(changeSetId, "changeSetId");
            ChangeSetId = changeSetId;
        }
    }
}
