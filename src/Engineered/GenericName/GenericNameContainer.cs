/*
 * Keeps an in-memory index of generic-name rows keyed by TagId that mirrors a core IContainer, and
 * forwards file-tracking and token requests to that container. Rows enter or leave the index
 * through SetEngineeredDataStocker, which applies the added and deleted lists returned by the core
 * container and raises ContainerUpdated, or through AddRow and DeleteRow, which update the core
 * container first and the dictionary second. View collections and column lists are built from the
 * dictionary, optionally filtered by file. BindAcccessor must run before commit notifications can
 * arrive; OnCommitCompleted then gathers changed file paths for the core container, and Dispose
 * unhooks that subscription.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Welbetor.IA.daltaRix.ChronusENG.DataModel;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.GenericName
{
    /// <summary>
    /// GenericNameContainer class
    /// </summary>
    public class GenericNameContainer : IGenericNameContainer, IGenericNameContainerReaderWriter, IEngineeredContainerEventPublisher
    {
        #region Fields
        readonly ILogger logger;
        /// <summary>
        /// Index of rows by TagId, kept in step with the core container by
        /// SetEngineeredDataStocker, AddRow and DeleteRow; GetRow, GetColumnList and the view
        /// collections read only from here.
        /// </summary>
        readonly IDictionary<TagId, IGenericNameRow> rowDic;

        /// <summary>
        /// Core container that stores the rows and tracks modified files; most methods below simply
        /// delegate to it.
        /// </summary>
        readonly IContainer container;

        /// <summary>
        /// Commit event publisher; null until BindAcccessor assigns it, and used by Dispose and
        /// rebinding to unsubscribe.
        /// </summary>
        IEngineeredCommitEventPublisher engCommitEventPublisher;

        /// <summary>
        /// Set by the first Dispose call so that later calls return at once.
        /// </summary>
        bool isDisposed;
        #endregion Fields

        #region Events

        public event EventHandler<EngineeredContainerUpdatedEventArg> ContainerUpdated;

        #endregion Events

        #region Constructors

        /// <summary>
        /// GenericNameContainer
        /// </summary>
        public GenericNameContainer(IContainer container)
        {
            logger = LoggerManager.Instance.GetLoggerByObject(this);
            rowDic = new Dictionary<TagId, IGenericNameRow>();
            this.container = container;

            // Wait until the accessor connected to this container.
            engCommitEventPublisher = null;
        }

        #endregion Constructors

        #region IDisposable

        ~GenericNameContainer()
        {
            // Passes false so the finalizer skips the unsubscribe step on the managed publisher.
            Dispose(false);
        }

        public void Dispose()
        {
            this.Dispose(true);
            // The cleanup has already run through Dispose(true), so the finalizer is not needed.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (isDisposed)
            {
                return;
            }

            if (disposing)
            {
                // Guard for a container that was never bound to an accessor.
                if (engCommitEventPublisher != null)
                {
                    engCommitEventPublisher.OnCommitCompleted -= OnCommitCompleted;
                }
            }

            isDisposed = true;
        }

        #endregion IDisposable

        #region Functions

        public void BindAcccessor(IEngineeredServiceAccessor accessor)
        {
            var methodName = MethodBase.GetCurrentMethod().Name;
            this.logger.Debug("{0} IN", methodName);
            ArgumentChecker.CheckNull(accessor, "accessor");

            // Removes the handler from any earlier publisher so rebinding neither leaves it on the
            // old publisher nor subscribes it twice.
            if (engCommitEventPublisher != null)
            {
                engCommitEventPublisher.OnCommitCompleted -= OnCommitCompleted;
            }

            // The as cast yields null when the returned publisher does not implement
            // IEngineeredCommitEventPublisher; that null reaches the check below before any
            // subscription is made.
            engCommitEventPublisher = accessor.GetCommitEventPublisher() as IEngineeredCommitEventPublisher;
            ArgumentChecker.CheckNull(engCommitEventPublisher, "engCommitEventPublisher");
            engCommitEventPublisher.OnCommitCompleted += OnCommitCompleted;

            this.logger.Debug("{0} OUT", methodName);
        }

        /// <summary>
        /// Set engineered data
        /// </summary>
        /// <param name="stocker">GenericNameStocker</param>
        public void SetEngineeredDataStocker(IGenericNameStocker stocker)
        {
            var methodName = MethodBase.GetCurrentMethod().Name;
            this.logger.Debug("{0} IN", methodName);
            ArgumentChecker.CheckNull(stocker, "stocker");

            // Hands the stocker's underlying data to the core container, whose result lists the
            // added, deleted and modified rows and also serves as the event argument below.
            var e = stocker.GetEngineeredDataStocker();
            var result = container.SetEngineeredDataStocker(e);

            // Deletions are applied before additions, so a row deleted and re-added under the same
            // TagId in one result does not collide in Dictionary.Add; only IGenericNameRow items
            // are taken.
            foreach (var row in result.DeletedRowList.OfType<IGenericNameRow>())
            {
                logger.Debug("Deleting row: " + row.Id.ToString());
                rowDic.Remove(row.Id);
            }

            foreach (var row in result.AddedRowList.OfType<IGenericNameRow>())
            {
                logger.Debug("Adding row  : " + row.Id.ToString());
                // Dictionary.Add throws if the TagId is already indexed.
                rowDic.Add(row.Id, row);
            }

            // Modified rows keep their existing dictionary entries and are only logged.
            foreach (var row in result.ModifiedRowList.OfType<IGenericNameRow>())
            {
                logger.Debug("Modifiying row  : " + row.Id.ToString());
            }

            if (ContainerUpdated != null)
            {
                // Raised only when there are subscribers, after the index already reflects the
                // result.
                ContainerUpdated(this, result);
            }
            this.logger.Debug("{0} OUT", methodName);
        }

        public IGenericNameCollection GetGenericNameViewCollection(IList<Urp> fileList)
        {
            var methodName = MethodBase.GetCurrentMethod().Name;
            this.logger.Debug("{0} IN", methodName);
            // The set makes the per-row file test constant time; a null fileList makes the HashSet
            // constructor throw.
            var fileSet = new HashSet<Urp>(fileList);
            // Example: rows in files A, B and C with fileList [A, C] yield only the ids of the
            // rows in A and C; the collection gets this container for both container arguments and
            // its own copy of the file set.
            var result = new GenericNameCollection(
                rowDic.Values.Where(r => fileSet.Contains(r.Urp)).Select(r => r.Id).ToList(),
                this,
                this,
                new HashSet<Urp>(fileList));
            this.logger.Debug("{0} OUT", methodName);
            return result;
        }

        public IGenericNameCollection GetGenericNameViewCollection()
        {
            var methodName = MethodBase.GetCurrentMethod().Name;
            this.logger.Debug("{0} IN", methodName);
            // Unfiltered variant: every indexed TagId, with the file set taken from the core
            // container's full file list.
            var result = new GenericNameCollection(
                rowDic.Values.Select(r => r.Id).ToList(),
                this,
                this,
                new HashSet<Urp>(GetAllFileList()));
            this.logger.Debug("{0} OUT", MethodBase.GetCurrentMethod().Name);
            return result;
        }

        public IGenericNameToken GetToken()
        {
            this.logger.Debug(MethodBase.GetCurrentMethod().Name);
            // Wraps the core container's token in a TagParameterToken.
            return new TagParameterToken(container.GetToken());
        }

        public IGenericNameToken GetToken(IList<Urp> fileList)
        {
            this.logger.Debug(MethodBase.GetCurrentMethod().Name);
            return new TagParameterToken(container.GetToken(fileList));
        }

        public IList<Urp> GetModifiedFileList()
        {
            this.logger.Debug(MethodBase.GetCurrentMethod().Name);
            return container.GetModifiedFileList();
        }

        public IList<Urp> GetAllFileList()
        {
            this.logger.Debug(MethodBase.GetCurrentMethod().Name);
            return container.GetAllFileList();
        }

        public bool HasUrp(Urp filePath)
        {
            this.logger.Debug(MethodBase.GetCurrentMethod().Name);
            return container.HasUrp(filePath);
        }

        public void ClearModifiedFileList(IList<Urp> fileList)
        {
            this.logger.Debug(MethodBase.GetCurrentMethod().Name);
            container.ClearModifiedFileList(fileList);
        }

        public void ClearModifiedFileList()
        {
            this.logger.Debug(MethodBase.GetCurrentMethod().Name);
            container.ClearModifiedFileList();
        }
        #endregion Functions

        #region IGenericNameContainerReaderWriter

        public IGenericNameRow GetRow(TagId id)
        {
            var methodName = MethodBase.GetCurrentMethod().Name;
            this.logger.Debug("{0} IN", methodName);
            ArgumentChecker.CheckNull(id, "id");

            IGenericNameRow row;
            // Looks only in the local index; an unknown TagId throws KeyNotFoundException with the
            // container's error code instead of returning null.
            if (!rowDic.TryGetValue(id, out row))
            {
                throw new KeyNotFoundException(ErrorCodeDetailServerServiceEngineeredService.EngineeredTagParameterContainerKeyNotFound,
                    "Specified TagId not found: " + id.ToString());
            }
            this.logger.Debug("{0} OUT", methodName);
            return row;
        }

        public void AddRow(object sender, TagParameterContainerChangeEventArg e, string tagName, string tagComment)
        {
            var methodName = MethodBase.GetCurrentMethod().Name;
            this.logger.Debug("{0} IN", methodName);
            ArgumentChecker.CheckNull(e, "e");

            // The duplicate check runs before the core container is touched, so a rejected add
            // leaves both stores unchanged.
            if (rowDic.ContainsKey(e.Id))
            {
                throw new DuplicateKeyException(ErrorCodeDetailServerServiceEngineeredService.EngineeredTagParameterContainerDuplicatedKey,
                    "Cannot add duplicate TagId: " + e.Id.ToString());
            }

            var row = new GenericNameRow(this, e.Id, tagName, tagComment);
            // The core container is updated first; if that call throws, the dictionary is left as
            // it was.
            container.AddRow(row);
            rowDic.Add(row.Id, row);
            this.logger.Debug("{0} OUT", methodName);
        }

        public void DeleteRow(object sender, TagParameterContainerChangeEventArg e)
        {
            var methodName = MethodBase.GetCurrentMethod().Name;
            this.logger.Debug("{0} IN", methodName);
            ArgumentChecker.CheckNull(e, "e");

            IGenericNameRow row;
            // Unknown ids throw before the core container is asked to delete anything.
            if (!rowDic.TryGetValue(e.Id, out row))
            {
                throw new KeyNotFoundException(ErrorCodeDetailServerServiceEngineeredService.EngineeredTagParameterContainerKeyNotFound,
                "Specified TagId not found: " + e.Id.ToString());
            }

            // Removes the row from the core container first, then from the index.
            container.DeleteRow(row);
            rowDic.Remove(e.Id);
            this.logger.Debug("{0} OUT", methodName);
        }

        public void Changing(object sender, TagParameterContainerChangeEventArg e)
        {
            var methodName = MethodBase.GetCurrentMethod().Name;
            this.logger.Debug("{0} IN", methodName);
            ArgumentChecker.CheckNull(e, "e");

            // Only marks the row's file as modified in the core container; no row data changes
            // here.
            container.SetModifiedFileInfo(e.Id.Urp);
            this.logger.Debug("{0} OUT", methodName);
        }

        public IList<GenericNameColumn> GetColumnList(ICollection<TagId> idSet, GenericNameDefinitionType type)
        {
            var methodName = MethodBase.GetCurrentMethod().Name;
            this.logger.Debug("{0} IN", methodName);
            ArgumentChecker.CheckNull(idSet, "idSet");

            // The set collapses a column shared by several rows into one entry; the order of the
            // returned list is not defined.
            var columnSet = new HashSet<GenericNameColumn>();
            foreach (var id in idSet)
            {
                IGenericNameRow row = null;
                // Ids missing from the index are skipped silently rather than throwing.
                if (rowDic.TryGetValue(id, out row))
                {
                    foreach (IGenericNameCell cell in row)
                    {
                        // Enum.HasFlag keeps a column when every bit of its definition type is set
                        // in type, so with type A|B a column of type A passes and one of type C
                        // does not; a zero definition type always passes.
                        if (type.HasFlag(cell.GenericNameColumn.DefinitionType))
                        {
                            columnSet.Add(cell.GenericNameColumn);
                        }
                    }
                }
            }
            this.logger.Debug("{0} OUT", methodName);
            return columnSet.ToList();
        }

        public IContainer GetCoreContainer()
        {
            // Exposes the wrapped core container itself, not a copy.
            return container;
        }

        #endregion IGenericNameContainerReaderWriter

        #region Event handler

        /// <summary>
        /// Reports the files touched by a commit to the core container: those of added or modified
        /// tag parameters, plus the ControlLogic.db beside each added or modified module rule.
        /// </summary>
        void OnCommitCompleted(object sender, EngineeredCommitCompletedEventArg e)
        {
            // Commits without a change set id or without tag parameter changes are ignored, so
            // module rule changes on their own never reach the core container.
            if (e.ChangeSetId == null)
            {
                return;
            }

            if (e.EngineeredChangeSet.TagParameter == null)
            {
                return;
            }

            // Keeps only added or modified tag parameter changes, dropping entries whose path
            // repeats one already seen through the path-keyed comparer.
            HashSet<IFileChange> addedSet = new HashSet<IFileChange>(e.EngineeredChangeSet.TagParameter
                .Where(change => EngineeredUtilities.IsAddedOrModified(change.Action))
                .Distinct(new KeyEqualityComparer<IFileChange, Rpr>(change => change.Path)));

            if (e.EngineeredChangeSet.ModuleRule != null)
            {
                // surely if modify or add a tag parameter, any of modulerule can be refer so add to container urp list
                foreach (var ruleChange in e.EngineeredChangeSet.ModuleRule)
                {
                    // Example: a changed rule at X/Y/rule adds an entry for X/Y/ControlLogic.db
                    // carrying the rule change's action and node kind.
                    if (EngineeredUtilities.IsAddedOrModified(ruleChange.Action))
                    {
                        // changed and added only
                        addedSet.Add(new RepositoryEntryInfo(ruleChange.Action, ruleChange.NodeKind,
                            new Rpr(System.IO.Path.Combine(
                                System.IO.Path.GetDirectoryName(ruleChange.Path.RelativePath),
                                "ControlLogic.db"))));
                    }
                }
            }

            // Passes the change set id and the collected file changes to the core container.
            container.OnCommitCompleted(e.ChangeSetId, addedSet.ToList());
        }
        #endregion Event handler
    }
}
