using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    /// <summary>
    /// Revision status from working copy.
    /// </summary>
    public class RevisionStatusFromWorkingCopy
    {
        /// <summary>
        /// Gets Urp.
        /// </summary>
        public Urp Urp { get; private set; }

        /// <summary>
        /// Gets LocalContentStatus.
        /// </summary>
        public Status LocalContentStatus { get; private set; }

        /// <summary>
        /// Gets LocalPropertyStatus.
        /// </summary>
        public Status LocalPropertyStatus { get; private set; }

        /// <summary>
        /// Gets LastChangeSetId.
        /// </summary>
        public ChangeSetId LastChangeSetId { get; private set; }

        /// <summary>
        /// Gets LastChangeUser.
        /// </summary>
        public string LastChangeUser { get; private set; }

        /// <summary>
        /// Gets LastChangeDateTime.
        /// </summary>
        public DateTime LastChangeDateTime { get; private set; }

        /// <summary>
        /// Gets TreeConflictStatus.
        /// </summary>
        public Status TreeConflictStatus { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="RevisionStatusFromWorkingCopy"/> class.
        /// </summary>
        /// <param name="urp">urp.</param>
        /// <param name="localContentStatus">localContentStatus.</param>
        /// <param name="localPropertyStatus">localPropertyStatus.</param>
        /// <param name="lastChangeSetId">lastChangeSetId.</param>
        /// <param name="lastChangeUser">lastChangeUser.</param>
        /// <param name="lastChangeDateTime">lastChangeDateTime.</param>
        /// <param name="treeConflictStatus">treeConflictStatus.</param>
        public RevisionStatusFromWorkingCopy(
            Urp urp,
            Status localContentStatus,
            Status localPropertyStatus,
            ChangeSetId lastChangeSetId,
            string lastChangeUser,
            DateTime lastChangeDateTime,
            Status treeConflictStatus = Status.None)
        {
            this.Urp = urp;
            this.LocalContentStatus = localContentStatus;
            this.LocalPropertyStatus = localPropertyStatus;
            this.LastChangeSetId = lastChangeSetId;
            this.LastChangeUser = lastChangeUser;
            this.LastChangeDateTime = lastChangeDateTime;
            this.TreeConflictStatus = treeConflictStatus;
        }
    }
}
