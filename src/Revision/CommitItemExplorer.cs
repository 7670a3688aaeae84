/*
 * Sorts the items of a Subversion commit into sets: added, deleted and edited files; added,
 * deleted and property-modified directories; items it does not handle; and user-specified entries
 * that the commit leaves unchanged. The constructor subscribes OnCommitting to the commit
 * arguments' Committing event, and that event drives Explorer. Explorer turns each item's absolute
 * path into an Rpr and routes it by node kind to OnFile or OnDirectory, and each of those tests
 * the item's commit-type flags. For a deleted directory, a recursive status walk adds everything
 * beneath it to the deleted sets. The sets are filled only inside that event, so Update must be
 * called after the commit to cover the case where no event arrived.
 */
using SharpSvn;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Converter;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Collection;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    /// <summary>
    /// Svn Operation Commit Explorer
    /// </summary>
    class CommitItemExplorer : ICommitItemProvider
    {
        private readonly ILogger logger;
        /// <summary>
        /// Set as soon as a Committing event arrives, even before its arguments are checked; Update
        /// uses it to tell whether Explorer has already computed the unchanged entries.
        /// </summary>
        private bool isCommittingEventReceived_;

        private readonly IUrpCreator urpCreator;
        private readonly HashSet<Rpr> userSpecifiedEntries_;
        private HashSet<Rpr> unhandledEntries_;
        private HashSet<Rpr> unchangedEntries_;
        private HashSet<Rpr> propertiesModifiedDirectories_;
        private HashSet<Rpr> deletedDirectories_;
        private HashSet<Rpr> addedDirectories_;
        private HashSet<Rpr> addedFiles_;
        private HashSet<EditedEntryInfo> editedFiles_;
        private HashSet<Rpr> deletedFiles_;

        #region Public purpose
        /// <summary>
        /// Each property returns the live set itself, not a copy, so callers see whatever the
        /// Committing handler has added so far.
        /// </summary>
        public IEnumerable<Rpr> PropertiesModifiedDirectories { get { return propertiesModifiedDirectories_; } }
        public IEnumerable<Rpr> DeletingDirectories { get { return deletedDirectories_; } }
        public IEnumerable<Rpr> AddingDirectories { get { return addedDirectories_; } }
        public IEnumerable<Rpr> DeletingFiles { get { return deletedFiles_; } }
        public IEnumerable<EditedEntryInfo> EditedFiles { get { return editedFiles_; } }
        public IEnumerable<Rpr> AddingFiles { get { return addedFiles_; } }
        public IEnumerable<Rpr> UnhandledEntries { get { return unhandledEntries_; } }
        public IEnumerable<Rpr> UnchangedEntries { get { return unchangedEntries_; } }
        public IEnumerable<Rpr> UserSpecifiedEntries { get { return userSpecifiedEntries_; } }
        #endregion

        public CommitItemExplorer(SvnClientArgsWithCommit svnCommitArgs, IUrpCreator urpCreator, IEnumerable<Urp> userSpecifiedEntries)
        {
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
            this.urpCreator = urpCreator;
            unhandledEntries_ = new HashSet<Rpr>();
            unchangedEntries_ = new HashSet<Rpr>();
            propertiesModifiedDirectories_ = new HashSet<Rpr>();
            deletedDirectories_ = new HashSet<Rpr>();
            addedDirectories_ = new HashSet<Rpr>();
            addedFiles_ = new HashSet<Rpr>();
            // Edited files use a custom comparer, which UpdateUnchangedFiles relies on when it
            // probes the set with an EditedEntryInfo built from a bare Rpr.
            editedFiles_ = new HashSet<EditedEntryInfo>(new EditedEntryInfoPathComparer());
            deletedFiles_ = new HashSet<Rpr>();

            // Converted to Rpr so that UpdateUnchangedFiles can look them up directly in the
            // change sets, which hold Rpr values.
            this.userSpecifiedEntries_ = new HashSet<Rpr>(Rpr.Convert(userSpecifiedEntries));
            // Items are seen only if the explorer is created before the commit raises Committing;
            // nothing here unsubscribes the handler.
            svnCommitArgs.Committing += OnCommitting;
        }

        public void OnCommitting(object sender, SvnCommittingEventArgs e)
        {
            this.isCommittingEventReceived_ = true;
            if (e == null) throw new ArgumentNullException("e");
            Explorer(e.Items);
            // Unhandled entries are only logged here; they stay in UnhandledEntries for callers to
            // inspect.
            if (this.unhandledEntries_.Count > 0)
            {
                logger.Debug("detected unhandled commit items" + Environment.NewLine +
                             EnumeratorHelper.ToString(unhandledEntries_, Environment.NewLine));
            }
        }

        public void Update()
        {
            // Without a Committing event every change set is still empty, so every user-specified
            // entry ends up in UnchangedEntries; after an event, Explorer has already computed
            // them.
            if (!isCommittingEventReceived_)
            {
                UpdateUnchangedFiles();
            }
        }

        private void LogCommitItems(SharpSvn.Implementation.SvnCommitItemCollection commitItems)
        {
            // Writes one line per item, for example "    Added|PropertiesModified File a.txt@5",
            // built from CommitTypesToString, the node kind, the path and the revision.
            logger.Debug("commit {0} items{1}{2}", commitItems.Count, Environment.NewLine, EnumeratorHelper.ToString(
                from x in commitItems
                select string.Format(CultureInfo.CurrentCulture, "    {0} {1} {2}@{3}",
                                     CommitTypesToString(x.CommitType), x.NodeKind, x.Path, x.Revision),
                Environment.NewLine));
        }

        private void UpdateUnchangedFiles()
        {
            // Cleared first so each call rebuilds the set from the current change sets instead of
            // accumulating.
            unchangedEntries_.Clear();
            foreach (var e in userSpecifiedEntries_)
            {
                // The non-short-circuit | evaluates every Contains, but the result is the same as
                // with ||: an entry found in any change set is not unchanged. The edited-files
                // probe matches only through the set's comparer.
                if (addedFiles_.Contains(e) | editedFiles_.Contains(new EditedEntryInfo(e)) | deletedFiles_.Contains(e) |
                    addedDirectories_.Contains(e) | deletedDirectories_.Contains(e) | propertiesModifiedDirectories_.Contains(e))
                {
                    // do nothing
                }
                else
                {
                    unchangedEntries_.AddIfNotContains(e);
                }
            }
        }

        private void Explorer(SharpSvn.Implementation.SvnCommitItemCollection commitItems)
        {
            LogCommitItems(commitItems);
            try
            {
                foreach(var e in commitItems)
                {
                    Rpr rpr = new Rpr(this.urpCreator.CreateUrpFromAbsolutePath(e.Path));
                    if (e.NodeKind == SvnNodeKind.Directory)
                    {
                        OnDirectory(e, rpr);
                    }
                    else if (e.NodeKind == SvnNodeKind.File)
                    {
                        OnFile(e, rpr);
                    }
                    else
                    {
                        this.unhandledEntries_.Add(rpr);
                    }
                }
                UpdateUnchangedFiles();
            }
            catch (SvnException svnException)
            {
                // Any SvnException raised while sorting is rethrown as the service's working-copy
                // exception, with an error code derived from it and the original as the inner
                // exception.
                throw new RevisionServiceWorkingCopyOperationException(
                    svnException.CreateErrorCode(),
                    "Failed to list directory entries as committing.", svnException);
            }

        }

        /// <summary>
        /// True when every bit of t is also set in value; callers pass the flag constant first and
        /// the item's type second. For example, HasFlag(Added, Added|PropertiesModified) is true
        /// and HasFlag(Added, Deleted) is false. Passing None as t would always give true, which is
        /// why None is tested separately.
        /// </summary>
        private static bool HasFlag(SvnCommitTypes t, SvnCommitTypes value) { return (SvnCommitTypes)((uint)t & (uint)value) == t; }
        private static string CommitTypesToString(SvnCommitTypes t)
        {
            List<string> stringList = new List<string>();
            if (t == SvnCommitTypes.None)
                stringList.Add(SvnCommitTypes.None.ToString());
            if (HasFlag(SvnCommitTypes.Added, t))
                stringList.Add(SvnCommitTypes.Added.ToString());
            if (HasFlag(SvnCommitTypes.Deleted, t))
                stringList.Add(SvnCommitTypes.Deleted.ToString());
            if (HasFlag(SvnCommitTypes.ContentModified, t))
                stringList.Add(SvnCommitTypes.ContentModified.ToString());
            if (HasFlag(SvnCommitTypes.PropertiesModified, t))
                stringList.Add(SvnCommitTypes.PropertiesModified.ToString());
            if (HasFlag(SvnCommitTypes.Copied, t))
                stringList.Add(SvnCommitTypes.Copied.ToString());
            if (HasFlag(SvnCommitTypes.HasLockToken, t))
                stringList.Add(SvnCommitTypes.HasLockToken.ToString());
            if (HasFlag(SvnCommitTypes.MovedHere, t))
                stringList.Add(SvnCommitTypes.MovedHere.ToString());
            // Joins the matched names with '|', so an item that is Added and ContentModified
            // yields "Added|ContentModified".
            return EnumeratorHelper.ToString(stringList, "|");
        }

        private void OnFile(SvnCommitItem commitItem, Rpr rpr)
        {
            // The flag tests are independent, so one item can land in several sets, for example
            // both AddingFiles and DeletingFiles.
            if (HasFlag(SvnCommitTypes.Added, commitItem.CommitType))
                addedFiles_.AddIfNotContains(rpr);
            if (HasFlag(SvnCommitTypes.Deleted, commitItem.CommitType))
                deletedFiles_.AddIfNotContains(rpr);
            // Added files stay out of EditedFiles even when their content or properties changed.
            if (HasFlag(SvnCommitTypes.ContentModified, commitItem.CommitType) && !HasFlag(SvnCommitTypes.Added, commitItem.CommitType))
            {
                var hasPropertiesChange = HasFlag(SvnCommitTypes.PropertiesModified, commitItem.CommitType);
                editedFiles_.AddIfNotContains(new EditedEntryInfo(rpr, true, hasPropertiesChange));
            }
            // When both content and properties changed, this branch builds an entry with both
            // flags true, the same as the branch above, so it adds nothing new. Whichever branch
            // runs, the entry's flags match the item's real change.
            if (HasFlag(SvnCommitTypes.PropertiesModified, commitItem.CommitType) && !HasFlag(SvnCommitTypes.Added, commitItem.CommitType))
            {
                var hasContentsChange = HasFlag(SvnCommitTypes.ContentModified, commitItem.CommitType);
                editedFiles_.AddIfNotContains(new EditedEntryInfo(rpr, hasContentsChange, true));
            }
            // Locked items and items with no change flag are marked unhandled in addition to any
            // set they already joined.
            if (commitItem.CommitType == SvnCommitTypes.None || HasFlag(SvnCommitTypes.HasLockToken, commitItem.CommitType))
            {
                unhandledEntries_.AddIfNotContains(rpr);
            }
        }

        private void OnDirectory(SvnCommitItem commitItem, Rpr rpr)
        {
            if (HasFlag(SvnCommitTypes.Added, commitItem.CommitType))
                addedDirectories_.AddIfNotContains(rpr);
            if (HasFlag(SvnCommitTypes.Deleted, commitItem.CommitType))
            {
                deletedDirectories_.AddIfNotContains(rpr);
                // A recursive status on the deleted directory reports the files and subdirectories
                // under it, and each is added to the matching deleted set. If status fails, those
                // descendants are silently left out.
                GetNodeKind(commitItem.FullPath, SvnDepth.Infinity, (sender, e) =>
                {
                    Rpr fsPair = new Rpr(urpCreator.CreateUrpFromAbsolutePath(e.FullPath));
                    if (e.NodeKind == SvnNodeKind.File)
                        deletedFiles_.AddIfNotContains(fsPair);
                    if (e.NodeKind == SvnNodeKind.Directory)
                        deletedDirectories_.AddIfNotContains(fsPair);
                });
            }
            if (HasFlag(SvnCommitTypes.PropertiesModified, commitItem.CommitType))
                propertiesModifiedDirectories_.AddIfNotContains(rpr);
            // Directory content changes, copies, moves, locks and empty change types go to
            // UnhandledEntries alongside any other set the item joined.
            if (commitItem.CommitType == SvnCommitTypes.None || HasFlag(SvnCommitTypes.ContentModified, commitItem.CommitType) || HasFlag(SvnCommitTypes.Copied, commitItem.CommitType) || HasFlag(SvnCommitTypes.HasLockToken, commitItem.CommitType) || HasFlag(SvnCommitTypes.MovedHere, commitItem.CommitType))
            {
                unhandledEntries_.AddIfNotContains(rpr);
            }
        }

        /// <summary>
        /// Runs a status at the given depth on a new SvnClient and passes each reported entry to
        /// handler. Any SvnException is swallowed, so the caller keeps whatever entries were
        /// reported before the failure, or none.
        /// </summary>
        private static void GetNodeKind(string fullPath, SvnDepth depth, EventHandler<SvnStatusEventArgs> handler)
        {
            try
            {
                using (SvnClient svnClient = new SvnClient())
                {
                    SvnStatusArgs args = new SvnStatusArgs { Depth = depth };
                    svnClient.Status(fullPath, args, handler);
                }
            }
            catch (SvnException)
            {
            }
        }
    }
}
