using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    /// <summary>
    /// Revision status from repository.
    /// </summary>
    public class RevisionStatusFromRepository
    {
        /// <summary>
        /// Gets Urp.
        /// </summary>
        public Urp Urp { get; private set; }

        /// <summary>
        /// Gets NodeKind.
        /// </summary>
        public NodeKind NodeKind { get; private set; }

        /// <summary>
        /// Gets LastChangeSetId.
        /// </summary>
        public ChangeSetId LastChangeSetId { get; private set; }

        /// <summary>
        /// Gets LastCommittedAccountInfo.
        /// </summary>
        public AccountInfo LastCommittedAccountInfo { get; private set; }

        /// <summary>
        /// Gets LastCommittedDateTime.
        /// </summary>
        public DateTime LastCommittedDateTime { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="RevisionStatusFromRepository"/> class.
        /// </summary>
        /// <param name="urp">urp.</param>
        /// <param name="nodeKind">nodeKind.</param>
        /// <param name="lastChangeSetId">lastChangeSetId.</param>
        /// <param name="lastCommittedAccountInfo">lastAuthor.</param>
        /// <param name="lastCommittedDateTime">lastCommittedDateTime.</param>
        internal RevisionStatusFromRepository(
            Urp urp,
            NodeKind nodeKind,
            ChangeSetId lastChangeSetId,
            AccountInfo lastCommittedAccountInfo,
            DateTime lastCommittedDateTime)
        {
            this.Urp = urp;
            this.NodeKind = nodeKind;
            // The last change set id is compared by RevisionStatus with the working copy's id to
            // decide whether syncing is needed.
            this.LastChangeSetId = lastChangeSetId;
            this.LastCommittedAccountInfo = lastCommittedAccountInfo;
            this.LastCommittedDateTime = lastCommittedDateTime;
        }
    }
}
