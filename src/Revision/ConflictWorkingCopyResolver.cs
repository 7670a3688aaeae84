/*
 * Finds working-copy targets in a conflict condition and settles them in favour of the working
 * copy. ResolveConflictAsWorkingCopy reads each target's working-copy status and keeps those that
 * match a rule, which depends on whether the path also exists in the repository. Missing items
 * with an invalid last change set are rolled back, synced and deleted from disk. The rest are
 * synced with working-copy preference, and whatever still shows as conflicted is resolved. Status
 * is then read again to report replaced roots, the added or replaced paths under them, and whether
 * every other target is now normal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.IO;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Collection;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    /// <summary>
    /// Holds no per-call state; each call reads status again from the working copy through the
    /// accessor.
    /// </summary>
    internal class ConflictWorkingCopyResolver
    {
        /// <summary>
        /// Logger obtained for this instance; every step logs its selected paths.
        /// </summary>
        private readonly ILogger logger_;

        /// <summary>
        /// Gives access to working-copy status, repository paths, sync, rollback and resolve.
        /// </summary>
        private RevisionServiceAccessor revisionServiceAccessor_;

        /// <summary>
        /// Turns the absolute longest common path of a set of targets into a Urp so a whole subtree
        /// can be queried at once.
        /// </summary>
        private IUrpCreator urpCreator_;

        /// <summary>
        /// Both dependencies go through ArgumentChecker.CheckNull before they are stored.
        /// </summary>
        public ConflictWorkingCopyResolver(RevisionServiceAccessor revisionServiceAccessor, IUrpCreator urpCreator)
        {
            ArgumentChecker.CheckNull(revisionServiceAccessor, "revisionServiceAccessor");
            ArgumentChecker.CheckNull(urpCreator, "urpCreator");

            logger_ = LoggerManager.Instance.GetLoggerByObject(this);

            revisionServiceAccessor_ = revisionServiceAccessor;
            urpCreator_ = urpCreator;
        }

        /// <summary>
        /// Returns the parameterless result, with IsDetectedConflictConditions false, when nothing
        /// is selected. Otherwise it returns a result with that flag set to true.
        /// </summary>
        public ResolveConflictAsWorkingCopyResult ResolveConflictAsWorkingCopy(IList<Urp> targets, Depth depth)
        {
            ArgumentChecker.CheckNull(targets, "targets");

            // An empty target list needs no status query and gives the empty result.
            if (targets.Any() == false)
            {
                return new ResolveConflictAsWorkingCopyResult();
            }

            IDictionary<Urp, RevisionStatusFromWorkingCopy> conflictConditionTargets
                = SelectConflictConditionTargets(targets, depth);

            if (conflictConditionTargets.Any() == false)
            {
                logger_.Info("Does not exist conflict condition targets.");
                return new ResolveConflictAsWorkingCopyResult();
            }

            logger_.Info("Exist conflict condition targets.");

            // This has to run before the add-conflict lookups below, because those read status
            // again and should see the state after the sync and resolve.
            ResolveConflict(conflictConditionTargets);

            // Of the conflict condition targets, only those whose content status is now Replaced
            // are kept, in input order.
            IEnumerable<Urp> conflictForAddRootTargets = GetConflictForAddRootTargets(conflictConditionTargets.Keys);

            // Collects every Added or Replaced path at or below the replaced roots, so whole added
            // subtrees are reported and not only their roots.
            IEnumerable<Urp> conflictForAddTargets = GetConflictForAddTargets(conflictForAddRootTargets);

            logger_.Info("GetConflictForAddRootTargets:" + Environment.NewLine + "{0}"
                , conflictForAddRootTargets.Select(x => x.FullPath).ToIndentedString());

            // The normal-status check runs over all original targets, not just the conflict ones,
            // while ignoring the collected add-conflict paths.
            return new ResolveConflictAsWorkingCopyResult(
                 conflictForAddRootTargets
                , conflictForAddTargets
                , IsAllTargetStatusNormalWithoutConflictForAddTargets(targets, conflictForAddTargets , depth));
        }

        /// <summary>
        /// Reads status at the requested depth, then applies the selection rules in the overload
        /// that takes a status map.
        /// </summary>
        private IDictionary<Urp, RevisionStatusFromWorkingCopy> SelectConflictConditionTargets(IList<Urp> targets, Depth depth)
        {
            IDictionary<Urp, RevisionStatusFromWorkingCopy> targetRevisionStatus
                = GetRevisionStatusFromWorkingCopy(targets, depth);

            logger_.Info("GetRevisionStatusFromWorkingCopy Count = {0}", targetRevisionStatus.Count());

            IDictionary<Urp, RevisionStatusFromWorkingCopy> conflictConditionTargets
                 = SelectConflictConditionTargets(targetRevisionStatus);

            logger_.Info("SelectConflictConditionTargets depth={0}" + Environment.NewLine + "{1}", depth, conflictConditionTargets.Keys.Select(x => x.FullPath).ToIndentedString());

            return conflictConditionTargets;
        }

        /// <summary>
        /// The two steps split the targets on IsConflictForMissingTarget, so each target is handled
        /// by exactly one of them.
        /// </summary>
        private void ResolveConflict(IDictionary<Urp, RevisionStatusFromWorkingCopy> conflictConditionTarget2RevisionStatus)
        {
            ResolveConflictForChanged(conflictConditionTarget2RevisionStatus);

            ResolveConflictForMissing(conflictConditionTarget2RevisionStatus);
        }

        /// <summary>
        /// Handles every selected target that is not a missing item with an invalid change set.
        /// </summary>
        private void ResolveConflictForChanged(IDictionary<Urp, RevisionStatusFromWorkingCopy> conflictConditionTarget2RevisionStatus)
        {
            IDictionary<Urp, RevisionStatusFromWorkingCopy> targets
                = conflictConditionTarget2RevisionStatus
                  .Where(x => IsConflictForMissingTarget(x.Value) == false)
                  .ToDictionary(x => x.Key, x => x.Value);

            if (targets.Any() == false)
            {
                return;
            }

            // Syncs targets that are modified, and also those not yet conflicted. A target that is
            // already tree- or property-conflicted and not modified skips the sync. For example,
            // tree-conflicted with Normal content is skipped, while tree-conflicted with Modified
            // content is synced again.
            ChangeRevisionStatusToConflict(targets.Where(x => IsConflictForModifyTarget(x.Value) || IsConflictedTarget(x.Value) == false)
                                                  .Select(x => x.Key)
                                                  .ToList());
                
            // Runs on all targets of this step, whether or not they were synced, and resolves only
            // those whose fresh status is conflicted.
            ResolveConflictAsWorkingCopy(targets);
        }

        /// <summary>
        /// Handles items whose content is Missing and whose last change set id is Invalid.
        /// </summary>
        private void ResolveConflictForMissing(IDictionary<Urp, RevisionStatusFromWorkingCopy> conflictConditionTarget2RevisionStatus)
        {
            IList<Urp> targets
                = conflictConditionTarget2RevisionStatus.Where(x => IsConflictForMissingTarget(x.Value))
                                                        .Select(x => x.Key)
                                                        .ToList();

            if (targets.Any() == false)
            {
                return;
            }

            // Rollback, then sync, then delete: the local item is removed from disk only after the
            // sync has run, so it ends up missing again.
            RollbackConflictedForMissing(targets);
            GetLatestVersionFromRepository(targets);
            ChangeRevisionStatusToMissing(targets);            
        }

        /// <summary>
        /// Builds a set of full paths from the repository under the longest common path of all
        /// keys, then checks each target's status against it. Conflicted targets are always kept.
        /// Targets present in the repository are kept when added, replaced, missing with an invalid
        /// change set, or modified. Targets absent from the repository are kept when deleted or
        /// replaced. For example, an Added file is kept only if the repository already has that
        /// path.
        /// </summary>
        private IDictionary<Urp, RevisionStatusFromWorkingCopy> SelectConflictConditionTargets(IDictionary<Urp, RevisionStatusFromWorkingCopy> target2RevisionStatuses)
        {
            IEnumerable<string> relativeReposirotyPaths
                = new HashSet<string>(revisionServiceAccessor_
                                        .GetAllPathsFromRepository(urpCreator_.CreateUrpFromAbsolutePath(target2RevisionStatuses.Keys.Select(x => x.FullPath).GetLongestCommonPath()))
                                        .Select(x => x.FullPath)) ;

            logger_.Info("urpListFromRepository:" + Environment.NewLine + "{0}", relativeReposirotyPaths.ToIndentedString());

            IDictionary<Urp, RevisionStatusFromWorkingCopy> conflictConditionTargets
                = new Dictionary<Urp, RevisionStatusFromWorkingCopy>();

            foreach (var target2RevisionStatus in target2RevisionStatuses)
            {
                RevisionStatusFromWorkingCopy revisionStatus = target2RevisionStatus.Value;

                // Targets without a status are never selected.
                if (revisionStatus != null)
                {
                    logger_.Debug("RevisionStatus Urp={0}, LocalContentStatus={1}, LocalPropertyStatus={2}, TreeConflictStatus={3}"
                        , target2RevisionStatus.Key.FullPath
                        , revisionStatus.LocalContentStatus
                        , revisionStatus.LocalPropertyStatus
                        , revisionStatus.TreeConflictStatus);

                    if (IsConflictedTarget(revisionStatus))
                    {
                        conflictConditionTargets.Add(target2RevisionStatus);
                    }
                    else if (relativeReposirotyPaths.Contains(target2RevisionStatus.Key.FullPath))
                    {
                        if (IsConflictForAddTarget(revisionStatus) || IsConflictForMissingTarget(revisionStatus) || IsConflictForModifyTarget(revisionStatus))
                        {
                            conflictConditionTargets.Add(target2RevisionStatus);
                        }
                    }
                    else
                    {
                        if (IsConflictForDeleteTarget(revisionStatus) || IsConflictForReplaceTarget(revisionStatus))
                        {
                            conflictConditionTargets.Add(target2RevisionStatus);
                        }
                    }
                }
            }

            return conflictConditionTargets;
        }

        /// <summary>
        /// Syncs with working-copy preference. A TreeConflictException is logged and not rethrown,
        /// so the resolve step that follows still runs.
        /// </summary>
        private void ChangeRevisionStatusToConflict(IList<Urp> targets)
        {
            try
            {
                revisionServiceAccessor_.SyncWorkingCopyWithRepository(targets, new SyncWorkingCopyWithRepositoryArgs(false, ConflictResolutionOption.WorkingCopy));
            }
            catch (TreeConflictException ex)
            {
                logger_.Info("Occured a tree conflict. using the resolve method, resolve conflict. Accept a Working Copy.", ex);
            }
        }

        private void RollbackConflictedForMissing(IList<Urp> missingTargets)
        {
            revisionServiceAccessor_.RollbackModification(missingTargets);
        }

        /// <summary>
        /// Same sync as the conflict step, but any exception here goes to the caller.
        /// </summary>
        private void GetLatestVersionFromRepository(IList<Urp> targets)
        {
            revisionServiceAccessor_.SyncWorkingCopyWithRepository(targets, new SyncWorkingCopyWithRepositoryArgs(false, ConflictResolutionOption.WorkingCopy));
        }

        /// <summary>
        /// Deletes the file if one exists, otherwise the folder. A path that exists as neither is
        /// left alone.
        /// </summary>
        private void ChangeRevisionStatusToMissing(IList<Urp> missingTargets)
        {
            foreach (Urp target in missingTargets)
            {
                if (FileAccessor.Exists(target.FullPath))
                {
                    FileAccessor.DeleteFile(target.FullPath);
                }
                else if (DirectoryAccessor.Exists(target.FullPath))
                {
                    DirectoryAccessor.DeleteFolder(target.FullPath);
                }
            }
        }

        /// <summary>
        /// Re-reads status under the targets' common path and passes only the still-conflicted
        /// targets to Resolve with ConflictHandling.Working.
        /// </summary>
        private void ResolveConflictAsWorkingCopy(IDictionary<Urp, RevisionStatusFromWorkingCopy> conflictTarget2RevisionStatus)
        {
            if (conflictTarget2RevisionStatus.Any() == false)
            {
                return;
            }

            IList<Urp> conflictedTargets = GetConflictedTargetUrpList(conflictTarget2RevisionStatus.Keys.ToList());

            logger_.Info("GetConflictedTargetUrpList:" + Environment.NewLine + "{0}", conflictedTargets.Select(x => x.FullPath).ToIndentedString());

            // Resolve is called only when at least one target is still conflicted.
            if (conflictedTargets.Any())
            {
                logger_.Info("[IN] Resolve.");
                revisionServiceAccessor_.Resolve(conflictedTargets, ConflictHandling.Working);
                logger_.Info("[OUT] Resolve.");
            }
        }

        /// <summary>
        /// Non-recursive lookup: a target is returned only if its own status is conflicted.
        /// </summary>
        private IList<Urp> GetConflictedTargetUrpList(IList<Urp> targets)
        {
            if (targets.Any() == false)
            {
                return new List<Urp>();
            }

            return GetTargetsFromWorkingCopy(targets, false, revisionStatus => IsConflictedTarget(revisionStatus));
        }

        /// <summary>
        /// Only the given targets themselves can match, not paths below them. Input order is kept.
        /// </summary>
        private IEnumerable<Urp> GetConflictForAddRootTargets(IEnumerable<Urp> targets)
        {
            if (targets.Any() == false)
            {
                return new List<Urp>();
            }

            IEnumerable<Urp> matchedTargets = GetTargetsFromWorkingCopy(targets, false, revisionStatus => IsConflictForAddRootTarget(revisionStatus));

            return targets.Where(key => matchedTargets.Contains(key)).ToList();
        }

        /// <summary>
        /// Recursive lookup: every Added or Replaced path at or below any root is returned,
        /// including the roots.
        /// </summary>
        private IEnumerable<Urp> GetConflictForAddTargets(IEnumerable<Urp> additionalConflictRootTargets)
        {
            if (additionalConflictRootTargets.Any() == false)
            {
                return new List<Urp>();
            }

            IList<Urp> additionalConflictTargets
                = GetTargetsFromWorkingCopy(additionalConflictRootTargets, true, revisionStatus => IsConflictForAddTarget(revisionStatus));

            return additionalConflictTargets;
        }

        /// <summary>
        /// True when every target with a non-null status is normal or is among the add-conflict
        /// paths. For example, a Modified file that is not under a replaced root makes the result
        /// false. Targets whose status is null are ignored.
        /// </summary>
        private bool IsAllTargetStatusNormalWithoutConflictForAddTargets(IEnumerable<Urp> targets, IEnumerable<Urp> additionalConflictTargets, Depth depth)
        {
            HashSet<Urp> additionalConflictSet = new HashSet<Urp>(additionalConflictTargets);

            bool isAllTargetStatusNormalWithoutConflictTargets 
                = GetRevisionStatusFromWorkingCopy(targets, depth)
                  .Any(x => x.Value != null && IsNormalTarget(x.Value) == false && additionalConflictSet.Contains(x.Key) == false) == false;

            return isAllTargetStatusNormalWithoutConflictTargets;
        }

        /// <summary>
        /// Normal means Normal content together with Normal or None property status.
        /// </summary>
        private static bool IsNormalTarget(RevisionStatusFromWorkingCopy revisionStatus)
        {
            if (revisionStatus == null)
            {
                return false;
            }

            if (revisionStatus.LocalContentStatus == Status.Normal)
            {
                if (revisionStatus.LocalPropertyStatus == Status.Normal || revisionStatus.LocalPropertyStatus == Status.None)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Only tree and property conflict status are checked here.
        /// </summary>
        private static bool IsConflictedTarget(RevisionStatusFromWorkingCopy revisionStatus)
        {
            if (revisionStatus == null)
            {
                return false;
            }

            if (revisionStatus.TreeConflictStatus == Status.Conflicted || revisionStatus.LocalPropertyStatus == Status.Conflicted)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Matches Replaced content only, the same test as IsConflictForReplaceTarget.
        /// </summary>
        private static bool IsConflictForAddRootTarget(RevisionStatusFromWorkingCopy revisionStatus)
        {
            if (revisionStatus == null)
            {
                return false;
            }

            if (revisionStatus.LocalContentStatus == Status.Replaced)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Matches Added or Replaced content.
        /// </summary>
        private static bool IsConflictForAddTarget(RevisionStatusFromWorkingCopy revisionStatus)
        {
            if (revisionStatus == null)
            {
                return false;
            }

            if (revisionStatus.LocalContentStatus == Status.Added || revisionStatus.LocalContentStatus == Status.Replaced)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Added, Replaced and Missing content never count as a modify conflict, even when the
        /// property status is Modified. Otherwise a Modified content status or a Modified property
        /// status counts.
        /// </summary>
        private static bool IsConflictForModifyTarget(RevisionStatusFromWorkingCopy revisionStatus)
        {
            if (revisionStatus == null)
            {
                return false;
            }

            if (revisionStatus.LocalContentStatus == Status.Added || revisionStatus.LocalContentStatus == Status.Replaced)
            {
                return false;
            }

            if (revisionStatus.LocalContentStatus == Status.Missing)
            {
                return false;
            }

            if (revisionStatus.LocalContentStatus == Status.Modified || revisionStatus.LocalPropertyStatus == Status.Modified)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Matches Deleted content; this is used only for paths absent from the repository.
        /// </summary>
        private static bool IsConflictForDeleteTarget(RevisionStatusFromWorkingCopy revisionStatus)
        {
            if (revisionStatus == null)
            {
                return false;
            }

            if (revisionStatus.LocalContentStatus == Status.Deleted)
            {
                return true;
            }

            return false;
        }

        private static bool IsConflictForReplaceTarget(RevisionStatusFromWorkingCopy revisionStatus)
        {
            if (revisionStatus == null)
            {
                return false;
            }

            if (revisionStatus.LocalContentStatus == Status.Replaced)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Both conditions are required: a Missing item that has a valid last change set does not
        /// match.
        /// </summary>
        private static bool IsConflictForMissingTarget(RevisionStatusFromWorkingCopy revisionStatus)
        {
            if (revisionStatus == null)
            {
                return false;
            }

            if (revisionStatus.LocalContentStatus == Status.Missing && revisionStatus.LastChangeSetId == ChangeSetId.Invalid)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// For TargetOnly, the whole tree under the targets' longest common path is read at
        /// Infinity depth, and only the requested targets are kept. Targets missing from that
        /// result are dropped. For example, C:\w\a.txt and C:\w\b.txt lead to one recursive query
        /// on C:\w and a map with at most those two keys. Other depths query the targets directly.
        /// </summary>
        private IDictionary<Urp, RevisionStatusFromWorkingCopy> GetRevisionStatusFromWorkingCopy(IEnumerable<Urp> targets, Depth depth)
        {
            if (targets.Any() == false)
            {
                return new Dictionary<Urp, RevisionStatusFromWorkingCopy>();
            }

            if (depth == Depth.TargetOnly)
            {
                string commonPath
                    = targets.Select(x => x.FullPath).GetLongestCommonPath();

                var parentRevisionStatuses
                    = revisionServiceAccessor_.GetRevisionStatusFromWorkingCopy(new List<Urp> { urpCreator_.CreateUrpFromAbsolutePath(commonPath) }, Depth.Infinity);

                return targets.Where(key => parentRevisionStatuses.ContainsKey(key)).ToDictionary(key => key, key => parentRevisionStatuses[key]);
            }
            else
            {
                return revisionServiceAccessor_.GetRevisionStatusFromWorkingCopy(targets, depth);
            }
        }

        /// <summary>
        /// Reads the full status tree under the targets' common path and collects every path whose
        /// non-null status satisfies the predicate. The result is then narrowed to the targets
        /// themselves or, when recursive, to paths at or below them.
        /// </summary>
        private IList<Urp> GetTargetsFromWorkingCopy(IEnumerable<Urp> targets , bool isRecursive, Func<RevisionStatusFromWorkingCopy, bool> funcIsTarget)
        {
            if (targets.Any() == false)
            {
                return new List<Urp>();
            }

            string commonPath = targets.Select(x => x.FullPath).GetLongestCommonPath();

            IDictionary<Urp, RevisionStatusFromWorkingCopy> parentRevisionStatuses
                = revisionServiceAccessor_.GetRevisionStatusFromWorkingCopy(new List<Urp> { urpCreator_.CreateUrpFromAbsolutePath(commonPath) }, Depth.Infinity);

            HashSet<Urp> matchedTargets = new HashSet<Urp>();

            foreach (KeyValuePair<Urp, RevisionStatusFromWorkingCopy> parentRevisionStatus in parentRevisionStatuses)
            {
                if (parentRevisionStatus.Value != null && funcIsTarget(parentRevisionStatus.Value))
                {
                    matchedTargets.Add(parentRevisionStatus.Key);
                }
            }

            if (isRecursive)
            {
                IList<Urp> matchedTargetsRecurive = new List<Urp>();

                // The result is ordered by target first, then by the order in which the set
                // enumerates its matches.
                foreach (Urp target in targets)
                {
                    foreach (Urp matchedTarget in matchedTargets)
                    {
                        // A match is the root itself or a path below it, so a root at C:\a\b does
                        // not match C:\a\bc. A match under two roots is added once.
                        string rootPath = target.FullPath.TrimEnd(System.IO.Path.DirectorySeparatorChar);
                        if ((matchedTarget.FullPath == target.FullPath || matchedTarget.FullPath.StartsWith(rootPath + System.IO.Path.DirectorySeparatorChar))
                            && matchedTargetsRecurive.Contains(matchedTarget) == false)
                        {
                            matchedTargetsRecurive.Add(matchedTarget);
                        }
                    }
                }

                return matchedTargetsRecurive;
            }
            else
            {
                // Without recursion, the result is the targets whose own status matched, in input
                // order.
                return targets.Where(key => matchedTargets.Contains(key)).ToList();
            }
        }
    }
}
