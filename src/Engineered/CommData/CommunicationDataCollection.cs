/*
 * Shows the rows of one CommunicationDataType as a set of CommunicationDataId values and keeps no
 * row data itself. Reads, adds and deletes go to the container reader-writer, and the id set
 * changes only when the container's event argument comes back uncancelled. The constructor
 * subscribes to the publisher's ContainerUpdated event and Dispose unsubscribes, so a collection
 * that is not disposed stays referenced by the publisher and keeps reacting. On each update, rows
 * of this type are reconciled with the set, and OnRowDeleted, OnRowAdded and OnRowModified are
 * raised in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.CommData
{
    /// <summary>
    /// A view of the rows of one communication data type in a set of files, built as the IO
    /// collection is: it keeps the ids it shows, passes adds, deletes and reads to the container,
    /// and follows the container's updates for the files in its scope.
    /// </summary>
    public class CommunicationDataCollection : ICommunicationDataCollection
    {
        private readonly ILogger logger;
        private bool isDisposed = false;
        private readonly HashSet<CommunicationDataId> idSet;
        private readonly IEngineeredContainerEventPublisher containerEventPublisher;
        private readonly ICommunicationDataContainerReaderWriter_ containerReaderWriter;
        /// <summary>
        /// Kept by reference, not copied, so later changes to the caller's set change which added
        /// rows this collection adopts.
        /// </summary>
        private readonly HashSet<Urp> scopeFileList;

        public CommunicationDataCollection(CommunicationDataType type,
                                           ICollection<CommunicationDataId> idList,
                                           IEngineeredContainerEventPublisher containerEventPublisher,
                                           ICommunicationDataContainerReaderWriter_ containerReaderWriter,
                                           HashSet<Urp> scopeFileList)
        {
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
            if (idList == null) { throw new ArgumentNullException("idList"); }
            if (containerEventPublisher == null) { throw new ArgumentNullException("containerEventPublisher"); }
            if (containerReaderWriter == null) { throw new ArgumentNullException("containerReaderWriter"); }
            if (scopeFileList == null) { throw new ArgumentNullException("scopeFileList"); }

            this.CommDataType = type;
            // idList is copied into a fresh set, so duplicates in it collapse and later changes to
            // it have no effect here.
            this.idSet = new HashSet<CommunicationDataId>(idList);
            this.containerEventPublisher = containerEventPublisher;
            this.containerEventPublisher.ContainerUpdated += this.ContainerUpdatedEventHandler;
            this.containerReaderWriter = containerReaderWriter;
            this.scopeFileList = scopeFileList;
        }

        ~CommunicationDataCollection()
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
            if (this.isDisposed)
            {
                return;
            }
            if (disposing)
            {
                // Only an explicit Dispose removes the handler; from the finalizer the publisher
                // is left alone and the object is only marked disposed.
                this.containerEventPublisher.ContainerUpdated -= this.ContainerUpdatedEventHandler;
            }
            this.isDisposed = true;
        }

        public event CommunicationDataRowAddedEventHandler OnRowAdded;

        public event CommunicationDataRowDeletedEventHandler OnRowDeleted;

        public event CommunicationDataRowModifiedEventHandler OnRowModified;

        public CommunicationDataType CommDataType { get; private set; }

        /// <summary>
        /// Reads the row from the container; setting replaces the row's cells with the given row's.
        /// </summary>
        public IIORow this[IOSignalId id]
        {
            get
            {
                if (id == null) { throw new ArgumentNullException("id"); }
                var commId = ToCommunicationDataId(id);
                IIORow row = this.containerReaderWriter.GetRow(this.CommDataType, commId);
                // Reading an id adds it to the set, so the indexer can widen this view beyond its
                // starting ids.
                this.idSet.Add(commId);
                return row;
            }
            set
            {
                if (id == null) { throw new ArgumentNullException("id"); }
                if (value == null) { throw new ArgumentNullException("value"); }
                // The setter reads through the getter, which adds the id too, then writes each
                // given cell into the row's cell of the same column through that cell's Value
                // setter, one column at a time.
                IIORow row = this[id];
                foreach (var cell in value)
                {
                    row[cell.ColumnName].Value = cell.Value;
                }
            }
        }

        public IList<IOSignalId> GetUnassingedPathList()
        {
            // One container read per id; a row whose Urp is null counts as unassigned.
            return this.idSet.Where(id => this.containerReaderWriter.GetRow(this.CommDataType, id).Urp == null)
                             .Cast<IOSignalId>().ToList();
        }

        public IList<IOSignalId> GetCommunicationDataIdList(IList<Urp> filePathList)
        {
            if (filePathList == null) { throw new ArgumentNullException("filePathList"); }
            // The list goes into a set for lookups; rows without a Urp never match, and each id
            // still costs one container read.
            var filePathSet = new HashSet<Urp>(filePathList);
            return this.idSet.Where(id =>
            {
                var urp = this.containerReaderWriter.GetRow(this.CommDataType, id).Urp;
                return urp != null && filePathSet.Contains(urp);
            }).Cast<IOSignalId>().ToList();
        }

        public IList<IOSignalId> GetCommunicationDataIdList()
        {
            return this.idSet.Cast<IOSignalId>().ToList();
        }

        public IList<string> GetColumnList()
        {
            return this.containerReaderWriter.GetColumnName2ColumnDic(this.CommDataType).Keys.ToList();
        }

        public int GetRowCount()
        {
            // Counts the ids this view holds, not the container's rows.
            return this.idSet.Count;
        }

        public bool IsExisting(IOSignalId id)
        {
            if (id == null) { throw new ArgumentNullException("id"); }
            // Checks this view's set only, after the same id conversion as the indexer.
            return this.idSet.Contains(ToCommunicationDataId(id));
        }

        public IOSignalId AddRow()
        {
            // No id is given, so the container supplies the new one; on cancel null is returned
            // and the set stays as it was.
            var args = new CommunicationDataContainerChangeEventArg(this.CommDataType);
            var newId = this.containerReaderWriter.AddRow(this, args);
            if (args.Cancel)
            {
                return null;
            }
            this.idSet.Add(newId);
            return newId;
        }

        public void AddRow(IOSignalId id)
        {
            this.AddRow(id, null);
        }

        public void AddRow(IOSignalId id, Urp urp)
        {
            if (id == null) { throw new ArgumentNullException("id"); }
            // The duplicate check looks only at this view's ids.
            if (this.IsExisting(id))
            {
                throw new DuplicateIdException(ErrorCodeDetailServerServiceEngineeredService.EngineeredCommIOContainerDuplicatedKey, "Cannot add duplicate id: " + id);
            }
            var args = new CommunicationDataContainerChangeEventArg(this.CommDataType, ToCommunicationDataId(id));
            // Without a Urp the overload that takes none is called.
            var newId = urp == null ? this.containerReaderWriter.AddRow(this, args) : this.containerReaderWriter.AddRow(this, args, urp);
            if (args.Cancel)
            {
                return;
            }
            // The set takes the id the container returns, not the id argument.
            this.idSet.Add(newId);
        }

        public void DeleteRow(IOSignalId id)
        {
            if (id == null) { throw new ArgumentNullException("id"); }
            if (!this.IsExisting(id))
            {
                throw new KeyNotFoundException(ErrorCodeDetailServerServiceEngineeredService.EngineeredCommIOContainerKeyNotFound, "CommunicationDataId not found: " + id);
            }
            var commId = ToCommunicationDataId(id);
            var args = new CommunicationDataContainerChangeEventArg(this.CommDataType, commId);
            this.containerReaderWriter.DeleteRow(this, args);
            if (args.Cancel)
            {
                return;
            }
            // A cancelled delete leaves the id in the set.
            this.idSet.Remove(commId);
        }

        private static CommunicationDataId ToCommunicationDataId(IOSignalId id)
        {
            // An id that already is a CommunicationDataId is used as it is; any other is rebuilt
            // from its Id, so lookups with a rebuilt id depend on CommunicationDataId's equality.
            return id as CommunicationDataId ?? new CommunicationDataId(id.Id);
        }

        private void ContainerUpdatedEventHandler(object sender, EngineeredContainerUpdatedEventArg e)
        {
            if (e == null) { throw new ArgumentNullException("e"); }

            // Selects only rows of this collection's CommunicationDataType from the shared update.
            var mine = new Func<IRow, bool>(r => r is ICommunicationRow_Internal && ((ICommunicationRow_Internal)r).CommunicationDataType == this.CommDataType);
            // Added rows are adopted only when their Urp is in scopeFileList; deleted and modified
            // rows count only if their id is already in the set.
            var addRowList = e.AddedRowList.Where(mine).Cast<IIORow>().Where(r => this.scopeFileList.Contains(r.Urp)).Select(r => ToCommunicationDataId(r.Id)).ToList();
            var deleteRowList = e.DeletedRowList.Where(mine).Cast<IIORow>().Select(r => ToCommunicationDataId(r.Id)).Where(id => this.idSet.Contains(id)).ToList();
            var modifiedRowList = e.ModifiedRowList.Where(mine).Cast<IIORow>().Select(r => ToCommunicationDataId(r.Id)).Where(id => this.idSet.Contains(id)).ToList();

            // Deletes go before adds: an id in both lists whose row lies in scope is removed and
            // reported in OnRowDeleted, then added back and reported in OnRowAdded.
            if (0 < deleteRowList.Count)
            {
                this.idSet.ExceptWith(deleteRowList);
                if (this.OnRowDeleted != null)
                {
                    this.OnRowDeleted(this, new CommunicationDataRowUpdatedEventArg(deleteRowList));
                }
            }
            if (0 < addRowList.Count)
            {
                this.idSet.UnionWith(addRowList);
                if (this.OnRowAdded != null)
                {
                    this.OnRowAdded(this, new CommunicationDataRowUpdatedEventArg(addRowList));
                }
            }
            // Modified rows leave the set unchanged; the event is raised only when there is a
            // listener and at least one id.
            if (0 < modifiedRowList.Count && this.OnRowModified != null)
            {
                this.OnRowModified(this, new CommunicationDataRowUpdatedEventArg(modifiedRowList));
            }
        }
    }
}
