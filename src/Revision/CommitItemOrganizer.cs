/*
 * Turns the paths reported by a commit item provider into a pair of change sets: one for browsing
 * and one engineered set tied to the next change set ID. Organize walks six path groups in a fixed
 * order: directory deletes, directory property edits, directory adds, file deletes, content-edited
 * files and file adds. Each path becomes one RepositoryEntryInfo that is registered in both sets,
 * and the pair is returned wrapped in an OrganizedCommitItemSet.
 */
using System;
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    /// <summary>
    /// Defines an organizer of an item for commit.
    /// </summary>
    public class CommitItemOrganizer : ICommitItemOrganizer
    {
        private ICommitItemProvider commitItemProvider;
        private ChangeSetId nextChangeSetId;

        /// <summary>
        /// Initializes a new instance of the CommitItemOrganizer class.
        /// </summary>
        /// <param name="commitItemProvider">An item for commit.</param>
        /// <param name="nextChangeSetId">An ID for commit.</param>
        public CommitItemOrganizer(ICommitItemProvider commitItemProvider, ChangeSetId nextChangeSetId)
        {
            if (commitItemProvider == null)
            {
                throw new ArgumentNullException("commitItemProvider");
            }

            if (nextChangeSetId == null)
            {
                throw new ArgumentNullException("nextChangeSetId");
            }

            this.commitItemProvider = commitItemProvider;
            this.nextChangeSetId = nextChangeSetId;
        }

        /// <summary>
        /// Organizes the item for commit.
        /// </summary>
        /// <returns>The item for commit it organized.</returns>
        public IOrganizedCommitItemSet Organize()
        {
            var browse = new ChangedFileDistributer();
            var engineered = new EngineeredChangeSet(this.nextChangeSetId);

            // Deletes are registered before modifies and adds, and directories before files; each
            // call appends to both sets in this sequence.
            this.Organize(browse, engineered, this.commitItemProvider.DeletingDirectories, NodeKind.Directory, ChangeActionType.Delete);
            this.Organize(browse, engineered, this.commitItemProvider.PropertiesModifiedDirectories, NodeKind.Directory, ChangeActionType.Modify);
            this.Organize(browse, engineered, this.commitItemProvider.AddingDirectories, NodeKind.Directory, ChangeActionType.Add);
            this.Organize(browse, engineered, this.commitItemProvider.DeletingFiles, NodeKind.File, ChangeActionType.Delete);
            // Edited files pass through GetRprs first, so entries whose content was not modified
            // are left out of both sets.
            this.Organize(browse, engineered, this.GetRprs(this.commitItemProvider.EditedFiles), NodeKind.File, ChangeActionType.Modify);
            this.Organize(browse, engineered, this.commitItemProvider.AddingFiles, NodeKind.File, ChangeActionType.Add);

            return new OrganizedCommitItemSet(browse, engineered);
        }

        /// <summary>
        /// Registers one shared info object per path with the given action and node kind; an empty
        /// sequence registers nothing.
        /// </summary>
        private void Organize(IChangedFileSet browse, IChangedFileSet engineered, IEnumerable<Rpr> paths, NodeKind nodeKind, ChangeActionType action)
        {
            foreach (var path in paths)
            {
                var info = new RepositoryEntryInfo(action, nodeKind, path);
                browse.Register(info);
                engineered.Register(info);
            }
        }

        /// <summary>
        /// Returns a new list holding only the paths with IsContentModified set, in input order;
        /// for three edited entries where only the second changed content, the result has one path.
        /// </summary>
        private IList<Rpr> GetRprs(IEnumerable<EditedEntryInfo> editedEntryInfos)
        {
            IList<Rpr> rprs = new List<Rpr>();
            foreach (var modifiedEntryInfo in editedEntryInfos)
            {
                if (modifiedEntryInfo.IsContentModified)
                {
                    rprs.Add(modifiedEntryInfo.Path);
                }
            }

            return rprs;
        }
    }
}
