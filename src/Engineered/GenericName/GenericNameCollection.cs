/*
 * Tracks a set of tag ids that have generic name rows and answers queries about them by reading
 * each row from a shared container reader/writer. Adds and deletes go to the container first,
 * which may cancel them, and only then change the local id set. The constructor subscribes to the
 * container's update event; until Dispose unsubscribes, each update is folded into the id set and
 * passed on as this collection's own row events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.GenericName
{
    /// <summary>
    /// A view of the tags with generic names in a set of files. It keeps the ids it shows, passes
    /// adds, deletes and reads to the container, and follows the container's updates for the files
    /// in its scope. A tag counts for a definition type when it has a cell of that type.
    /// </summary>
    public class GenericNameCollection : IGenericNameCollection
    {
        private bool isDisposed = false;
        /// <summary>
        /// A copy of the ids passed in, so later changes to the caller's list do not reach it;
        /// every query and the update handler filter against it.
        /// </summary>
        private readonly HashSet<TagId> idSet;
        private readonly IEngineeredContainerEventPublisher containerEventPublisher;
        private readonly IGenericNameContainerReaderWriter containerReaderWriter;
        /// <summary>
        /// Stored as given, not copied; an added row counts only when its file is in this set.
        /// </summary>
        private readonly HashSet<Urp> scopeFileList;

        public GenericNameCollection(ICollection<TagId> idList,
                                     IEngineeredContainerEventPublisher containerEventPublisher,
                                     IGenericNameContainerReaderWriter containerReaderWriter,
                                     HashSet<Urp> scopeFileList)
        {
            if (idList == null) { throw new ArgumentNullException("idList"); }
            if (containerEventPublisher == null) { throw new ArgumentNullException("containerEventPublisher"); }
            if (containerReaderWriter == null) { throw new ArgumentNullException("containerReaderWriter"); }
            if (scopeFileList == null) { throw new ArgumentNullException("scopeFileList"); }

            this.idSet = new HashSet<TagId>(idList);
            this.containerEventPublisher = containerEventPublisher;
            this.containerEventPublisher.ContainerUpdated += this.ContainerUpdatedEventHandler;
            this.containerReaderWriter = containerReaderWriter;
            this.scopeFileList = scopeFileList;
        }

        ~GenericNameCollection()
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
            // Unsubscribing happens only on an explicit Dispose, which stops the container from
            // calling into this collection; a second Dispose returns early at the flag above.
            if (disposing)
            {
                this.containerEventPublisher.ContainerUpdated -= this.ContainerUpdatedEventHandler;
            }
            this.isDisposed = true;
        }

        public event TagParameterRowAddedEventHandler OnRowAdded;

        public event TagParameterRowDeletedEventHandler OnRowDeleted;

        public event TagParameterRowModifiedEventHandler OnRowModified;

        public IGenericNameRow this[TagId id]
        {
            get
            {
                if (id == null) { throw new ArgumentNullException("id"); }
                // Reads straight from the container and does not check that the id belongs to this
                // collection.
                return this.containerReaderWriter.GetRow(id);
            }
        }

        public IList<TagId> GetTagIdList(GenericNameDefinitionType type, IList<Urp> filePathList)
        {
            if (filePathList == null) { throw new ArgumentNullException("filePathList"); }
            var filePathSet = new HashSet<Urp>(filePathList);
            return this.GetTagIdList(type).Where(id => filePathSet.Contains(id.Urp)).ToList();
        }

        public IList<TagId> GetTagIdList(GenericNameDefinitionType type)
        {
            // Fetches every row in the set from the container on each call, so GetRowCount costs
            // as much as building the full list.
            return this.idSet.Where(id => this.containerReaderWriter.GetRow(id).HasGenericNameDeinitionTypeColumn(type)).ToList();
        }

        public IList<GenericNameColumn> GetColumnList(GenericNameDefinitionType type)
        {
            return this.containerReaderWriter.GetColumnList(this.idSet, type);
        }

        public int GetRowCount(GenericNameDefinitionType type)
        {
            return this.GetTagIdList(type).Count;
        }

        public bool IsExisting(TagId id)
        {
            if (id == null) { throw new ArgumentNullException("id"); }
            return this.idSet.Contains(id);
        }

        public void AddRow(TagId id, string tagName, string tagComment)
        {
            if (id == null) { throw new ArgumentNullException("id"); }
            if (this.IsExisting(id))
            {
                throw new DuplicateKeyException(ErrorCodeDetailServerServiceEngineeredService.EngineeredTagParameterCollectionDuplicatedKey, "Cannot add duplicate TagId: " + id);
            }
            var args = new TagParameterContainerChangeEventArg(id);
            // The container decides whether the add goes ahead by setting Cancel on the args; the
            // id joins the set only when Cancel stays false, so a refused add leaves the
            // collection unchanged.
            this.containerReaderWriter.AddRow(this, args, tagName, tagComment);
            if (args.Cancel)
            {
                return;
            }
            this.idSet.Add(id);
        }

        public void DeleteRow(TagId id)
        {
            if (id == null) { throw new ArgumentNullException("id"); }
            if (!this.IsExisting(id))
            {
                throw new KeyNotFoundException(ErrorCodeDetailServerServiceEngineeredService.EngineeredTagParameterCollectionKeyNotFound, "TagId not found: " + id);
            }
            var args = new TagParameterContainerChangeEventArg(id);
            // As with AddRow, the id leaves the set only when the container did not cancel the
            // delete.
            this.containerReaderWriter.DeleteRow(this, args);
            if (args.Cancel)
            {
                return;
            }
            this.idSet.Remove(id);
        }

        private void ContainerUpdatedEventHandler(object sender, EngineeredContainerUpdatedEventArg e)
        {
            if (e == null) { throw new ArgumentNullException("e"); }

            // Added rows are picked by file scope, since they are not in the set yet; deleted and
            // modified rows are picked only if this collection already holds them. All three lists
            // are built before the set changes.
            var addRowList = e.AddedRowList.OfType<IGenericNameRow>().Where(r => this.scopeFileList.Contains(r.Urp)).Select(r => r.Id).ToList();
            var deleteRowList = e.DeletedRowList.OfType<IGenericNameRow>().Select(r => r.Id).Where(id => this.idSet.Contains(id)).ToList();
            var modifiedRowList = e.ModifiedRowList.OfType<IGenericNameRow>().Select(r => r.Id).Where(id => this.idSet.Contains(id)).ToList();

            // Deletes are applied before adds, so an id both deleted and added in one update stays
            // in the set. With ids {A, B}, an update adding C (in scope) and D (out of scope) and
            // deleting B and E leaves {A, C}, reports B as deleted and C as added.
            if (0 < deleteRowList.Count)
            {
                this.idSet.ExceptWith(deleteRowList);
                if (this.OnRowDeleted != null)
                {
                    this.OnRowDeleted(new TagParameterRowUpdatedEventArg(deleteRowList));
                }
            }
            if (0 < addRowList.Count)
            {
                this.idSet.UnionWith(addRowList);
                if (this.OnRowAdded != null)
                {
                    this.OnRowAdded(new TagParameterRowUpdatedEventArg(addRowList));
                }
            }
            // Modified rows change no membership; they are passed on only when a handler is
            // attached.
            if (0 < modifiedRowList.Count && this.OnRowModified != null)
            {
                this.OnRowModified(new TagParameterRowUpdatedEventArg(modifiedRowList));
            }
        }
    }
}
