/*
 * Read-only result of a lock-status comparison: a same-or-not flag plus the list of paths it
 * reports.
 */
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Client
{
    /// <summary>
    /// ResultOfComparingLockStatus.
    /// </summary>
    internal class ResultOfComparingLockStatus
    {
        private readonly bool isSame_;
        private readonly IList<LockedPath> remoteUnlockedPaths_;

        /// <summary>
        /// Gets Same.
        /// </summary>
        public bool IsSame
        {
            get
            {
                return this.isSame_;
            }
        }

        /// <summary>
        /// Gets RemoteUnlockedPaths.
        /// </summary>
        public IList<LockedPath> RemoteUnlockedPaths
        {
            get
            {
                return this.remoteUnlockedPaths_;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ResultOfComparingLockStatus"/> class.
        /// </summary>
        /// <param name="isSame">isSame.</param>
        /// <param name="remoteUnlockedPaths">remoteUnlockedPaths.</param>
        public ResultOfComparingLockStatus(bool isSame, IList<LockedPath> remoteUnlockedPaths)
        {
            this.isSame_ = isSame;

            // A null list becomes an empty one, so RemoteUnlockedPaths never returns null. A
            // non-null list is kept as the same reference rather than copied, so later changes the
            // caller makes to it remain visible here.
            if (remoteUnlockedPaths == null)
            {
                this.remoteUnlockedPaths_ = new List<LockedPath>();
            }
            else
            {
                this.remoteUnlockedPaths_ = remoteUnlockedPaths;
            }
        }
    }
}
