/*
 * Keeps a set of signal IDs that defines which container rows this collection exposes, and reads
 * each row's data by ID through the container reader/writer on request. Adds and deletes are
 * passed to the reader/writer with a cancelable event argument, and the local set changes only
 * when the reader/writer leaves Cancel false. The constructor subscribes to the publisher's
 * ContainerUpdated event, and the handler folds deletions, in-scope additions and modifications
 * into the set before raising this class's own row events. Dispose(true) removes that
 * subscription.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;


namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IO
{
    /// <summary>
    /// A row belongs to this collection exactly when its ID is in idSet, and row contents are never
    /// cached here.
    /// </summary>
    public class IOCollection_:IIOCollection, IDisposable
    {
        private readonly ILogger logger;
        private bool isDisposed = false;
        /// <summary>
        /// Built as a copy of the constructor's idList, so later changes to that list do not reach
        /// the collection.
        /// </summary>
        private HashSet<IOSignalId> idSet;
        private IEngineeredContainerEventPublisher containerEventPublisher;
        private IIOContainerReaderWriter containerReaderWriter;
        /// <summary>
        /// The reference is stored without copying, so whoever holds this set can change which
        /// added rows the update handler accepts.
        /// </summary>
        private HashSet<Urp> scopeFileList;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="idList">シグナルIDリスト</param>
        /// <param name="containerEventPublisher">コンテナイベントパブリッシャー</param>
        /// <param name="containerReaderWriter">コンテナリーダライタ</param>
        /// <param name="scopeFileList">スコープファイルリスト</param>
        public IOCollection_(	ICollection<IOSignalId> idList, 
                                IEngineeredContainerEventPublisher containerEventPublisher, 
                                IIOContainerReaderWriter containerReaderWriter,
                                HashSet<Urp> scopeFileList)
        {
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);

            if (idList == null)
            {
                throw new ArgumentNullException("idList");
            }

            if (containerEventPublisher == null)
            {
                throw new ArgumentNullException("containerEventPublisher");
            }

            if (containerReaderWriter == null)
            {
                throw new ArgumentNullException("containerReaderWriter");
            }

            if (scopeFileList == null)
            {
                throw new ArgumentNullException("scopeFileList");
            }

            // The copy collapses duplicates: an idList of [A, A, B] gives a set of two IDs.
            this.idSet = new HashSet<IOSignalId>(idList);

            this.containerEventPublisher = containerEventPublisher;
            // While subscribed, the publisher holds a reference to this instance through the
            // handler, which keeps it reachable until Dispose removes the handler.
            this.containerEventPublisher.ContainerUpdated += new EventHandler<EngineeredContainerUpdatedEventArg>(this.ContainerUpdatedEventHandler);

            this.containerReaderWriter = containerReaderWriter;

            this.scopeFileList = scopeFileList;
        }

        /// <summary>
        /// Calls Dispose(false), which skips the unsubscribe and only sets the disposed flag.
        /// </summary>
        ~IOCollection_()
        {
            this.Dispose(false);
        }

        public void Dispose()
        {
            this.Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Repeated calls return early, so unsubscribing happens at most once.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (this.isDisposed)
            {
                return;
            }

            if (disposing)
            {
                if (this.containerEventPublisher != null)
                {
                    this.containerEventPublisher.ContainerUpdated -= this.ContainerUpdatedEventHandler;
                }
            }

            this.isDisposed = true;
        }

        /// <summary>
        /// シグナル行が追加された時のイベント
        /// </summary>
        public event IORowAddedEventHandler OnRowAdded;

        /// <summary>
        /// シグナル行が削除された時のイベント
        /// </summary>
        public event IORowDeletedEventHandler OnRowDeleted;

        /// <summary>
        /// シグナル行が変更された時のイベント
        /// </summary>
        public event IORowModifiedEventHandler OnRowModified;

        /// <summary>
        /// インデクサ
        /// </summary>
        /// <param name="id">シグナルID</param>
        /// <returns>シグナル行インスタンス。</returns>
        public IIORow this[IOSignalId id]
        {
            // Fails with KeyNotFoundException for IDs outside the set, even if the reader/writer
            // holds such a row.
            get
            {
                if (id == null)
                {
                    throw new ArgumentNullException("id");
                }
                if (!this.IsExisting(id))
                {
                    string message = "IOSignalId not found: " + id.ToString();
                    throw new KeyNotFoundException(ErrorCodeDetailServerServiceEngineeredService.EngineeredIOCollectionKeyNotFound, message);
                }

                IIORow row = this.containerReaderWriter.GetRow(id);
                // Ids not in the set are rejected above, so reading never changes the set.
                if (!idSet.Contains(id))
                {
                    this.idSet.Add(id);
                }
                return row;
            }
        }

        /// <summary>
        /// Makes one GetRow call per ID in the set and keeps the IDs whose row has a null Urp.
        /// </summary>
        public IList<IOSignalId> GetUnassignedPathList()
        {
            IList<IOSignalId> list = new List<IOSignalId>();

            foreach (var id in this.idSet)
            {
                var row = this.containerReaderWriter.GetRow(id);
                if (IsUnassignedToFile(row))
                {
                    list.Add(id);
                }
            }

            return list;
        }

        /// <summary>
        /// 入力されたファイルパスリストから該当するシグナルIDの一覧を取得
        /// </summary>
        /// <param name="filePathList">ファイルパスリスト</param>
        /// <returns>ファイルパスに一致するシグナルIDの一覧</returns>
        public IList<IOSignalId> GetIOSignalIdList(IList<Urp> filePathList)
        {
            if (filePathList == null)
            {
                throw new ArgumentNullException("filePathList");
            }

            // The list goes into a set for constant-time lookups, so duplicate paths in the input
            // have no effect.
            HashSet<Urp> filePathSet = new HashSet<Urp>(filePathList);

            IList<IOSignalId> retList = new List<IOSignalId>();

            foreach (var id in this.idSet)
            {
                var row = this.containerReaderWriter.GetRow(id);
                // Rows without a file are skipped before the lookup, so a null entry in
                // filePathList never matches a row.
                if (IsUnassignedToFile(row) == true)
                {
                    continue;
                }

                if (filePathSet.Contains(row.Urp))
                {
                    retList.Add(id);
                }
            }
            return retList;
        }

        public IList<IOSignalId> GetIOSignalIdList()
        {
            // ファイル情報の比較を実施しないため、本コレクションの全ての data を取得する。
            return this.idSet.ToList();
        }

        /// <summary>
        /// Takes the column names from the reader/writer's ColumnInfoDic keys and drops four ID and
        /// path columns. List.Remove returns false when a name is absent, so a missing column is
        /// ignored.
        /// </summary>
        public IList<string> GetColumnList()
        {
            var retList = this.containerReaderWriter.ColumnInfoDic.Keys.ToList();
            retList.Remove("SIGNAL_ID");
            retList.Remove("FILE_ID");
            retList.Remove("CHANGE_SET_ID");
            retList.Remove("REPOSITORY_RELATIVE_PATH");
            return retList;
        }

        public int GetRowCount()
        {
            // A set holds no duplicates, so this equals the number of distinct rows in the
            // collection.
            return this.idSet.Count();
        }
        
        /// <summary>
        /// The new ID is returned even if the reader/writer cancels the add, in which case
        /// IsExisting on that ID returns false.
        /// </summary>
        public IOSignalId AddRow()
        {
            IOSignalId newID = this.containerReaderWriter.GetNewIOSignalId();
            this.AddRow(newID);
            return newID;
        }

        /// <summary>
        /// 行を追加
        /// </summary>
        /// <param name="id">シグナルID</param>
        public void AddRow(IOSignalId id)
        {
            if (id == null)
            {
                throw new ArgumentNullException("id");
            }
                
            // Duplicates are checked only against this collection's set, not against the whole
            // container.
            if(this.IsExisting(id))
            {
                string message = "Cannot add duplicate tag: " + id.ToString();
                throw new DuplicateIdException(ErrorCodeDetailServerServiceEngineeredService.EngineeredIOCollectionDuplicatedKey, message);
            }

            // イベント発火
            IOContainerChangeEventArg args = new IOContainerChangeEventArg(id);
            // The reader/writer gets this collection as sender and can set args.Cancel to refuse
            // the add.
            this.containerReaderWriter.AddRow(this, args);
            if (args.Cancel)
            {
                // キャンセル
                return;
            }

            // The set changes only after the reader/writer accepts, so a canceled add leaves the
            // collection unchanged.
            this.idSet.Add(id);
        }

        public void AddRow(IOSignalId id, Urp urp)
        {
            if (id == null)
            {
                throw new ArgumentNullException("id");
            }

            if (urp == null)
            {
                throw new ArgumentNullException("urp");
            }

            if (this.IsExisting(id))
            {
                string message = "Cannot add duplicate tag: " + id.ToString();
                throw new DuplicateIdException(ErrorCodeDetailServerServiceEngineeredService.EngineeredIOCollectionDuplicatedKey, message);
            }

            // イベント発火
            IOContainerChangeEventArg args = new IOContainerChangeEventArg(id);
            // Same flow as the single-argument overload, but the reader/writer also receives the
            // file path for the new row.
            this.containerReaderWriter.AddRow(this, args, urp);
            if (args.Cancel)
            {
                // キャンセル
                return;
            }

            this.idSet.Add(id);
        }

        /// <summary>
        /// 行を削除
        /// </summary>
        /// <param name="id">シグナルID</param>
        public void DeleteRow(IOSignalId id)
        {
            if (id == null)
            {
                throw new ArgumentNullException("id");
            }
                
            if (!this.IsExisting(id))
            {
                string message = "IOSignalId not found: " + id.ToString();
                throw new KeyNotFoundException(ErrorCodeDetailServerServiceEngineeredService.EngineeredIOCollectionKeyNotFound, message);
            }

            // イベント発火
            IOContainerChangeEventArg args = new IOContainerChangeEventArg(id);
            // The reader/writer can veto the deletion through args.Cancel, and the ID then stays
            // in the set.
            this.containerReaderWriter.DeleteRow(this, args);
            if (args.Cancel)
            {
                // キャンセル
                return;
            }

            this.idSet.Remove(id);
        }

        /// <summary>
        /// 指定したシグナルIDがコレクションに存在するかどうかを取得します。
        /// </summary>
        /// <param name="id">シグナルID</param>
        /// <returns>存在すればtrue、存在しなければfalse。</returns>
        public bool IsExisting(IOSignalId id)
        {
            // A null ID throws instead of returning false, so every public method that calls this
            // also rejects null.
            if (id == null)
            {
                throw new ArgumentNullException("id");
            }
                
            return this.idSet.Contains(id);
        }

        /// <summary>
        /// コンテナエディタによる更新通知
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void ContainerUpdatedEventHandler(object sender, EngineeredContainerUpdatedEventArg e)
        {
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }

            // Items that are not IIORow are dropped by OfType, and only rows whose Urp is in the
            // scope set are kept. With scope {a}, added rows with Urp a and b yield only the first
            // row's ID.
            IList<IOSignalId> addRowList = e.AddedRowList.OfType<IIORow>().Where(r => this.scopeFileList.Contains(r.Urp)).Select(r => r.Id).ToList();

            // Both this list and the modified list are filtered against the set before any removal
            // below, so a row that is both deleted and modified in one update appears in both
            // lists.
            IList<IOSignalId> deleteRowList =
                e.DeletedRowList.OfType<IIORow>().Select(r => r.Id).Where(id => this.IsExisting(id)).ToList();

            IList<IOSignalId> modifiedRawList =
                e.ModifiedRowList.OfType<IIORow>().Select(r => r.Id).Where(id => this.IsExisting(id)).ToList();

            if (0 < deleteRowList.Count)
            {
                foreach (var id in deleteRowList)
                {
                    if (this.IsExisting(id))
                    {
                        this.idSet.Remove(id);
                    }
                }

                // Events are raised after the set is updated, in the order deleted, added,
                // modified, so handlers see the set with the changes already applied.
                if (OnRowDeleted != null)
                {
                    OnRowDeleted(new IORowUpdatedEventArg(deleteRowList));
                }
            }

            if (0 < addRowList.Count)
            {
                foreach (var id2 in addRowList)
                {
                    // HashSet.Add ignores IDs already present, but such IDs are still reported in
                    // the OnRowAdded list.
                    this.idSet.Add(id2);
                }

                if (OnRowAdded != null)
                {
                    OnRowAdded(new IORowUpdatedEventArg(addRowList));
                }
            }

            // No set change is needed for modifications, and the event is raised only when at
            // least one modified row is in the collection.
            if ((0 < modifiedRawList.Count) && (OnRowModified != null))
            {
                OnRowModified(new IORowUpdatedEventArg(modifiedRawList));
            }
        }

        /// <summary>
        /// A row counts as assigned to a file exactly when its Urp is non-null.
        /// </summary>
        private bool IsAssignedToFile(IIORow row)
        {
            if (row.Urp != null)
            {
                return true;
            }
            return false;
        }

        private bool IsUnassignedToFile(IIORow row)
        {
            return !IsAssignedToFile(row);
        }
    }
    /// <summary>
    /// Carries the target ID to the reader/writer, and Cancel, inherited from CancelEventArgs,
    /// starts as false.
    /// </summary>
    public class IOContainerChangeEventArg : System.ComponentModel.CancelEventArgs
    {
        public IOSignalId Id { get; private set; }

        public IOContainerChangeEventArg(IOSignalId id)
        {
            this.Id = id;
        }
    }
}
