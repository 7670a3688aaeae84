/*
 * Keeps an index of communication rows, split into communication, program and signal definitions,
 * on top of an inner generic container. Row adds, deletes, value changes and file reassignments
 * pass through it so both stores stay in step. Before a change touches a row that belongs to a
 * file, it raises OnNotifyCheckOutFiles_ so a subscriber can cancel. A cancel sets e.Cancel and
 * leaves the container and the index untouched; an allowed change marks the affected files as
 * modified. Bulk loads through SetEngineeredDataStocker turn check-out notification off while they
 * sync the index, then raise ContainerUpdated. BindAcccessor subscribes to commit completion,
 * which is forwarded to the inner container, and Dispose unsubscribes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.CommData;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.CommData
{
    /// <summary>
    /// Every row is held twice, in the inner container and in commDataType2RowsDic, and each
    /// mutating method updates the container first and the index second.
    /// </summary>
    public class CommunicationDataContainer : ICommunicationDataContainer, IContainerBase, IDisposable, ICommunicationDataContainerReaderWriter_, IEngineeredContainerEventPublisher, ICoreContainerGetter
    {
        private readonly ILogger logger;

        /// <summary>
        /// The constructor seeds exactly three data types, so indexing with any other
        /// CommunicationDataType throws KeyNotFoundException from the dictionary.
        /// </summary>
        private readonly Dictionary<CommunicationDataType, Dictionary<CommunicationDataId, IIORow>> commDataType2RowsDic;

        private readonly IContainer container;
        /// <summary>
        /// Kept so the handler can be detached again when the accessor is rebound or the object is
        /// disposed.
        /// </summary>
        private IEngineeredCommitEventPublisher engCommitEventPublisher = null;
        /// <summary>
        /// False while SetEngineeredDataStocker runs, so DeleteRow and ChangingValue raise no
        /// check-out notification for the rows a bulk load changes.
        /// </summary>
        public Boolean CanNotifyCheckOut { get; private set; }

        private Boolean isDisposed;

        /// <summary>
        /// Source of the per-type column dictionaries returned by GetColumnName2ColumnDic.
        /// </summary>
        private readonly IDataSetConfigurationHolderForCIO dataSetConfolder;

        public CommunicationDataContainer(IContainer container, IDataSetConfigurationHolderForCIO dataSetConfig)
        {
            logger = LoggerManager.Instance.GetLoggerByObject(this);
            this.commDataType2RowsDic = new Dictionary<CommunicationDataType, Dictionary<CommunicationDataId, IIORow>>() 
            {
                { CommunicationDataType.CommunicationDefinitions, new Dictionary<CommunicationDataId, IIORow>()},
                { CommunicationDataType.ProgramDefinitions, new Dictionary<CommunicationDataId, IIORow>()},
                { CommunicationDataType.SignalDefinitions, new Dictionary<CommunicationDataId, IIORow>()},
            };
            this.container = container;
            CanNotifyCheckOut = true;
            engCommitEventPublisher = null;
            dataSetConfolder = dataSetConfig;
        }

        /// <summary>
        /// Dispose(false) only sets the disposed flag; the commit handler is detached only on an
        /// explicit Dispose().
        /// </summary>
        ~CommunicationDataContainer()
        {
            this.Dispose(false);
        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Idempotent: once isDisposed is set, later calls return at once.
        /// </summary>
        protected virtual void Dispose(Boolean disposing)
        {
            if (this.isDisposed)
            {
                return;
            }

            if (disposing)
            {
                if (engCommitEventPublisher != null)
                {
                    engCommitEventPublisher.OnCommitCompleted -= OnCommitCompleted;
                }
            }
            isDisposed = true;
        }

        public IContainer GetCoreContainer()
        {
            return container;
        }

        /// <summary>
        /// Detaches from the current publisher before binding the new one, so rebinding never
        /// leaves the handler attached twice or on a stale publisher.
        /// </summary>
        public void BindAcccessor(IEngineeredServiceAccessor accessor)
        {
            if (accessor == null)
            {
                throw new ArgumentNullException("accessor");
            }

            if (engCommitEventPublisher != null)
            {
                engCommitEventPublisher.OnCommitCompleted -= OnCommitCompleted;
            }
            // If the accessor's publisher is not an IEngineeredCommitEventPublisher, the field
            // stays null after the throw, so no handler remains attached and a later Dispose
            // detaches nothing.
            engCommitEventPublisher = accessor.GetCommitEventPublisher() as IEngineeredCommitEventPublisher;
            if (engCommitEventPublisher == null)
            {
                throw new ArgumentNullException("engCommitEventPublisher", "engCommitEventPublisher is null");
            }
            engCommitEventPublisher.OnCommitCompleted += OnCommitCompleted;
        }

        /// <inheritdoc/>
        public event EventHandler<EngineeredContainerUpdatedEventArg> ContainerUpdated;
        /// <inheritdoc/>
        public event IODataNotifyCheckOutFilesEventHandler_ OnNotifyCheckOutFiles_;

        /// <inheritdoc/>
        public ICommunicationDataStocker GetCommunicationDataStocker(Urp filePath)
        {
            // The inner container takes a list of target files, so the single path is wrapped in a
            // one-element list.
            IList<Urp> targets = new List<Urp>();
            targets.Add(filePath);
            return new CommunicationDataStocker(container.GetEngineeredDataStocker(targets));
        }

        /// <inheritdoc/>
        public void SetEngineeredDataStocker(ICommunicationDataStocker stocker, Boolean isOverwrite = true)
        {
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            logger.Debug("{0} IN", methodName);

            if (stocker == null)
            {
                throw new ArgumentNullException("stocker");
            }
            IEngineeredDataStocker innerDataStocker = stocker.GetEngineeredDataStocker();

            EngineeredContainerUpdatedEventArg eventArg;
            // The previous flag is saved and restored in finally rather than forced back to true,
            // so a failing or nested load returns the flag to the caller's state.
            var canNotifyCheckOut = CanNotifyCheckOut;
            CanNotifyCheckOut = false;

            try
            {
                // The inner container applies the stocker and reports the removed and added rows;
                // only rows that implement ICommunicationRow_Internal are mirrored into the index.
                eventArg = container.SetEngineeredDataStocker(innerDataStocker);

                // Deletions run before additions, so an id that appears in both lists is removed
                // before Dictionary.Add, which would otherwise throw on the duplicate key.
                foreach (ICommunicationRow_Internal row in eventArg.DeletedRowList.OfType<ICommunicationRow_Internal>())
                {
                    logger.Debug("Deleting row key: " + row.Id);
                    commDataType2RowsDic[row.CommunicationDataType].Remove(row.Id as CommunicationDataId);
                }
                foreach (ICommunicationRow_Internal row in eventArg.AddedRowList.OfType<ICommunicationRow_Internal>())
                {
                    logger.Debug("Adding row key: " + row.Id);
                    commDataType2RowsDic[row.CommunicationDataType].Add(row.Id as CommunicationDataId, row);
                }
            }
            finally
            {
                logger.Debug("{0} OUT", methodName);
                CanNotifyCheckOut = canNotifyCheckOut;
            }

            // The event is raised only after the finally block has restored the flag, and only
            // when the load did not throw, so handlers that edit rows get check-out notifications
            // again.
            if (ContainerUpdated == null)
            {
                return;
            }
            ContainerUpdated(this, eventArg);
        }


        /// <inheritdoc/> 
        public ICommunicationDataCollection GetCommunicationDataViewCollection(CommunicationDataType type, IList<Urp> fileList)
        {
            if (fileList == null)
            {
                throw new ArgumentNullException("fileList");
            }

            // A HashSet gives constant-time Contains for the per-row filter in GetIdList and is
            // also handed to the collection.
            var fileListHash = new HashSet<Urp>(fileList);

            return new CommunicationDataCollection(type, GetIdList(type, fileListHash), this, this, fileListHash);
        }

        /// <inheritdoc/> 
        public ICommunicationDataCollection GetCommunicationDataViewCollection(CommunicationDataType type)
        {
            // This overload covers every id of the type and every file the container knows.
            return new CommunicationDataCollection(type, commDataType2RowsDic[type].Keys.ToList(), this, this, new HashSet<Urp>(container.GetAllFileList()));
        }

        /// <inheritdoc/> 
        public ICommunicationDataToken GetToken()
        {
            return new CommunicationDataToken(container.GetToken());
        }

        /// <inheritdoc/> 
        public ICommunicationDataToken GetToken(IList<Urp> fileList)
        {
            return new CommunicationDataToken(container.GetToken(fileList));
        }

        /// <inheritdoc/> 
        public IList<Urp> GetModifiedFileList()
        {
            return container.GetModifiedFileList();
        }

        /// <inheritDoc/> 
        public IList<Urp> GetAllFileList()
        {
            return container.GetAllFileList();
        }

        /// <inheritdoc/> 
        public Boolean HasUrp(Urp filePath)
        {
            return container.HasUrp(filePath);
        }

        /// <inheritDoc/> 
        public void ClearModifiedFileList(IList<Urp> fileList)
        {
            container.ClearModifiedFileList(fileList);
        }

        /// <inheritdoc/> 
        public void ClearModifiedFileList()
        {
            container.ClearModifiedFileList();
        }

        /// <inheritdoc/> 
        public Dictionary<String, ColumnInfo> ColumnInfoDic
        {
            get
            {
                return container.ColumnInfoDic;
            }
        }

        /// <summary>
        /// 新しい CommunicationDataID を取得する
        /// </summary>
        public CommunicationDataId GetNewCommunicationDataId(CommunicationDataType type)
        {
            // Ids are regenerated until unused, but only within the given type, so the same id
            // could exist under two different types.
            CommunicationDataId id = new CommunicationDataId(Guid.NewGuid());
            while (HasCommunicationDataId(type, id))
            {
                id = new CommunicationDataId(Guid.NewGuid());
            }

            return id;
        }

        private Boolean HasCommunicationDataId(CommunicationDataType type, CommunicationDataId id)
        {
            if (this.commDataType2RowsDic[type].ContainsKey(id))
            {
                return true;
            }

            return false;
        }

        /// <inheritdoc/>
        public IIORow GetRow(CommunicationDataType type, CommunicationDataId id)
        {
            if (id == null)
            {
                throw new ArgumentNullException("id");
            }
            // Any missing id throws here, so callers get an exception rather than a default row.
            if (this.commDataType2RowsDic[type].ContainsKey(id) == false)
            {
                throw new KeyNotFoundException(ErrorCodeDetailServerServiceEngineeredService.EngineeredCommIOContainerDuplicatedKey, "Not found CommunicationId in Container");
            }
            return this.commDataType2RowsDic[type][id];
        }

        /// <inheritdoc/>
        public CommunicationDataId AddRow(object sender, CommunicationDataContainerChangeEventArg e)
        {
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }

            // A fresh id is generated even when e.Id is supplied; a supplied id replaces it and is
            // then checked for duplicates like any other.
            CommunicationDataId newId = GetNewCommunicationDataId(e.CommDataType);
            if (e.Id != null)
            {
                newId = e.Id;
            }
            if (commDataType2RowsDic[e.CommDataType].ContainsKey(newId) == true)
            {
                throw new DuplicateIdException(ErrorCodeDetailServerServiceEngineeredService.EngineeredCommIOContainerDuplicatedKey, "Duplicated CommunicationDataId:" + newId.ToString());
            }

            // The row is created without a file, so it needs no check-out; if container.AddRow
            // throws, the index is left unchanged.
            CommunicationDataRow newRow = new CommunicationDataRow(e.CommDataType, newId, this);
            container.AddRow(newRow);
            commDataType2RowsDic[e.CommDataType].Add(newId, newRow);
            return newId;
        }

        /// <summary>
        /// 通信データを追加する。
        /// </summary>
        /// <param name="sender">呼出元オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        /// <param name="urp">対象Urp</param>
        /// <returns>作成したCommunicationDataId</returns>
        public CommunicationDataId AddRow(object sender, CommunicationDataContainerChangeEventArg e, Urp urp)
        {
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }

            // Unlike DeleteRow and ChangingValue, this overload asks for check-out whatever
            // CanNotifyCheckOut says.
            CommunicationDataId newId = GetNewCommunicationDataId(e.CommDataType);
            if (e.Id != null)
            {
                newId = e.Id;
            }
            if (commDataType2RowsDic[e.CommDataType].ContainsKey(newId) == true)
            {
                throw new DuplicateIdException(ErrorCodeDetailServerServiceEngineeredService.EngineeredCommIOContainerDuplicatedKey, "Duplicated CommunicationDataId:" + newId.ToString());
            }

            IList<Urp> checkoutFileList = new List<Urp>();
            checkoutFileList.Add(urp);
            // On a cancel, e.Cancel is set and the returned id belongs to no stored row, so
            // callers must check e.Cancel before using it.
            if (NotifyCheckOutFile(checkoutFileList) == false)
            {
                logger.Debug("Cancel DeleteRow ...");
                e.Cancel = true;
                return newId;
            }

            CommunicationDataRow newRow = new CommunicationDataRow(e.CommDataType, newId, urp, this);
            container.AddRow(newRow);
            commDataType2RowsDic[e.CommDataType].Add(newId, newRow);
            return newId;
        }

        /// <inheritdoc/>
        public void DeleteRow(object sender, CommunicationDataContainerChangeEventArg e)
        {
            // Throws on a null argument or an unknown id before any state changes.
            CheckCommunicationDataContainerChangeEventArg(e);

            // Rows with no file are removed with no check-out and no file marked modified. During
            // a bulk load the check-out is skipped, but the file is still marked modified.
            if (IsAssinged2UrpCommDataId(e.CommDataType, e.Id) == true)
            {
                if (CanNotifyCheckOut == true)
                {
                    IList<Urp> checkoutFileList = new List<Urp>();
                    checkoutFileList.Add(this.commDataType2RowsDic[e.CommDataType][e.Id].Urp);
                    if (NotifyCheckOutFile(checkoutFileList) == false)
                    {
                        logger.Debug("Cancel DeleteRow ...");
                        e.Cancel = true;
                        return;
                    }
                }
                // The file is marked modified while the row is still in the index and its Urp can
                // still be read; after Remove it would be gone.
                container.SetModifiedFileInfo(this.commDataType2RowsDic[e.CommDataType][e.Id].Urp);
            }
            container.DeleteRow(this.commDataType2RowsDic[e.CommDataType][e.Id]);
            this.commDataType2RowsDic[e.CommDataType].Remove(e.Id);
        }

        /// <inheritdoc/>
        public void ChangingValue(object sender, CommunicationDataContainerChangeEventArg e)
        {
            CheckCommunicationDataContainerChangeEventArg(e);

            // During a bulk load this returns before marking any file modified, unlike DeleteRow,
            // which still marks it.
            if (CanNotifyCheckOut == false)
            {
                return;
            }

            if (IsAssinged2UrpCommDataId(e.CommDataType, e.Id) == true)
            {
                IList<Urp> checkoutFileList = new List<Urp>();
                checkoutFileList.Add(this.commDataType2RowsDic[e.CommDataType][e.Id].Urp);
                if (NotifyCheckOutFile(checkoutFileList) == false)
                {
                    logger.Debug("Cancel DeleteRow ...");
                    e.Cancel = true;
                    return;
                }

                container.SetModifiedFileInfo(this.commDataType2RowsDic[e.CommDataType][e.Id].Urp);
            }

        }

        /// <inheritdoc/>
        public void ChangingUrp(object sender, Urp changingUrp, CommunicationDataContainerChangeEventArg e)
        {
            CheckCommunicationDataContainerChangeEventArg(e);

            if (changingUrp == null)
            {
                throw new ArgumentNullException("changingUrp");
            }

            // Example: a row on file A moved to file B checks out and marks [A, B]; a row with no
            // file moved to B handles only [B].
            IList<Urp> checkoutFileList = new List<Urp>();

            // コミュニケーションIDに関連付けられた Urp
            if (IsAssinged2UrpCommDataId(e.CommDataType, e.Id) == true)
            {
                checkoutFileList.Add(this.commDataType2RowsDic[e.CommDataType][e.Id].Urp);
            }

            // コミュニケーションIDに新たに関連付ける Urp
            if (IsNotNullRefUrp(changingUrp) == true)
            {
                checkoutFileList.Add(changingUrp);
            }


            if (checkoutFileList.Count == 0)
            {
                return;
            }
            // This path ignores CanNotifyCheckOut and always asks subscribers, even during a bulk
            // load.
            if (NotifyCheckOutFile(checkoutFileList) == false)
            {
                logger.Debug("Cancel DeleteRow ...");
                e.Cancel = true;
                return;
            }

            // The old Urp is read from the index before the change, so the container receives both
            // the previous and the new file.
            container.ChangeRowUrp(this.commDataType2RowsDic[e.CommDataType][e.Id], this.commDataType2RowsDic[e.CommDataType][e.Id].Urp, changingUrp);

            foreach (Urp update_urp in checkoutFileList)
            {
                container.SetModifiedFileInfo(update_urp);
            }
        }

        /// <inheritdoc/>
        public Dictionary<string, ColumnInfo> GetColumnName2ColumnDic(CommunicationDataType type)
        {
            return dataSetConfolder.GetColumnName2ColumnDicForCollection(type);
        }

        /// <summary>
        /// Keeps rows whose file is in the given set and returns their ids in dictionary
        /// enumeration order.
        /// </summary>
        private ICollection<CommunicationDataId> GetIdList(CommunicationDataType type, ICollection<Urp> fileList)
        {
            return this.commDataType2RowsDic[type].Values
                .Where(row => fileList.Contains(row.Urp))
                .ToList()
                .Select(row => row.Id as CommunicationDataId)
                .ToList();
        }

        /// <summary>
        /// 変更内容を反映した後の処理を行います
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントパラメータ</param>
        private void OnCommitCompleted(object sender, EngineeredCommitCompletedEventArg e)
        {
            // Commits with no change set id are ignored. The change list is chosen by container
            // type, and a null list for that type also means nothing is forwarded.
            if (e.ChangeSetId == null)
            {
                return;
            }

            IList<IFileChange> fileChanges = null;
            if (this.container.ContainerType == EngineeredServiceType.CommunicationData)
            {
                if (e.EngineeredChangeSet.CommunicationData == null)
                {
                    return;
                }
                fileChanges = e.EngineeredChangeSet.CommunicationData;
            }
            else if (this.container.ContainerType == EngineeredServiceType.SafetyCommunicationData)
            {
                if (e.EngineeredChangeSet.SafetyCommunicationData == null)
                {
                    return;
                }
                fileChanges = e.EngineeredChangeSet.SafetyCommunicationData;
            }
            else
            {
                // Any other container type throws inside the event handler, so the exception
                // reaches whoever raised the commit event.
                throw new NotSupportedException(container.ContainerType.ToString());
            }
            container.OnCommitCompleted(e.ChangeSetId, fileChanges);
        }

        /// <summary>
        /// Reads the row directly, so an unknown id throws KeyNotFoundException; callers validate
        /// the argument first.
        /// </summary>
        private Boolean IsAssinged2UrpCommDataId(CommunicationDataType type, CommunicationDataId id)
        {
            if (IsNotNullRefUrp(this.commDataType2RowsDic[type][id].Urp))
            {
                return true;
            }
            return false;
        }

        private Boolean IsNotAssinged2UrpCommDataId(CommunicationDataType type, CommunicationDataId id)
        {
            return !IsAssinged2UrpCommDataId(type, id);
        }

        private Boolean IsNullRefUrp (Urp urp)
        {
            if (urp == null)
            {
                return true;
            }
            return false;
        }

        private Boolean IsNotNullRefUrp(Urp urp)
        {
            return !IsNullRefUrp(urp);
        }

        /// <summary>
        /// With no subscriber the change is allowed. With several subscribers they share one event
        /// argument, and the IsCancel value left after all of them have run decides.
        /// </summary>
        private Boolean NotifyCheckOutFile(IList<Urp> checkoutFileList)
        {
            if (OnNotifyCheckOutFiles_ == null)
            {
                return true;
            }

            Services.Engineered.Common.IODataNotifyCheckOutFilesEventArg eventArg = new Services.Engineered.Common.IODataNotifyCheckOutFilesEventArg(checkoutFileList);

            OnNotifyCheckOutFiles_(this, eventArg);

            if (eventArg.IsCancel == true)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Shared validation for DeleteRow, ChangingValue and ChangingUrp, so every later lookup by
        /// e.CommDataType and e.Id can index the dictionary directly.
        /// </summary>
        private void CheckCommunicationDataContainerChangeEventArg(CommunicationDataContainerChangeEventArg e)
        {
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }
            if (this.commDataType2RowsDic[e.CommDataType].ContainsKey(e.Id) == false)
            {
                throw new KeyNotFoundException(ErrorCodeDetailServerServiceEngineeredService.EngineeredCommIOContainerKeyNotFound, "Not found CommunicationId in Container");
            }
        }

    }
}
