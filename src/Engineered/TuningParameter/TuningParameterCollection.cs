/*
 * Keeps a set of tuning parameter ids and reads each row from the container reader on demand, so
 * no rows are held here. On construction it subscribes to the publisher's ContainerUpdated. Each
 * update removes deleted ids that are in the set and adds new rows whose file is in the scope set.
 * It then raises OnRowDeleted, OnRowAdded and OnRowModified in that order, each only when its list
 * is not empty and a handler is attached. Only the explicit Dispose unsubscribes; the finalizer
 * path just marks the object disposed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TuningParameter
{
    /// <summary>
    /// A read-only view of the tuning parameters in a set of files; it follows the container's
    /// updates for the files in its scope.
    /// </summary>
    public class TuningParameterCollection : ITuningParameterCollection
    {
        private readonly HashSet<TuningParameterId> idSet;
        private readonly IEngineeredContainerEventPublisher containerEventPublisher;
        private readonly ITuningParameterContainerReader containerReader;
        /// <summary>
        /// Files whose newly added rows join this view. The set is stored as passed, not copied.
        /// </summary>
        private readonly HashSet<Urp> scopeFileList;
        private bool isDisposed = false;

        public TuningParameterCollection(ICollection<TuningParameterId> idList,
                                         IEngineeredContainerEventPublisher containerEventPublisher,
                                         ITuningParameterContainerReader containerReader,
                                         HashSet<Urp> scopeFileList)
        {
            if (idList == null) { throw new ArgumentNullException("idList"); }
            if (containerEventPublisher == null) { throw new ArgumentNullException("containerEventPublisher"); }
            if (containerReader == null) { throw new ArgumentNullException("containerReader"); }
            if (scopeFileList == null) { throw new ArgumentNullException("scopeFileList"); }
            // Copied into a new set, so later changes to idList do not reach the view, and
            // duplicate ids collapse into one.
            this.idSet = new HashSet<TuningParameterId>(idList);
            this.containerEventPublisher = containerEventPublisher;
            this.containerEventPublisher.ContainerUpdated += this.ContainerUpdatedEventHandler;
            this.containerReader = containerReader;
            this.scopeFileList = scopeFileList;
        }

        ~TuningParameterCollection()
        {
            this.Dispose(false);
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Second and later calls do nothing.
            if (this.isDisposed)
            {
                return;
            }
            if (disposing)
            {
                // Without this step the publisher's event keeps a reference to this view and keeps
                // calling its handler.
                this.containerEventPublisher.ContainerUpdated -= this.ContainerUpdatedEventHandler;
            }
            this.isDisposed = true;
        }

        public event EventHandler<TuningParameterRowUpdatedEventArg> OnRowAdded;

        public event EventHandler<TuningParameterRowUpdatedEventArg> OnRowDeleted;

        public event EventHandler<TuningParameterRowUpdatedEventArg> OnRowModified;

        public ITuningParameterRow this[TuningParameterId id]
        {
            get
            {
                if (id == null) { throw new ArgumentNullException("id"); }
                // No check against this view's id set is made here; the reader alone decides
                // whether the id is found.
                return this.containerReader.GetRow(id);
            }
        }

        public IList<TuningParameterId> GetTuningParameterIdList(IList<Urp> fileList)
        {
            if (fileList == null) { throw new ArgumentNullException("fileList"); }
            var fileSet = new HashSet<Urp>(fileList);
            // Reads each id's row to learn its file. For example, with ids A in file f1 and B in
            // file f2, asking for [f1] returns [A].
            return this.idSet.Where(id => fileSet.Contains(this.containerReader.GetRow(id).Urp)).ToList();
        }

        public IList<TuningParameterId> GetTuningParameterIdList()
        {
            // Returns a new list on each call, and its order follows the hash set, so it is not
            // defined.
            return this.idSet.ToList();
        }

        public IList<string> GetColumnList()
        {
            // Column names come from the reader, not from the rows in this view.
            return this.containerReader.ColumnInfoDic.Keys.ToList();
        }

        public int GetRowCount()
        {
            return this.idSet.Count;
        }

        public bool IsExisting(TuningParameterId id)
        {
            if (id == null) { throw new ArgumentNullException("id"); }
            return this.idSet.Contains(id);
        }

        public IEnumerator<ITuningParameterRow> GetEnumerator()
        {
            return this.idSet.Select(id => this.containerReader.GetRow(id)).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        private void ContainerUpdatedEventHandler(object sender, EngineeredContainerUpdatedEventArg e)
        {
            if (e == null) { throw new ArgumentNullException("e"); }
            // Added rows are filtered by file scope, while deleted and modified rows are filtered
            // by membership in the id set.
            var added = e.AddedRowList.OfType<ITuningParameterRow>().Where(r => this.scopeFileList.Contains(r.Urp)).Select(r => r.Id).ToList();
            var deleted = e.DeletedRowList.OfType<ITuningParameterRow>().Select(r => r.Id).Where(id => this.idSet.Contains(id)).ToList();
            var modified = e.ModifiedRowList.OfType<ITuningParameterRow>().Select(r => r.Id).Where(id => this.idSet.Contains(id)).ToList();
            // Deletions are applied before additions. An id reported both deleted and added in one
            // update, with its file in scope, therefore ends up in the set.
            if (0 < deleted.Count)
            {
                this.idSet.ExceptWith(deleted);
                if (this.OnRowDeleted != null) { this.OnRowDeleted(this, new TuningParameterRowUpdatedEventArg(deleted)); }
            }
            if (0 < added.Count)
            {
                this.idSet.UnionWith(added);
                if (this.OnRowAdded != null) { this.OnRowAdded(this, new TuningParameterRowUpdatedEventArg(added)); }
            }
            // Modified ids were filtered against the set as it was before this update. A row that
            // is new in the same update is therefore reported only as added.
            if (0 < modified.Count && this.OnRowModified != null)
            {
                this.OnRowModified(this, new TuningParameterRowUpdatedEventArg(modified));
            }
        }
    }
}
