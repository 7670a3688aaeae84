/*
 * Estimates commit progress on a fixed scale of 0 to 10000 from plain Update calls, per-path
 * Update calls and one UpdateAtCommitted call. In the initial phase, progress creeps up in steps
 * of 90 below 3000. The second notification for any path starts the committing phase, where each
 * Update adds one item's share of the 3000 to 7000 band. UpdateAtCommitted raises progress to at
 * least 7000, and further Updates keep adding that share while the total stays below 10000. Every
 * change adds a non-negative amount or raises to a floor, so progress never decreases.
 */
using System.Collections.Generic;
using System.Globalization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    internal class CommitProgressCalculator
    {
        /// <summary>
        /// Maps each uppercased path to the number of committing-phase updates seen while it was
        /// the current item, capped at assumedProgressCount.
        /// </summary>
        private readonly IDictionary<string, long> notifiedCommitItem2ProgressMap;
        private const long assumedProgressCount = 33L;
        private const long totalProgress = 10000L;
        private const long progressAtCommitting = 3000L;
        private const long progressAtCommitted = 7000L;
        private long progress;
        private CommitProgressStepKind step;
        private string currentItem = "";
        private long oneItemRange = -1;

        public long Progress { get { return this.progress; } }
        public long TotalProgress { get { return totalProgress; } }

        public CommitProgressCalculator()
        {
            this.notifiedCommitItem2ProgressMap = new Dictionary<string, long>();
        }

        public void Update()
        {
            switch (step)
            {
                case CommitProgressStepKind.Initial:
                    var initialProgress = 90L;
                    // Stops the initial phase short of 3000: from 2900, adding 90 gives 2990 and
                    // is allowed, but from 2950 it would give 3040 and is skipped.
                    if (progress + initialProgress < progressAtCommitting)
                    {
                        progress += initialProgress;
                    }
                    break;
                case CommitProgressStepKind.Committing:
                    // Relies on currentItem having been set when the committing phase began, since
                    // the dictionary lookup needs an existing key.
                    IncrementItemProgress();
                    // With four registered paths each update adds 1000, so from 3000 progress
                    // reaches 6000 after three updates and then stops, because 7000 is not below
                    // 7000.
                    if (progress + oneItemRange < progressAtCommitted)
                        progress += oneItemRange;
                    break;
                case CommitProgressStepKind.Committed:
                    if (progress + oneItemRange < totalProgress)
                        progress += oneItemRange;
                    break;
            }
        }

        public void Update(string filePath)
        {
            if (filePath == null) throw new System.ArgumentNullException("filePath");
            // Uppercasing with the current culture makes paths that differ only in case count as
            // one item.
            string upper = filePath.ToUpper(CultureInfo.CurrentCulture);
            if (!notifiedCommitItem2ProgressMap.ContainsKey(upper))
            {
                // The first sighting of a path only registers it, which counts it toward the
                // divisor for the per-item range.
                notifiedCommitItem2ProgressMap.Add(upper, 0L);
            }
            else
            {
                // The second sighting of any path starts the committing phase once; later
                // sightings only move currentItem.
                if (string.IsNullOrEmpty(currentItem))
                {
                    UpdateOneItemRange();
                    step = CommitProgressStepKind.Committing;
                    progress = (progress < progressAtCommitting) ? progressAtCommitting : progress;
                }
                currentItem = upper;
            }
        }

        public void UpdateAtCommitted()
        {
            UpdateOneItemRange();
            progress = (progress < progressAtCommitted) ? progressAtCommitted : progress;
            step = CommitProgressStepKind.Committed;
        }

        private void UpdateOneItemRange()
        {
            // This divides by the map count, taken as one when no path has been notified yet. The
            // range is computed only once and is reused in the committed phase.
            if (oneItemRange < 0L)
                oneItemRange = (progressAtCommitted - progressAtCommitting) / System.Math.Max(1, notifiedCommitItem2ProgressMap.Count);
        }

        private void IncrementItemProgress()
        {
            long value = notifiedCommitItem2ProgressMap[currentItem];
            value += 1L;
            if (value > assumedProgressCount)
                value = assumedProgressCount;
            notifiedCommitItem2ProgressMap[currentItem] = value;
        }
    }
}
