using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter
{
    /// <summary>
    /// Tag Parameter view of collection of rows.
    /// </summary>
    public class TagParameterCollection : ITagParameterCollection, IDisposable
    {
        private readonly ILogger logger;

        private bool isDisposed = false;

        /// <summary>
        /// all TagId
        /// </summary>
        private ICollection<TagId> idSet;

        /// <summary>
        /// interface for event publisher of engineered container
        /// </summary>
        private IEngineeredContainerEventPublisher containerEventPublisher;

        /// <summary>
        /// interface for container operations to read and write
        /// </summary>
        private ITagParameterContainerReaderWriter containerReaderWriter;

        /// <summary>
        /// Row added event
        /// </summary>
        public event TagParameterRowAddedEventHandler OnRowAdded;

        /// <summary>
        /// Row deleted event
        /// </summary>
        public event TagParameterRowDeletedEventHandler OnRowDeleted;

        /// <summary>
        /// Row modified event
        /// </summary>
        public event TagParameterRowModifiedEventHandler OnRowModified;

        /// <summary>
        /// Tag types that this collection supports.
        /// </summary>
        private HashSet<ChronusTagType> supportTagTypes = null;

        /// <summary>
        /// Indexer to get TagParameter row items by TagId.
        /// </summary>
        /// <param name="id">TagId to specify an item.</param>
        /// <returns>row of the collection which has OR relation in all Tag Parameter items.</returns>
        public ITagParameterRow this[TagId id]
        {
            get
            {
                if (id == null)
                {
                    throw new ArgumentNullException("id");
                }
                // Checked against idSet first, so a view only returns rows it holds, even when the
                // container has more. A missing id throws here and never reaches the container.
                if (!this.IsExisting(id))
                {
                    throw new KeyNotFoundException(
                        ErrorCodeDetailServerServiceEngineeredService.EngineeredTagParameterCollectionKeyNotFound,
                        "Specified TagId not found: " + id);
                }
                return this.containerReaderWriter.GetRow(id);
            }
        }

        /// <summary>
        /// constructor of TagParameterCollection class
        /// </summary>
        /// <param name="idSet">all TagId this collection has</param>
        /// <param name="containerEventPublisher">interface for event publisher of engineered container</param>
        /// <param name="containerReaderWriter">interface for container operations to read and write</param>
        public TagParameterCollection(ICollection<TagId> idSet,
            IEngineeredContainerEventPublisher containerEventPublisher,
            ITagParameterContainerReaderWriter containerReaderWriter)
            : this(
                idSet,
                containerEventPublisher,
                containerReaderWriter,
                new HashSet<ChronusTagType> { ChronusTagType.Device_Dcs })
        {
        }

        /// <summary>
        /// constructor of TagParameterCollection class
        /// </summary>
        /// <param name="idSet">all TagId this collection has</param>
        /// <param name="containerEventPublisher">interface for event publisher of engineered container</param>
        /// <param name="containerReaderWriter">interface for container operations to read and write</param>
        /// <param name="_supportTagTypes">Tag types that this collection supports.</param>
        public TagParameterCollection(ICollection<TagId> idSet,
            IEngineeredContainerEventPublisher containerEventPublisher,
            ITagParameterContainerReaderWriter containerReaderWriter,
            HashSet<ChronusTagType> _supportTagTypes)
        {
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);

            if (idSet == null)
            {
                throw new ArgumentNullException("idSet");
            }
            if (containerEventPublisher == null)
            {
                throw new ArgumentNullException("containerEventPublisher");
            }
            if (containerReaderWriter == null)
            {
                throw new ArgumentNullException("containerReaderWriter");
            }
            // A null type set falls back to the same Device_Dcs-only set the three-argument
            // constructor uses.
            if (_supportTagTypes == null)
            {
                _supportTagTypes = new HashSet<ChronusTagType> { ChronusTagType.Device_Dcs };
            }

            // The id collection is kept, not copied: AddRow, DeleteRow and container updates
            // change the caller's instance. The container always passes a new HashSet, so repeated
            // ids collapse there.
            this.idSet = idSet;
            this.containerEventPublisher = containerEventPublisher;
            // Subscribing lets the publisher hold a reference to this collection. Only Dispose()
            // removes it, so an undisposed view keeps receiving updates and stays reachable while
            // the publisher lives.
            this.containerEventPublisher.ContainerUpdated += this.ContainerUpdatedEventHandler;
            this.containerReaderWriter = containerReaderWriter;
            this.supportTagTypes = _supportTagTypes;
        }
        /// <summary>
        /// destractor of TagParameterCollection class
        /// </summary>
        ~TagParameterCollection()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Dispose this.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose this.
        /// </summary>
        /// <param name="disposing">true / false</param>
        protected virtual void Dispose(bool disposing)
        {
            if (this.isDisposed)
            {
                return;
            }

            // The finalizer path skips the unsubscribe. While subscribed, the publisher keeps this
            // object reachable, so it is finalized only once the publisher is unreachable too.
            if (disposing)
            {
                if (this.containerEventPublisher != null)
                {
                    this.containerEventPublisher.ContainerUpdated -= this.ContainerUpdatedEventHandler;
                }
            }

            // Later calls return at once, so Dispose may be called more than once.
            this.isDisposed = true;
        }

        /// <summary>
        /// Get TagId list with filter by given Urp list.
        /// </summary>
        /// <param name="filePathList">UDM Urp list.</param>
        /// <returns>TagId list.</returns>
        public IList<TagId> GetTagIdList(IList<Urp> filePathList)
        {
            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            logger.Debug("{0} IN", methodName);
            if (filePathList == null)
            {
                throw new ArgumentNullException("filePathList");
            }

            // Cross join of the given files with idSet. The result follows filePathList order, and
            // a file listed twice yields its ids twice. An empty list yields an empty result.
            var ret = from filePath in filePathList
                      from id in this.idSet
                      let c = new { filePath, id }
                      where c.filePath.Equals(c.id.Urp)
                      select c.id;

            logger.Debug("{0} OUT", methodName);

            return ret.ToList();
        }

        /// <summary>
        /// Get all TagId list.
        /// </summary>
        /// <returns>TagId list.</returns>
        public IList<TagId> GetTagIdList()
        {
            // A copy, so callers cannot change idSet through the returned list.
            return new List<TagId>(this.idSet);
        }

        /// <summary>
        /// Get all Column List in Tag Parameter sheet.
        /// </summary>
        /// <returns>all Column List</returns>
        public IList<string> GetColumnList()
        {
            // Column names come from the container, so every view of one container returns the
            // same list.
            return this.containerReaderWriter.ColumnInfoDic.Keys.ToList();
        }

        /// <summary>
        /// Get all row count in collection.
        /// </summary>
        /// <returns>number of rows.</returns>
        public int GetRowCount()
        {
            return this.idSet.Count;
        }

        /// <summary>
        /// Check if the given TagId is existing in collection.
        /// </summary>
        /// <param name="id">TagId to check existense.</param>
        /// <returns>existing always return true.</returns>
        public bool IsExisting(TagId id)
        {
            return this.idSet.Contains(id);
        }

        /// <summary>
        /// Add row to Tag Parameter with the given TagId.
        /// </summary>
        /// <param name="id">TagId to add the record.</param>
        public void AddRow(TagId id)
        {
            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            logger.Debug("{0} IN", methodName);

            // With one supported type the row is added as Device_Dcs. Two or more types make the
            // type ambiguous, so the caller must use AddRow(TagId, ChronusTagType).
            if (this.supportTagTypes.Count > 1)
            {
                throw new InvalidOperationException(
                    string.Format(
                        CultureInfo.InvariantCulture,
                        "This collection supports more than 2 ChronusTagType. Please use another AddRow method to specify ChronusTagType. File = {0}, fbId = {1}",
                        id.Urp.WorkingCopyRelativePath,
                        id.fbId.id));
            }

            this.AddRow(id, ChronusTagType.Device_Dcs);

            logger.Debug("{0} OUT", methodName);
        }

        /// <summary>
        /// Add row to Tag Parameter with the given TagId.
        /// </summary>
        /// <param name="id">TagId to add the record.</param>
        /// <param name="type">Tag type of item.</param>
        public void AddRow(TagId id, ChronusTagType type)
        {
            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            logger.Debug("{0} IN", methodName);

            if (id == null)
            {
                throw new ArgumentNullException("id");
            }
            // Duplicate and type checks run before the container is asked, so a rejected add never
            // triggers a check-out request.
            if (this.IsExisting(id))
            {
                throw new DuplicateKeyException(
                    ErrorCodeDetailServerServiceEngineeredService.EngineeredTagParameterCollectionDuplicatedKey,
                    "Cannot add duplicate TagId: " + id);
            }
            // Types outside supportTagTypes are refused, for example a ReferenceTag_Dcs row in a
            // view built with the Device_Dcs default.
            if (!this.supportTagTypes.Contains(type))
            {
                throw new NotSupportedException(
                    string.Format(
                        CultureInfo.InvariantCulture,
                        "Nor supported ChronusTagType={0}, File={1}, fbId={2}. This collection supports {3}.",
                        type.ToString(),
                        id.Urp.WorkingCopyRelativePath,
                        id.fbId.id,
                        string.Join(",", this.supportTagTypes.Select(x => x.ToString()))));
            }

            var arg = new TagParameterContainerChangeEventArg(id);
            this.containerReaderWriter.AddRow(this, arg, type);
            // Cancel is set by the reader/writer when the file check-out is refused. The id then
            // stays out of idSet, so the view never lists a row the container did not add.
            // TagParameterContainer.AddRow raises no ContainerUpdated, so this is the only place
            // this view learns of its own new row.
            if (!arg.Cancel)
            {
                this.idSet.Add(id);
            }

            logger.Debug("{0} OUT", methodName);
        }

        /// <summary>
        /// Delete row from Tag Parameter with the given TagId.
        /// </summary>
        /// <param name="id">TagId to add the record.</param>
        public void DeleteRow(TagId id)
        {
            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            logger.Debug("{0} IN", methodName);

            if (id == null)
            {
                throw new ArgumentNullException("id");
            }
            if (!this.IsExisting(id))
            {
                throw new KeyNotFoundException(
                    ErrorCodeDetailServerServiceEngineeredService.EngineeredTagParameterCollectionKeyNotFound,
                    "Specified TagId not found: " + id);
            }
            var arg = new TagParameterContainerChangeEventArg(id);
            this.containerReaderWriter.DeleteRow(this, arg);
            // Same rule as AddRow: a refused check-out leaves the id in idSet.
            if (!arg.Cancel)
            {
                this.idSet.Remove(id);
            }

            logger.Debug("{0} OUT", methodName);
        }

        /// <summary>
        /// event handler for Container updated.
        /// </summary>
        /// <param name="sender">not used.</param>
        /// <param name="e">EngineeredContainerUpdatedEventArg</param>
        private void ContainerUpdatedEventHandler(object sender, EngineeredContainerUpdatedEventArg e)
        {
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }

            var addedIdList = this.GetSupportedIdList(e.AddedRowList);
            var deletedIdList = this.GetSupportedIdList(e.DeletedRowList);
            var modifiedIdList = this.GetSupportedIdList(e.ModifiedRowList);

            logger.Debug(
                "Count (Added / Deleted / Modified): {0} / {1} / {2}",
                addedIdList.Count,
                deletedIdList.Count,
                modifiedIdList.Count);

            // Deleted ids are removed before added ids are merged, as the container does, so an id
            // present in both lists (a row replaced by SetPartialContainer) stays. Each event fires
            // only for a non-empty list, and only after idSet already reflects it, so handlers see
            // the new state.
            if (0 < deletedIdList.Count)
            {
                foreach (TagId id in deletedIdList)
                {
                    this.idSet.Remove(id);
                }

                if (this.OnRowDeleted != null)
                {
                    var a = new TagParameterRowUpdatedEventArg(deletedIdList);
                    this.OnRowDeleted(a);
                }
            }
            if (0 < addedIdList.Count)
            {
                foreach (TagId id in addedIdList)
                {
                    this.idSet.Add(id);
                }

                if (this.OnRowAdded != null)
                {
                    var a = new TagParameterRowUpdatedEventArg(addedIdList);
                    this.OnRowAdded(a);
                }
            }
            // Modified rows leave idSet unchanged; only the event is raised.
            if ((0 < modifiedIdList.Count) && (this.OnRowModified != null))
            {
                var a = new TagParameterRowUpdatedEventArg(modifiedIdList);
                this.OnRowModified(a);
            }
        }

        /// <summary>
        /// filter the row list and change it to id list
        /// </summary>
        /// <param name="rowList">row list to filter. cannot contain null.</param>
        /// <returns>TagId list which is supported.</returns>
        private IList<TagId> GetSupportedIdList(IList<IRow> rowList)
        {
            // Rows that are not ITagParameterRow, and rows of unsupported tag types, are dropped.
            // The filter is on tag type only.
            return rowList.
                        OfType<ITagParameterRow>().
                        Where(r => this.supportTagTypes.Contains(r.ChronusTagType)).
                        Select(r => r.Id).
                        ToList();
        }
    }

    /// <summary>
    /// Event argument of Tag Parameter event.
    /// </summary>
    public class TagParameterContainerChangeEventArg : System.ComponentModel.CancelEventArgs
    {
        /// <summary>
        /// TagId
        /// </summary>
        public TagId Id { get; private set; }

        /// <summary>
        /// constructor of TagParameterContainerChangeEventArg class
        /// </summary>
        /// <param name="id">TagId to change</param>
        public TagParameterContainerChangeEventArg(TagId id)
        {
            this.Id = id;
        }
    }
}
