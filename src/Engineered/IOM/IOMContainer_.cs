using System;
using System.Collections.Generic;
using System.Linq;

using Welbetor.IA.daltaRix.ChronusENG.Log;
using System.Reflection;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IOM
{
    /// <summary>
    /// IOM container.
    /// </summary>
    public class IOMContainer_ :
        IIOMContainer,
        IContainerBase,
        IDisposable,
        IIOMContainerReaderWriter,
        IEngineeredContainerEventPublisher,
        ICoreContainerGetter
    {
        private readonly ILogger logger;

        /// <summary>
        /// IOM data container dictionary.
        /// </summary>
        private Dictionary<IO_ModuleId, IIOMRow> rowDic;

        /// <summary>
        /// Container Class to manage RowUpdatedEvent.
        /// </summary>
        private IContainer container;

        /// <summary>
        /// Engineered commit event publisher.
        /// </summary>
        private IEngineeredCommitEventPublisher engCommitEventPublisher;

        /// <summary>
        /// Indicator if disposed.
        /// </summary>
        private bool isDisposed = false;

        /// <summary>
        /// Gets a value indicating whether can output IODataNotifyCheckOutEvent.
        /// </summary>
        public bool CanNotifyCheckOut { get; private set; }

        #region constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="IOMContainer_"/> class.
        /// </summary>
        /// <param name="container">A class to manage update.</param>
        public IOMContainer_(IContainer container)
        {
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
            // Maps id to row. It must hold the same rows as the core container; SetIOMStocker,
            // AddRow and DeleteRow keep both in step.
            this.rowDic = new Dictionary<IO_ModuleId, IIOMRow>();
            this.container = container;
            // Check-out prompts are on by default. SetIOMStocker turns them off while loading.
            this.CanNotifyCheckOut = true;
            // Commits are forwarded only after BindAcccessor attaches a publisher.
            this.engCommitEventPublisher = null;
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="IOMContainer_"/> class.
        /// </summary>
        ~IOMContainer_()
        {
            this.Dispose(false);
        }

        #endregion

        #region public method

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
            if (this.isDisposed)
            {
                return;
            }

            if (disposing)
            {
                if (null != this.engCommitEventPublisher)
                {
                    this.engCommitEventPublisher.OnCommitCompleted -= this.OnCommitCompleted;
                }
            }

            this.isDisposed = true;
        }

        /// <summary>
        /// Bind accessor.
        /// </summary>
        /// <param name="accessor">Engineered service accessor.</param>
        public void BindAcccessor(IEngineeredServiceAccessor accessor)
        {
            if (null == accessor)
            {
                throw new ArgumentNullException("accessor is null");
            }

            // The previous handler is detached first, so rebinding never forwards one commit
            // twice. If the bind then fails, no publisher stays attached.
            if (null != this.engCommitEventPublisher)
            {
                this.engCommitEventPublisher.OnCommitCompleted -= this.OnCommitCompleted;
            }

            // A publisher of another type makes the cast yield null, which is rejected below.
            this.engCommitEventPublisher = accessor.GetCommitEventPublisher() as IEngineeredCommitEventPublisher;
            if (null == this.engCommitEventPublisher)
            {
                throw new ArgumentNullException("engCommitEventPublisher", "engCommitEventPublisher is null");
            }

            this.engCommitEventPublisher.OnCommitCompleted += this.OnCommitCompleted;
        }
        #endregion

        #region public event

        /// <summary>
        /// IOData data check out event
        /// It is used for check out when checkout in single client while devloping client.
        /// </summary>
        public event Common.IODataNotifyCheckOutFilesEventHandler_ OnNotifyCheckOutFiles_;
        #endregion

        #region IIOMContainer member

        /// <summary>
        /// Set IOMDataInfo stocker.
        /// </summary>
        /// <param name="ioDataStocker">IOMDataInfo stocker.</param>
        public void SetIOMStocker(IIOMStocker ioDataStocker)
        {
            string funcName = MethodBase.GetCurrentMethod().Name;
            this.logger.Debug("{0} IN", funcName);

            if (null == ioDataStocker)
            {
                throw new ArgumentNullException("stocker");
            }

            // Get Stocker from IOMDataInfo Saver
            IEngineeredDataStocker engineeredDataStocker = ioDataStocker.GetEngineeredDataStocker();

            EngineeredContainerUpdatedEventArg updatedEventArg;
            // The previous value is saved and restored rather than set to true, so nested calls
            // keep the outer state. While the flag is false, ChangingValue and ChangingUrp return
            // without prompting or marking files modified.
            bool bkChangeEvent = this.CanNotifyCheckOut;
            this.CanNotifyCheckOut = false;
            try
            {
                updatedEventArg = this.container.SetEngineeredDataStocker(engineeredDataStocker);

                // Deletes run before adds, so a row replaced under the same id in one load does
                // not make Dictionary.Add throw on a duplicate key.
                foreach (IIOMRow item in updatedEventArg.DeletedRowList.OfType<IIOMRow>())
                {
                    this.logger.Debug("Deleting row: " + item.Id.ToString());
                    this.rowDic.Remove(item.Id);
                }
                foreach (IIOMRow item in updatedEventArg.AddedRowList.OfType<IIOMRow>())
                {
                    this.logger.Debug("Adding row  : " + item.Id.ToString());
                    // Dictionary.Add throws ArgumentException for an id that is already present
                    // and was not deleted above.
                    this.rowDic.Add(item.Id, item);
                }
            }
            finally
            {
                this.logger.Debug("{0} OUT", funcName);
                // The flag is restored even when the load throws.
                this.CanNotifyCheckOut = bkChangeEvent;
            }

            // The event is raised only after a successful load and after the flag is restored, so
            // handlers that edit rows are prompted for check-out.
            if (null == this.ContainerUpdated)
            {
                return;
            }

            this.ContainerUpdated(this, updatedEventArg);
        }

        /// <summary>
        /// Get IOM collection by FilePatn created by IOMContainer.
        /// </summary>
        /// <param name="fileList">target file path index IOMInfoCollection.</param>
        /// <returns>IOMCollection.</returns>
        public IIOMCollection GetIOMConfiguratorViewCollection(IList<Urp> fileList)
        {
            // Duplicate paths collapse to one. A null fileList makes the HashSet constructor throw
            // ArgumentNullException.
            HashSet<Urp> hashSet = new HashSet<Urp>(fileList);
            // This container is both the event publisher and the reader-writer of the view. The
            // view must be disposed to detach from it. If fileList contains null, unassigned rows
            // are included too.
            return new IOMCollection_(this.GetIdList(hashSet), this, this);
        }

        /// <summary>
        /// Get IOM collection created by IOMContainer.
        /// </summary>
        /// <returns>IOMCollection.</returns>
        public IIOMCollection GetIOMConfiguratorViewCollection()
        {
            // Includes unassigned rows.
            return new IOMCollection_(this.rowDic.Keys.ToList(), this, this);
        }

        /// <summary>
        /// Gets IOM Token.
        /// </summary>
        /// <returns>IOM Token.</returns>
        public IIOMToken GetIOMToken()
        {
            return new IOMToken(this.container.GetToken());
        }

        /// <summary>
        /// Gets IOM Token.
        /// </summary>
        /// <param name="fileList">Target fileList.</param>
        /// <returns>IOM Token.</returns>
        public IIOMToken GetIOMToken(IList<Urp> fileList)
        {
            return new IOMToken(this.container.GetToken(fileList));
        }

        /// <summary>
        /// Create stocker for IOM engineered file.
        /// </summary>
        /// <param name="filePath">Engineered file path.</param>
        /// <returns>IOM stocker.</returns>
        public IIOMStocker GetIOMStocker(Urp filePath)
        {
            IList<Urp> fileList = new List<Urp>();
            fileList.Add(filePath);
            return new IOMStocker(this.container.GetEngineeredDataStocker(fileList));
        }

        /// <summary>
        /// Gets after operation file list.
        /// </summary>
        /// <returns>after operation file list.</returns>
        public IList<Urp> GetModifiedFileList()
        {
            return this.container.GetModifiedFileList();
        }

        /// <summary>
        /// Gets current display file list.
        /// </summary>
        /// <returns>current display file list.</returns>
        public IList<Urp> GetAllFileList()
        {
            return this.container.GetAllFileList();
        }

        /// <summary>
        ///  Determines whether the file path is in the All File List.
        /// </summary>
        /// <param name="filePath">target filePath.</param>
        /// <returns>If true has specified file path.</returns>
        public bool HasUrp(Urp filePath)
        {
            return this.container.HasUrp(filePath);
        }

        /// <summary>
        /// Update after operation file list.
        /// </summary>
        /// <param name="fileList">File list to update.</param>
        public void ClearModifiedFileList(IList<Urp> fileList)
        {
            this.container.ClearModifiedFileList(fileList);
        }

        /// <summary>
        /// Update after operation file list.
        /// </summary>
        public void ClearModifiedFileList()
        {
            this.container.ClearModifiedFileList();
        }
        #endregion

        #region IIOMContainerReaderWriter member

        /// <summary>
        /// Gets column info.
        /// </summary>
        public Dictionary<string, ColumnInfo> ColumnInfoDic
        {
            get
            {
                return this.container.ColumnInfoDic;
            }
        }

        /// <summary>
        ///  Get IOMDataInfo by specified EngineeredIOMFileWithGuid.
        /// </summary>
        /// <param name="id">EngineeredIOMFileWithGuid of target IO Data.</param>
        /// <returns>IOM Data Info mapped to specified EngineeredIOMFileWithGuid.</returns>
        public IIOMRow GetRow(IO_ModuleId id)
        {
            if (null == id)
            {
                throw new ArgumentNullException("id");
            }

            IIOMRow row;
            if (!this.rowDic.TryGetValue(id, out row))
            {
                throw new KeyNotFoundException(ErrorCodeDetailServerServiceEngineeredService.EngineeredIOMContainerKeyNotFound, "Specified IO_ModuleId not found: " + id.ToString());
            }

            return this.rowDic[id];
        }

        /// <summary>
        /// The id is unique among current rows at call time. It is not reserved.
        /// </summary>
        public IO_ModuleId GetNewIO_ModuleId()
        {
            return this.CreateIO_ModuleId();
        }

        /// <summary>
        /// Add the Action to Add IOMDataCollection.
        /// </summary>
        /// <param name="sender">The object that fires the event.</param>
        /// <param name="e">Editing added IO_ModuleId.</param>
        public void AddRow(object sender, IOMContainerChangeEventArg e)
        {
            if (null == e)
            {
                throw new ArgumentNullException("e");
            }

            // A fresh id is generated even when e.Id is given; it is then discarded.
            IO_ModuleId newId = this.CreateIO_ModuleId();
            if (e.Id != null)
            {
                newId = e.Id;
            }

            // The duplicate check comes before the core container is touched, so neither store
            // changes on a duplicate.
            if (this.rowDic.ContainsKey(newId))
            {
                throw new DuplicateIdException(ErrorCodeDetailServerServiceEngineeredService.EngineeredIOMContainerDuplicatedKey, "Duplicated IO_ModuleId:" + newId.ToString());
            }

            // The row has no file, so no check-out is requested.
            IOMRow_ iomDataInfo = new IOMRow_(newId, this);

            // The core container acts first. If it throws, rowDic stays unchanged.
            this.container.AddRow(iomDataInfo);

            this.rowDic.Add(iomDataInfo.Id, iomDataInfo);
        }

        /// <summary>
        /// Add the Action to Add IOMDataCollection.
        /// </summary>
        /// <param name="sender">The object that fires the event.</param>
        /// <param name="e">Editing added IO_ModuleId.</param>
        /// <param name="urp">Urp to be added.</param>
        public void AddRow(object sender, IOMContainerChangeEventArg e, Urp urp)
        {
            if (null == e)
            {
                throw new ArgumentNullException("e");
            }

            if (null == urp)
            {
                throw new ArgumentNullException("urp");
            }

            IO_ModuleId newId = this.CreateIO_ModuleId();
            if (e.Id != null)
            {
                newId = e.Id;
            }

            if (this.rowDic.ContainsKey(newId))
            {
                throw new DuplicateIdException(ErrorCodeDetailServerServiceEngineeredService.EngineeredIOMContainerDuplicatedKey, "Duplicated IO_ModuleId:" + newId.ToString());
            }

            IList<Urp> fileList = new List<Urp>();
            fileList.Add(urp);

            // Check-out of the target file runs before any store changes. Declining it leaves both
            // stores as they were.
            if (!this.NotifyCheckOutEvent(fileList))
            {
                this.logger.Debug("Cancel DeleteRow ...");
                e.Cancel = true;
                return;
            }

            IOMRow_ iomDataInfo = new IOMRow_(newId, urp, this);

            this.container.AddRow(iomDataInfo);

            this.rowDic.Add(iomDataInfo.Id, iomDataInfo);
        }

        /// <summary>
        /// Add the Action to Delete IOMCollection.
        /// </summary>
        /// <param name="sender">The object that fires the event.</param>
        /// <param name="e">Editing deleted IO_ModuleId.</param>
        public void DeleteRow(object sender, IOMContainerChangeEventArg e)
        {
            if (null == e)
            {
                throw new ArgumentNullException("e");
            }

            // Only a row assigned to a file needs check-out; unassigned rows are deleted without
            // prompting. The id must already be in rowDic, because IsAssingedId indexes it.
            if (this.IsAssingedId(e.Id))
            {
                IList<Urp> checkoutFileList = this.CreateCheckoutFileList(e.Id);

                if (!this.NotifyCheckOutEvent(checkoutFileList))
                {
                    this.logger.Debug("Cancel DeleteRow ...");
                    e.Cancel = true;
                    return;
                }
            }

            if (!this.rowDic.ContainsKey(e.Id))
            {
                throw new KeyNotFoundException(ErrorCodeDetailServerServiceEngineeredService.EngineeredIOMContainerKeyNotFound, "Specified IO_ModuleId not found: " + e.Id.ToString());
            }

            // The core container first, then the local dictionary, so both stores drop the row.
            this.container.DeleteRow(this.rowDic[e.Id]);

            this.rowDic.Remove(e.Id);
        }

        /// <summary>
        /// Add the Action to change value property IOMDataCollection.
        /// </summary>
        /// <param name="sender">The object that fires the event.</param>
        /// <param name="e">Editing target IO_ModuleId.</param>
        public void ChangingValue(object sender, IOMContainerChangeEventArg e)
        {
            if (null == e)
            {
                throw new ArgumentNullException("e");
            }

            // During SetIOMStocker, value changes neither prompt nor mark a file as modified.
            if (!this.CanNotifyCheckOut)
            {
                return;
            }

            if (this.IsAssingedId(e.Id))
            {
                IList<Urp> checkoutFileList = this.CreateCheckoutFileList(e.Id);

                if (!this.NotifyCheckOutEvent(checkoutFileList))
                {
                    this.logger.Debug("Cancel DeleteRow ...");
                    e.Cancel = true;
                    return;
                }
            }

            if (this.IsAssingedId(e.Id))
            {
                // Marks the row's file so it appears in GetModifiedFileList. Unassigned rows mark
                // nothing.
                this.container.SetModifiedFileInfo(this.rowDic[e.Id].Urp);
            }
        }

        /// <summary>
        /// Add the Action to change URP.
        /// </summary>
        /// <param name="sender">The object that fires the event.</param>
        /// <param name="changedUrp">Changed Urp.</param>
        /// <param name="e">Editing target IO_ModuleId.</param>
        public void ChangingUrp(object sender, Urp changedUrp, IOMContainerChangeEventArg e)
        {
            if (null == e)
            {
                throw new ArgumentNullException("e");
            }

            if (!this.CanNotifyCheckOut)
            {
                return;
            }

            // Both the old and the new file need check-out. For example, A→B asks for [A, B],
            // none→B asks for [B], A→none asks for [A], and A→A asks for [A] once. none→none asks
            // for nothing.
            if (this.IsAssingedId(e.Id) || this.IsNotNullRefUrp(changedUrp))
            {
                IList<Urp> checkoutFileList = this.CreateCheckoutFileList(e.Id, changedUrp);

                if (!this.NotifyCheckOutEvent(checkoutFileList))
                {
                    this.logger.Debug("Cancel DeleteRow ...");
                    e.Cancel = true;
                    return;
                }
            }

            // do RowUpdatedEvent Occurrence
            this.container.ChangeRowUrp(this.rowDic[e.Id], this.rowDic[e.Id].Urp, changedUrp);

            if (this.IsAssingedId(e.Id))
            {
                this.container.SetModifiedFileInfo(this.rowDic[e.Id].Urp);
            }

            this.container.SetModifiedFileInfo(changedUrp);
        }
        #endregion

        #region IEngineeredContainerEventPublisher member

        /// <summary>
        /// Container updated event.
        /// </summary>
        public event EventHandler<EngineeredContainerUpdatedEventArg> ContainerUpdated;
        #endregion

        /// <summary>
        /// Gets a core container.
        /// </summary>
        /// <returns>The core container.</returns>
        public IContainer GetCoreContainer()
        {
            return this.container;
        }

        #region private method
        /// <summary>
        /// Gets generated IO_ModuleId.
        /// </summary>
        /// <returns>Generated IO_ModuleId.</returns>
        private IO_ModuleId CreateIO_ModuleId()
        {
            // The loop guards against a GUID that is already used by a row. It normally runs zero
            // times.
            IO_ModuleId newId = new IO_ModuleId(Guid.NewGuid());
            while (this.rowDic.ContainsKey(newId))
            {
                newId = new IO_ModuleId(Guid.NewGuid());
            }

            return newId;
        }

        /// <summary>
        /// Gets a value to be checked out.
        /// </summary>
        /// <param name="changingRowId">ID of the updated line.</param>
        /// <returns>File path to be checked out.</returns>
        private IList<Urp> CreateCheckoutFileList(IO_ModuleId changingRowId)
        {
            IList<Urp> checkoutFileList = new List<Urp>();

            // An unassigned row gives an empty list.
            if (this.IsAssingedId(changingRowId))
            {
                checkoutFileList.Add(this.rowDic[changingRowId].Urp);
            }

            return checkoutFileList;
        }

        /// <summary>
        /// Gets a value to be checked out.
        /// </summary>
        /// <param name="changingRowId">ID of the updated line.</param>
        /// <param name="changedUrp">Post-update URP.</param>
        /// <returns>File path to be checked out.</returns>
        private IList<Urp> CreateCheckoutFileList(IO_ModuleId changingRowId, Urp changedUrp)
        {
            IList<Urp> checkoutFileList = new List<Urp>();

            if (this.IsAssingedId(changingRowId))
            {
                checkoutFileList.Add(this.rowDic[changingRowId].Urp);
            }

            // Skipping a path already listed keeps a same-file move from asking for one file
            // twice.
            if (this.IsNotNullRefUrp(changedUrp) && !checkoutFileList.Contains(changedUrp))
            {
                checkoutFileList.Add(changedUrp);
            }

            return checkoutFileList;
        }

        /// <summary>
        /// Issue an IODataNotifyCheckOutEvent to manage the setting to allow file checkout.
        /// </summary>
        /// <param name="checkoutFileList">File list to be checked out.</param>
        /// <returns>If true setting to allow file checkout.</returns>
        private bool NotifyCheckOutEvent(IList<Urp> checkoutFileList)
        {
            // With no subscriber, check-out counts as allowed and edits proceed.
            if (null == this.OnNotifyCheckOutFiles_)
            {
                return true;
            }

            Common.IODataNotifyCheckOutFilesEventArg notifyCheckOutEvent =
                new Common.IODataNotifyCheckOutFilesEventArg(checkoutFileList);

            // All handlers share one argument, so the IsCancel value left after the last handler
            // decides.
            this.OnNotifyCheckOutFiles_(this, notifyCheckOutEvent);
            if (notifyCheckOutEvent.IsCancel)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Specifies an IO_ModuleId and determines whether to assign an engineered file.
        /// </summary>
        /// <param name="id">IO_ModuleId.</param>
        /// <returns>If true assign an engineered file.</returns>
        private bool IsAssingedId(IO_ModuleId id)
        {
            // id must be in rowDic, or the Dictionary indexer throws KeyNotFoundException.
            if (this.IsNotNullRefUrp(this.rowDic[id].Urp))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Determines whether there is a reference to the Urp object.
        /// </summary>
        /// <param name="urp">Urp.</param>
        /// <returns>If false there is a reference to the Urp object.</returns>
        private bool IsNullRefUrp(Urp urp)
        {
            if (null == urp)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Determines whether there is a reference to the Urp object.
        /// </summary>
        /// <param name="urp">Urp.</param>
        /// <returns>If true there is a reference to the Urp object.</returns>
        private bool IsNotNullRefUrp(Urp urp)
        {
            return !this.IsNullRefUrp(urp);
        }
        #endregion

        /// <summary>
        /// Gets an IO_ModuleId list from the engineered file list.
        /// </summary>
        /// <param name="fileList">Reference engineered file list.</param>
        /// <returns>IO_ModuleId list extracted from engineered file list.</returns>
        private ICollection<IO_ModuleId> GetIdList(ICollection<Urp> fileList)
        {
            // A linear scan over all rows. The order follows dictionary enumeration. A null in
            // fileList matches unassigned rows.
            return
                this.rowDic.Values.Where(row => fileList.Contains(row.Urp)
                ).Select(row => row.Id).ToList();
        }

        private void OnCommitCompleted(object sender, EngineeredCommitCompletedEventArg e)
        {
            // A commit without a change set id is not forwarded.
            if (null == e.ChangeSetId)
            {
                return;
            }

            IList<Revision.IFileChange> modifiedInfoList = null;
            // The same class serves both IOM and Safety IOM containers. Only the matching part of
            // the change set is forwarded, and nothing is forwarded when that part is null.
            if (this.container.ContainerType == Common.EngineeredServiceType.IOM)
            {
                if (null == e.EngineeredChangeSet.IOM)
                {
                    return;
                }

                modifiedInfoList = e.EngineeredChangeSet.IOM;
            }
            else if (this.container.ContainerType == Common.EngineeredServiceType.SafetyIOM)
            {
                if (null == e.EngineeredChangeSet.SIOM)
                {
                    return;
                }

                modifiedInfoList = e.EngineeredChangeSet.SIOM;
            }
            else
            {
                // Any other container type throws inside the commit event handler, back into the
                // publisher's raise call.
                throw new NotSupportedException(this.container.ContainerType.ToString());
            }

            this.container.OnCommitCompleted(e.ChangeSetId, modifiedInfoList);
        }
    }
}
