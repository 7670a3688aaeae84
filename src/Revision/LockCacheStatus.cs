namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Collection;

    /// <summary>
    /// Status for lock cache
    /// </summary>
    public class LockCacheStatus
    {
        /// <summary>
        /// Is cache reliable.
        /// </summary>
        private bool isReliable_;

        /// <summary>
        /// Is cache updated.
        /// </summary>
        private bool isUpdated_;

        /// <summary>
        /// Unlocked targets.
        /// </summary>
        private IEnumerable<Urp> unlockedTargets_;

        /// <summary>
        /// Gets a value indicating whether cache is reliable.
        /// </summary>
        public bool IsCacheReliable
        {
            get { return this.isReliable_; }
        }

        /// <summary>
        /// Gets a value indicating whether cache is updated.
        /// </summary>
        public bool IsCacheUpdated
        {
            get { return this.isUpdated_; }
        }

        /// <summary>
        /// Gets the unlock targets.
        /// </summary>
        public IEnumerable<Urp> UnlockedTargets
        {
            get { return this.unlockedTargets_; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LockCacheStatus"/> class.
        /// </summary>
        /// <param name="isCacheReliable">value of IsCacheReliable property.</param>
        /// <param name="isCacheUpdated">value of IsCacheUpdated property.</param>
        /// <param name="unlockedTargets">value of UnlockedTargets property.</param>
        public LockCacheStatus(bool isCacheReliable, bool isCacheUpdated, IEnumerable<Urp> unlockedTargets)
        {
            // Only the collection is null-checked; it is stored as given, not copied, so a lazy
            // sequence is re-evaluated each time UnlockedTargets or ToString enumerates it.
            if (unlockedTargets == null)
            {
                throw new ArgumentNullException(nameof(unlockedTargets));
            }

            this.isReliable_ = isCacheReliable;
            this.isUpdated_ = isCacheUpdated;
            this.unlockedTargets_ = unlockedTargets;
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>Framered string format</returns>
        public override string ToString()
        {
            // Lists the FullPath of each unlocked target joined by "|", e.g. "a|b" for two
            // targets.
            return string.Format(CultureInfo.CurrentCulture, "isReliable={0} isUpdated={1} unlockedTargets={2}", this.isReliable_, this.isUpdated_, EnumeratorHelper.ToString(this.unlockedTargets_.Select(x => x.FullPath), "|"));
        }
    }
}
