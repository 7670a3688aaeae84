/*
 * Result of resolving conflicts toward the working copy: the replaced root paths, the added or
 * replaced paths under them, whether all other targets ended normal, and whether any conflict
 * condition was found at all.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    public class ResolveConflictAsWorkingCopyResult
    {
        public IEnumerable<Urp> ConflictForAddRootTargets { get; private set; }

        public IEnumerable<Urp> ConflictForAddTargets { get; private set; }

        /// <summary>
        /// Set only by the constructors. CommittedToServer returns it unchanged.
        /// </summary>
        private bool isAllTargetStatusNormalWithoutConflictForAddTargets_;
        public bool CommittedToServer
        {
            get
            {
                return this.isAllTargetStatusNormalWithoutConflictForAddTargets_;
            }
        }

        public bool IsDetectedConflictConditions { get; private set; }

        /// <summary>
        /// Used when no conflict condition was found: both collections are empty and both flags are
        /// false.
        /// </summary>
        public ResolveConflictAsWorkingCopyResult()
        {
            ConflictForAddRootTargets = new List<Urp>();
            ConflictForAddTargets = new List<Urp>();

            this.isAllTargetStatusNormalWithoutConflictForAddTargets_ = false;

            IsDetectedConflictConditions = false;
        }

        /// <summary>
        /// Used after conflicts were handled: IsDetectedConflictConditions is always true, and the
        /// given sequences are stored by reference after their null checks.
        /// </summary>
        public ResolveConflictAsWorkingCopyResult(
              IEnumerable<Urp> additionalConflictRootTargets
            , IEnumerable<Urp> additionalConflictTargets
            , bool isAllTargetStatusNormalWithoutConflictForAddTargets)
        {
            ArgumentChecker.CheckNull(additionalConflictRootTargets, "additionalConflictRootTargets");
            ArgumentChecker.CheckNull(additionalConflictTargets, "additionalConflictTargets");

            ConflictForAddRootTargets = additionalConflictRootTargets;
            ConflictForAddTargets = additionalConflictTargets;
            this.isAllTargetStatusNormalWithoutConflictForAddTargets_ = isAllTargetStatusNormalWithoutConflictForAddTargets;
            IsDetectedConflictConditions = true;
        }
    }
}
