/*
 * Pairs repository and working-copy status for one item and decides from them whether the working
 * copy must be synced with the repository. Either status may be null, which the Has properties
 * test, and NeedsSyncWorkingCopyWithRepository checks its cases in a fixed order.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    /// <summary>
    /// Revision status.
    /// </summary>
    public class RevisionStatus
    {
        /// <summary>
        /// Gets Urp.
        /// </summary>
        public Urp Urp { get; private set; }

        /// <summary>
        /// Gets RevisionStatusFromRepository.
        /// </summary>
        public RevisionStatusFromRepository RevisionStatusFromRepository { get; private set; }

        /// <summary>
        /// Gets RevisionStatusFromWorkingCopy.
        /// </summary>
        public RevisionStatusFromWorkingCopy RevisionStatusFromWorkingCopy { get; private set; }

        /// <summary>
        /// Gets a value indicating whether NeedsSyncWorkingCopyWithRepository.
        /// </summary>
        public bool NeedsSyncWorkingCopyWithRepository
        {
            get
            {
                // Cases are checked in order: a tree conflict gives false before anything else,
                // and a locally deleted item then gives true.
                if (this.HasRevisionStatusFromWorkingCopy)
                {
                    if (this.RevisionStatusFromWorkingCopy.TreeConflictStatus == Status.Conflicted)
                    {
                        return false;
                    }

                    if (this.RevisionStatusFromWorkingCopy.LocalContentStatus == Status.Deleted)
                    {
                        return true;
                    }

                    // With both statuses present, the changeset ids decide. Repository 12 and
                    // working copy 10 gives true, 12 and 12 gives false, and a working copy at 15,
                    // ahead of repository 12, throws ProjectCacheMismatchException.
                    if (this.HasRevisionStatusFromRepository)
                    {
                        long repositoryCurrentRevisionValue = this.RevisionStatusFromRepository.LastChangeSetId.ToLong();
                        long workingCopyCurrentRevisionValue = this.RevisionStatusFromWorkingCopy.LastChangeSetId.ToLong();

                        if (repositoryCurrentRevisionValue == workingCopyCurrentRevisionValue)
                        {
                            return false;
                        }
                        else if (repositoryCurrentRevisionValue > workingCopyCurrentRevisionValue)
                        {
                            return true;
                        }

                        throw new ProjectCacheMismatchException(
                                ErrorCodeDetailServerAccessLib.ProjectCacheMismatch,
                                "Server last ChangeSet Id == " + repositoryCurrentRevisionValue + ". Working copy last ChangeSet Id == " + workingCopyCurrentRevisionValue + ". ");
                    }

                    // Working copy only: Normal, Missing, Deleted, Modified and Conflicted need a
                    // sync, and any other status gives false.
                    switch (this.RevisionStatusFromWorkingCopy.LocalContentStatus)
                    {
                        case Status.Normal:
                        case Status.Missing:
                        case Status.Deleted:
                        case Status.Modified:
                        case Status.Conflicted:
                            return true;

                        default:
                            return false;
                    }
                }
                else
                {
                    // No working-copy status: a sync is needed exactly when the repository reports
                    // the item; with neither status present the answer is false.
                    if (this.HasRevisionStatusFromRepository)
                    {
                        return true;
                    }

                    return false;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether HasRevisionStatusFromRepository.
        /// </summary>
        public bool HasRevisionStatusFromRepository
        {
            get
            {
                if (this.RevisionStatusFromRepository != null)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether HasRevisionStatusFromWorkingCopy.
        /// </summary>
        public bool HasRevisionStatusFromWorkingCopy
        {
            get
            {
                if (this.RevisionStatusFromWorkingCopy != null)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RevisionStatus"/> class.
        /// </summary>
        /// <param name="urp">The urp.</param>
        /// <param name="revisionStatusFromRepository">The revision status from repository.</param>
        /// <param name="revisionStatusFromWorkingCopy">The revision status from working copy.</param>
        public RevisionStatus(Urp urp, RevisionStatusFromRepository revisionStatusFromRepository, RevisionStatusFromWorkingCopy revisionStatusFromWorkingCopy)
        {
            // Values are stored as given with no null checks; a null side simply makes the
            // matching Has property false.
            this.Urp = urp;
            this.RevisionStatusFromRepository = revisionStatusFromRepository;
            this.RevisionStatusFromWorkingCopy = revisionStatusFromWorkingCopy;
        }
    }
}
