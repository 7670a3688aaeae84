using System;
using System.Collections.Generic;
using System.Linq;

using Welbetor.IA.daltaRix.ChronusENG.Log;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IOM
{
    /// <summary>
    /// IOM data info container indexed IO_ModuleId/>.
    /// </summary>
    public class IOMCollection_ : IIOMCollection, IDisposable
    {
        private readonly ILogger logger;

        /// <summary>
        /// Indicator if disposed.
        /// </summary>
        private bool isDisposed = false;

        /// <summary>
        /// IO_ModuleId set.
        /// </summary>
        private HashSet<IO_ModuleId> idSet;

        /// <summary>
        /// Container System Event publisher.
        /// </summary>
        private IEngineeredContainerEventPublisher containerEventPublisher;

        /// <summary>
        /// Container Read/Write interface.
        /// </summary>
        private IIOMContainerReaderWriter containerReaderWriter;

        #region constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="IOMCollection_"/> class.
        /// </summary>
        /// <param name="idList">target data collection.</param>
        /// <param name="containerEventPublisher">IOM container event publisher.</param>
        /// <param name="containerReaderWriter">IOM container reader writer.</param>
        public IOMCollection_(ICollection<IO_ModuleId> idList, IEngineeredContainerEventPublisher containerEventPublisher, IIOMContainerReaderWriter containerReaderWriter)
        {
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);

            if (null == idList)
            {
                throw new ArgumentNullException("idList");
            }

            if (null == containerEventPublisher)
            {
                throw new ArgumentNullException("containerEventPublisher");
            }

            if (null == containerReaderWriter)
            {
                throw new ArgumentNullException("containerReaderWriter");
            }

            // The ids are copied into a set, so duplicates in idList collapse to one entry. Later
            // changes to idList are not seen here.
            this.idSet = new HashSet<IO_ModuleId>(idList);
            this.containerEventPublisher = containerEventPublisher;
            // The publisher keeps a reference to this view for as long as the handler is attached,
            // so the finalizer cannot run before Dispose detaches it.
            this.containerEventPublisher.ContainerUpdated += this.ContainerUpdatedEventHandler;
            this.containerReaderWriter = containerReaderWriter;
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="IOMCollection_"/> class.
        /// </summary>
        ~IOMCollection_()
        {
            // Passes false so the finalizer never touches containerEventPublisher, which may
            // already have been finalized.
            this.Dispose(false);
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Release unmanaged resource.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Release unmanaged resource.
        /// </summary>
        /// <param name="disposing">If true, called from Dispose.</param>
        protected virtual void Dispose(bool disposing)
        {
            // Repeated Dispose calls do nothing.
            if (this.isDisposed)
            {
                return;
            }

            // The handler is detached only on an explicit Dispose.
            if (disposing)
            {
                if (null != this.containerEventPublisher)
                {
                    this.containerEventPublisher.ContainerUpdated -= this.ContainerUpdatedEventHandler;
                }
            }

            this.isDisposed = true;
        }
        #endregion

        #region public event method

        /// <summary>
        /// IOM row added event.
        /// </summary>
        public event IOMRowAddedEventHandler OnRowAdded;

        /// <summary>
        /// IOM row deleted event.
        /// </summary>
        public event IOMRowDeletedEventHandler OnRowDeleted;

        /// <summary>
        /// IOM row modified event.
        /// </summary>
        public event IOMRowModifiedEventHandler OnRowModified;
        #endregion

        #region public method

        /// <summary>
        /// Gets IOM data with indicating IO_ModuleId.
        /// </summary>
        /// <value>IOM data with indicating Id.</value>
        public IIOMRow this[IO_ModuleId id]
        {
            // Rows are not cached here. Each read goes to the reader-writer and does not check
            // idSet, so an id outside this view can still be read. With IOMContainer_ as the
            // reader-writer, an unknown id throws KeyNotFoundException.
            get { return this.containerReaderWriter.GetRow(id); }
        }

        /// <summary>
        /// Acquires list of IO_ModuleId which is not assigned to engineered file.
        /// </summary>
        /// <returns>List of IO_ModuleId which is not assigned to engineered file.</returns>
        public IList<IO_ModuleId> GetUnassignedPathList()
        {
            IList<IO_ModuleId> retIdList = new List<IO_ModuleId>();

            // A row whose Urp is null counts as unassigned. The result follows the set's iteration
            // order, which is unspecified.
            foreach (IO_ModuleId id in idSet)
            {
                if (this.IsUnassignedToFile(containerReaderWriter.GetRow(id)))
                {
                    retIdList.Add(id);
                }
            }

            return retIdList;
        }

        /// <summary>
        /// Acquries list of IO_ModuleId which is assigned to specified engineered file(s).
        /// </summary>
        /// <param name="filePathList">Engineered file path list.</param>
        /// <returns>List of IO_ModuleId assigned in specified engineered file(s).</returns>
        public IList<IO_ModuleId> GetIO_ModuleIdList(IList<Urp> filePathList)
        {
            if (null == filePathList)
            {
                throw new ArgumentNullException("filePathList");
            }

            // The list is grouped by filePathList order. For example, with paths [A, B] and rows
            // 1→A, 2→B, 3→A, the result is 1 and 3 (in set order), then 2. A path listed twice
            // yields its ids twice. Cost is paths × ids row lookups.
            return
                (from filePath in filePathList
                 from id in idSet
                 select new { filePath, id }
                ).Where(c =>
                {
                    Urp urp = this.containerReaderWriter.GetRow(c.id).Urp;
                    return null != urp && urp.Equals(c.filePath);
                }).Select(c => c.id).ToList();
        }

        /// <summary>
        /// Acquries list of IO_ModuleId.
        /// </summary>
        /// <returns>List of IO_ModuleId.</returns>
        public IList<IO_ModuleId> GetIO_ModuleIdList()
        {
            // Returns a snapshot. Later adds and deletes do not change it.
            return this.idSet.ToList();
        }

        /// <summary>
        /// Acquries list of names of property.
        /// </summary>
        /// <returns>List of names of property.</returns>
        public IList<string> GetColumnList()
        {
            // ToList copies the keys, so the removals below leave ColumnInfoDic untouched.
            var ret = this.containerReaderWriter.ColumnInfoDic.Keys.ToList();

            // The key column is not offered as an editable column. Remove returns false without
            // error when a column is absent.
            ret.Remove("IO_MODULE_ID");

            // following items are outout of engineers operated scope
            ret.Remove("FILE_ID");
            ret.Remove("CHANGE_SET_ID");
            ret.Remove("REPOSITORY_RELATIVE_PATH");

            return ret;
        }

        /// <summary>
        /// Get number of total rows.
        /// </summary>
        /// <returns>Number of total rows.</returns>
        public int GetRowCount()
        {
            return this.idSet.Count();
        }

        /// <summary>
        /// Add new IOM data.
        /// </summary>
        /// <returns>Added IO_ModuleId.</returns>
        public IO_ModuleId AddRow()
        {
            var newId = containerReaderWriter.GetNewIO_ModuleId();
            // The new id is returned even if the container cancelled the add. Callers can use
            // IsExisting to tell.
            this.AddRow(newId);

            return newId;
        }

        /// <summary>
        /// Add new IOM data.
        /// </summary>
        /// <param name="id">id to be added.</param>
        public void AddRow(IO_ModuleId id)
        {
            if (null == id)
            {
                throw new ArgumentNullException("id");
            }

            // This check only covers the view's own ids. The container checks its own rows again.
            if (this.IsExisting(id))
            {
                string message = "Cannot add duplicated Id: " + id.ToString();
                this.logger.Debug(message);
                throw new DuplicateIdException(ErrorCodeDetailServerServiceEngineeredService.EngineeredIOMCollectionDuplicatedKey, message);
            }

            IOMContainerChangeEventArg arg = new IOMContainerChangeEventArg(id);
            // The container acts first. The id is recorded here only after the container accepts
            // it, so a cancel or an exception leaves idSet unchanged.
            this.containerReaderWriter.AddRow(this, arg);
            if (arg.Cancel)
            {
                return;
            }

            this.idSet.Add(id);
        }

        /// <summary>
        /// Add new IOM data.
        /// </summary>
        /// <param name="urp">Urp to be added.</param>
        /// <param name="id">id to be added.</param>
        public void AddRow(IO_ModuleId id, Urp urp)
        {
            if (null == id)
            {
                throw new ArgumentNullException("id");
            }

            if (null == urp)
            {
                throw new ArgumentNullException("urp");
            }

            if (this.IsExisting(id))
            {
                string message = "Cannot add duplicated Id: " + id.ToString();
                this.logger.Debug(message);
                throw new DuplicateIdException(ErrorCodeDetailServerServiceEngineeredService.EngineeredIOMCollectionDuplicatedKey, message);
            }

            IOMContainerChangeEventArg arg = new IOMContainerChangeEventArg(id);
            // Before adding, the container asks for check-out of urp. Declining it sets Cancel.
            this.containerReaderWriter.AddRow(this, arg, urp);
            if (arg.Cancel)
            {
                return;
            }

            this.idSet.Add(id);
        }

        /// <summary>
        /// Delete target IOM data by indicating IO_ModuleId.
        /// </summary>
        /// <param name="id">IOM data Id.</param>
        public void DeleteRow(IO_ModuleId id)
        {
            if (null == id)
            {
                throw new ArgumentNullException("id");
            }

            if (!this.IsExisting(id))
            {
                string message = "Cannot add duplicate IO_ModuleId: " + id.ToString();
                this.logger.Debug(message);
                throw new KeyNotFoundException(ErrorCodeDetailServerServiceEngineeredService.EngineeredIOMCollectionKeyNotFound, message);
            }

            IOMContainerChangeEventArg arg = new IOMContainerChangeEventArg(id);
            // For a row assigned to a file, the container asks for check-out of that file. A
            // cancel leaves the row in both the container and this view.
            this.containerReaderWriter.DeleteRow(this, arg);
            if (arg.Cancel)
            {
                return;
            }

            this.idSet.Remove(id);
        }

        /// <summary>
        /// Indicates specified IO_ModuleId exists in this collection.
        /// </summary>
        /// <param name="id">IOM data Id.</param>
        /// <returns>If true specified IO_ModuleId exists in this collection.</returns>
        public bool IsExisting(IO_ModuleId id)
        {
            // Checks membership in this view only. A row held by the container but outside this
            // view reports false.
            return this.idSet.Contains(id);
        }

        /// <summary>
        /// Container updated event.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event args.</param>
        private void ContainerUpdatedEventHandler(object sender, EngineeredContainerUpdatedEventArg e)
        {
            if (null == e)
            {
                throw new ArgumentNullException("e");
            }

            // OfType drops rows of other types and null entries from the update lists.
            var addedList = e.AddedRowList.OfType<IIOMRow>().Select(r => r.Id).ToList();
            var deletedList = e.DeletedRowList.OfType<IIOMRow>().Select(r => r.Id).ToList();
            var modifiedList = e.ModifiedRowList.OfType<IIOMRow>().Select(r => r.Id).ToList();

            this.logger.Debug("Count (Added / Deleted / Modified): {0} / {1} / {2}", addedList.Count, deletedList.Count, modifiedList.Count);

            // Steps run as added, then deleted, then modified, so an id that appears in both the
            // added and deleted lists ends up removed. Every added IOM row joins this view,
            // whatever file it belongs to.
            if (0 < addedList.Count)
            {
                foreach (IO_ModuleId id in addedList)
                {
                    this.idSet.Add(id);
                }

                // The event is raised after idSet is updated, so handlers see the new membership.
                if (null != this.OnRowAdded)
                {
                    this.OnRowAdded(new IOMRowUpdatedEventArg(addedList));
                }
            }

            if (0 < deletedList.Count)
            {
                foreach (IO_ModuleId id in deletedList)
                {
                    if (this.IsExisting(id))
                    {
                        this.idSet.Remove(id);
                    }
                }

                // The event carries the full deleted list, including ids that were never in this
                // view.
                if (null != this.OnRowDeleted)
                {
                    this.OnRowDeleted(new IOMRowUpdatedEventArg(deletedList));
                }
            }

            // Modified rows keep their membership. They are only forwarded to handlers.
            if (0 < modifiedList.Count)
            {
                if (null != this.OnRowModified)
                {
                    this.OnRowModified(new IOMRowUpdatedEventArg(modifiedList));
                }
            }
        }

        /// <summary>
        /// Determine row data is assigned to engineered file.
        /// </summary>
        /// <param name="row">target row data.</param>
        /// <returns>true if row is assigned to target file.</returns>
        private bool IsAssignedToFile(IIOMRow row)
        {
            // row must not be null. A row counts as assigned exactly when its Urp is set.
            if (null != row.Urp)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Determine row data is unassigned to engineered file.
        /// </summary>
        /// <param name="row">target row data.</param>
        /// <returns>true if row is unassigned to target file.</returns>
        private bool IsUnassignedToFile(IIOMRow row)
        {
            return !this.IsAssignedToFile(row);
        }
        #endregion
    }
}
