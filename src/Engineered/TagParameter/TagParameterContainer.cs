using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common.Serializer;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter
{
    /// <summary>
    /// Tag Parameter.
    /// </summary>
    public class TagParameterContainer : ITagParameterContainer, IContainerBase, IDisposable, IPartialContainerOperator, ITagParameterContainerReaderWriter, IEngineeredContainerEventPublisher, ICoreContainerGetter
    {
        private readonly ILogger logger;

        /// <summary>
        /// For faster access of Tag Parameter rows.
        /// key: TagId
        /// value: ITagParameterRow of row
        /// </summary>
        private Dictionary<TagId, ITagParameterRow> rowDic;

        /// <summary>
        /// TagParameter Container
        /// </summary>
        private IContainer container;

        /// <summary>
        /// Controll to allow pubish of check out event
        /// </summary>
        public bool CanNotifyCheckOut { get; private set; }

        /// <summary>
        /// event handler to get the notification for check out of files
        /// </summary>
        public event NotifyCheckOutFilesEventHandler OnNotifyCheckOutFiles;

        /// <summary>
        /// Event publisher to receive Commit event
        /// </summary>
        private IEngineeredCommitEventPublisher engCommitEventPublisher = null;

        /// <summary>
        /// true if an instance of this has been disposed, false otherwise.
        /// </summary>
        private bool isDisposed = false;

        /// <summary>
        /// Container column info
        /// </summary>
        public System.Collections.Generic.Dictionary<string, ColumnInfo> ColumnInfoDic
        {
            get { return this.container.ColumnInfoDic; }
        }

        /// <summary>
        /// Container updated event
        /// </summary>
        public event EventHandler<EngineeredContainerUpdatedEventArg> ContainerUpdated;

        /// <summary>
        /// constructor of TagParameterContainer class
        /// </summary>
        /// <param name="container">container</param>
        public TagParameterContainer(IContainer container)
        {
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);

            this.rowDic = new Dictionary<TagId, ITagParameterRow>();
            this.container = container;
            // Check-out notification is on by default. It is turned off only during stocker and
            // partial container loads.
            this.CanNotifyCheckOut = true;
            // No commit events are received until BindAcccessor is called.
            this.engCommitEventPublisher = null;
        }

        /// <summary>
        /// Destractor.
        /// </summary>
        ~TagParameterContainer()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Exposed method to dispose an instance.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose this instance.
        /// </summary>
        /// <param name="disposing">true if called by Dispose(), false if called by finalizer.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (this.isDisposed == true)
            {
                return;
            }

            // When disposing==true call Dispose method for managed resource.
            if (disposing == true)
            {
                // Event unregister
                if (this.engCommitEventPublisher != null)
                {
                    // Only on explicit Dispose. The finalizer path leaves the subscription, which
                    // keeps this object reachable from the publisher while the publisher exists.
                    this.engCommitEventPublisher.OnCommitCompleted -= this.OnCommitCompleted;
                }
            }

            this.isDisposed = true;
        }

        /// <summary>
        /// Bind Accesssor.
        /// </summary>
        /// <param name="accessor">EngineeredService accessor.</param>
        public void BindAcccessor(IEngineeredServiceAccessor accessor)
        {
            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            logger.Debug("{0} IN", methodName);

            if (accessor == null)
            {
                throw new ArgumentNullException("accessor", "accessor is null");
            }

            // Event unregister
            if (this.engCommitEventPublisher != null)
            {
                // The previous publisher is unsubscribed first, so rebinding never leaves two
                // commit subscriptions.
                this.engCommitEventPublisher.OnCommitCompleted -= this.OnCommitCompleted;
            }

            this.engCommitEventPublisher = accessor.GetCommitEventPublisher() as IEngineeredCommitEventPublisher;

            // If the accessor's publisher is not an IEngineeredCommitEventPublisher, the old
            // subscription is already gone and the field is null. No commit is then received until
            // a later successful bind.
            if (this.engCommitEventPublisher == null)
            {
                throw new ArgumentNullException("engCommitEventPublisher", "engCommitEventPublisher is null");
            }

            // Event register
            this.engCommitEventPublisher.OnCommitCompleted += this.OnCommitCompleted;

            logger.Debug("{0} OUT", methodName);
        }

        /// <summary>
        /// Set Stocker.
        /// </summary>
        /// <param name="stocker">stocker to create engineered data.</param>
        /// <param name="DoOverwrite">true / false</param>
        public void SetEngineeredDataStocker(ITagParameterStocker stocker, bool DoOverwrite)
        {
            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            logger.Debug("{0} IN", methodName);

            if (stocker == null)
            {
                throw new ArgumentNullException("stocker");
            }

            var engStocker = stocker.GetEngineeredDataStocker();

            EngineeredContainerUpdatedEventArg preChange;
            var canCheckOutTemp = this.CanNotifyCheckOut;
            // CanNotifyCheckOut is false while the stocker loads. Any Changing call made in this
            // window returns at once, with no check-out request and no modified mark.
            this.CanNotifyCheckOut = false;
            try
            {
                preChange = this.container.SetEngineeredDataStocker(engStocker);

                // Deleted rows are removed before added rows are inserted, so a row replaced under
                // the same TagId does not make Dictionary.Add throw. An id that is still present,
                // or that appears twice in AddedRowList, throws ArgumentException.
                foreach (ITagParameterRow item in preChange.DeletedRowList.OfType<ITagParameterRow>())
                {
                    logger.Debug("Deleting row: " + item.Id.ToString());

                    this.rowDic.Remove(item.Id);
                }
                foreach (ITagParameterRow item in preChange.AddedRowList.OfType<ITagParameterRow>())
                {
                    logger.Debug("Adding row  : " + item.Id.ToString());

                    this.rowDic.Add(item.Id, item);
                }
            }
            finally
            {
                // Restored in finally, so a failing load does not leave check-out notification
                // off.
                this.CanNotifyCheckOut = canCheckOutTemp;
            }

            // Raised only after the flag is restored, and only when the load succeeded.
            // TagParameterCollection views update their id sets from this event.
            if (this.ContainerUpdated != null)
            {
                this.ContainerUpdated(this, preChange);
            }

            logger.Debug("{0} OUT", methodName);
        }

        /// <summary>
        /// Get Tag Parameter view collection.
        /// </summary>
        /// <param name="fileList">file path fileList</param>
        /// <returns>collection of rows</returns>
        public ITagParameterCollection GetTagParameterViewCollection(IList<Urp> fileList)
        {
            this.logger.Debug(System.Reflection.MethodBase.GetCurrentMethod().Name);

            // Rid off duplication
            var fileSet = new HashSet<Urp>(fileList);

            // A null fileList throws ArgumentNullException from the HashSet constructor. Only
            // Device_Dcs rows are taken, matched by the row's Urp.
            var idList = new HashSet<TagId>();
            foreach (var item in this.rowDic)
            {
                if ((item.Value.ChronusTagType == ChronusTagType.Device_Dcs)
                && (fileSet.Contains(item.Value.Urp)))
                {
                    idList.Add(item.Key);
                }
            }

            // This container serves as both publisher and reader/writer of the view. The view
            // subscribes to ContainerUpdated and should be disposed.
            return new TagParameterCollection(idList, this, this);
        }

        /// <summary>
        /// Get Tag Parameter view collection for all data.
        /// </summary>
        /// <returns>collection of rows for all</returns>
        public ITagParameterCollection GetTagParameterViewCollection()
        {
            this.logger.Debug(System.Reflection.MethodBase.GetCurrentMethod().Name);

            var idList = new HashSet<TagId>();
            foreach (var item in this.rowDic)
            {
                if (item.Value.ChronusTagType == ChronusTagType.Device_Dcs)
                {
                    idList.Add(item.Key);
                }
            }

            return new TagParameterCollection(idList, this, this);
        }

        /// <summary>
        /// get the version control interface of this class
        /// </summary>
        /// <returns>interface to access version control</returns>
        public ITagParameterToken GetToken()
        {
            this.logger.Debug(System.Reflection.MethodBase.GetCurrentMethod().Name);

            return new TagParameterToken(this.container.GetToken());
        }

        /// <summary>
        /// get the version control interface of this class
        /// </summary>
        /// <param name="fileList">specified file list to get token</param>
        /// <returns>interface to access version control</returns>
        public ITagParameterToken GetToken(IList<Urp> fileList)
        {
            this.logger.Debug(System.Reflection.MethodBase.GetCurrentMethod().Name);

            return new TagParameterToken(this.container.GetToken(fileList));
        }

        /// <summary>
        /// get modified file path list
        /// </summary>
        /// <returns>modified file path list</returns>
        public IList<Urp> GetModifiedFileList()
        {
            this.logger.Debug(System.Reflection.MethodBase.GetCurrentMethod().Name);

            return this.container.GetModifiedFileList();
        }

        /// <summary>
        /// get all file path list
        /// </summary>
        /// <returns>all file path list</returns>
        public IList<Urp> GetAllFileList()
        {
            this.logger.Debug(System.Reflection.MethodBase.GetCurrentMethod().Name);

            return this.container.GetAllFileList();
        }

        /// <summary>
        /// Check if the given Urp is existing in this container.
        /// </summary>
        /// <param name="filePath">Urp to check existense.</param>
        /// <returns>true / false</returns>
        public bool HasUrp(Urp filePath)
        {
            this.logger.Debug(System.Reflection.MethodBase.GetCurrentMethod().Name);

            return this.container.HasUrp(filePath);
        }

        /// <summary>
        /// Clear the modified info for specified Urp list.
        /// </summary>
        /// <param name="fileList">Urp list to clear info.</param>
        public void ClearModifiedFileList(IList<Urp> fileList)
        {
            this.logger.Debug(System.Reflection.MethodBase.GetCurrentMethod().Name);

            this.container.ClearModifiedFileList(fileList);
        }

        /// <summary>
        /// Clear the modified info for all Urp list.
        /// </summary>
        public void ClearModifiedFileList()
        {
            this.logger.Debug(System.Reflection.MethodBase.GetCurrentMethod().Name);

            this.container.ClearModifiedFileList();
        }

        /// <summary>
        /// Get Tag Parameter view collection with reference tags.
        /// </summary>
        /// <param name="fileList">file path fileList</param>
        /// <returns>collection of rows</returns>
        public ITagParameterCollection GetTagParameterViewCollectionWithRefTag(IList<Urp> fileList)
        {
            this.logger.Debug(System.Reflection.MethodBase.GetCurrentMethod().Name);

            // Rid off duplication
            var fileSet = new HashSet<Urp>(fileList);

            // Matched on TagId.Urp rather than the row's Urp, and no type is checked when ids are
            // picked. The view accepts Device_Dcs and ReferenceTag_Dcs for later adds and updates.
            return new TagParameterCollection(new HashSet<TagId>(this.rowDic.Keys.Where(id => fileSet.Contains(id.Urp))), this, this, new HashSet<ChronusTagType> { ChronusTagType.Device_Dcs, ChronusTagType.ReferenceTag_Dcs });
        }

        /// <summary>
        /// Get Tag Parameter view collection for all data.
        /// </summary>
        /// <returns>collection of rows for all</returns>
        public ITagParameterCollection GetTagParameterViewCollectionWithRefTag()
        {
            this.logger.Debug(System.Reflection.MethodBase.GetCurrentMethod().Name);

            // All row ids, whatever their type.
            return new TagParameterCollection(new HashSet<TagId>(this.rowDic.Keys), this, this, new HashSet<ChronusTagType> { ChronusTagType.Device_Dcs, ChronusTagType.ReferenceTag_Dcs });
        }

        #region TagParameterContainer
        /// <summary>
        /// Read row.
        /// </summary>
        /// <param name="id">Id for specify a row</param>
        /// <returns>The specified row</returns>
        public ITagParameterRow GetRow(TagId id)
        {
            if (id == null)
            {
                throw new ArgumentNullException("id");
            }

            ITagParameterRow row;
            if (!this.rowDic.TryGetValue(id, out row))
            {
                throw new KeyNotFoundException(
                    ErrorCodeDetailServerServiceEngineeredService.EngineeredTagParameterContainerKeyNotFound,
                    "Specified TagId not found: " + id);
            }
            return row;
        }

        /// <summary>
        /// Add row.
        /// </summary>
        /// <param name="sender">Not used.</param>
        /// <param name="e">TagId of adding row.</param>
        /// <param name="chronusTagType">ChronusTagType of added row.</param>
        public void AddRow(object sender, TagParameterContainerChangeEventArg e, ChronusTagType chronusTagType)
        {
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }
            // The duplicate check comes before the check-out request, so a duplicate never prompts
            // a check-out.
            if (this.rowDic.ContainsKey(e.Id))
            {
                throw new DuplicateKeyException(
                    ErrorCodeDetailServerServiceEngineeredService.EngineeredTagParameterContainerDuplicatedKey,
                    "Cannot add duplicate TagId: " + e.Id);
            }
            // A refused check-out sets Cancel and leaves both the core container and rowDic
            // unchanged. Unlike Changing, this runs even when CanNotifyCheckOut is false.
            if (!this.NotifyCheckOutFile(e.Id.Urp))
            {
                logger.Debug("Cancel AddRow ...");
                e.Cancel = true;
                return;
            }
            else
            {
                var row = new TagParameterRow(e.Id, this, chronusTagType);
                // The core container gets the row first; if it throws, rowDic is not updated.
                this.container.AddRow(row);

                this.rowDic.Add(row.Id, row);
            }
        }

        /// <summary>
        /// Delete row.
        /// </summary>
        /// <param name="sender">Not used.</param>
        /// <param name="e">TagId of deling row.</param>
        public void DeleteRow(object sender, TagParameterContainerChangeEventArg e)
        {
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }
            // The check-out is requested before the row is looked up, so an unknown id can still
            // prompt a check-out before KeyNotFoundException is thrown.
            if (!this.NotifyCheckOutFile(e.Id.Urp))
            {
                logger.Debug("Cancel DeleteRow ...");
                e.Cancel = true;
                return;
            }
            else
            {
                ITagParameterRow row;
                if (!this.rowDic.TryGetValue(e.Id, out row))
                {
                    throw new KeyNotFoundException(
                        ErrorCodeDetailServerServiceEngineeredService.EngineeredTagParameterContainerKeyNotFound,
                        "Specified TagId not found: " + e.Id);
                }
                this.container.DeleteRow(row);

                this.rowDic.Remove(e.Id);
            }
        }

        /// <summary>
        /// Change data.
        /// </summary>
        /// <param name="sender">Not used.</param>
        /// <param name="e">TagId of changing row.</param>
        public void Changing(object sender, TagParameterContainerChangeEventArg e)
        {
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }

            // While a stocker or partial container is being loaded, the change is neither checked
            // out nor marked modified.
            if (this.CanNotifyCheckOut == false)
            {
                return;
            }

            if (!this.NotifyCheckOutFile(e.Id.Urp))
            {
                logger.Debug("Cancel Changing ...");
                e.Cancel = true;
                return;
            }
            else
            {
                // The file is marked modified only after the check-out was accepted.
                this.container.SetModifiedFileInfo(e.Id.Urp);
            }
        }
        #endregion TagParameterContainer

        /// <summary>
        /// Get core container of this container.
        /// </summary>
        /// <returns>Core container</returns>
        public IContainer GetCoreContainer()
        {
            return this.container;
        }

        #region IPartialContainerOperator メンバー

        /// <summary>
        /// Get partial container
        /// </summary>
        /// <param name="urpList">specified file path list</param>
        /// <returns>partial container</returns>
        public IPartialContainer GetPartialContainer(IList<Urp> urpList)
        {
            return this.container.GetPartialContainer(urpList);
        }

        /// <summary>
        /// Set partial container
        /// </summary>
        /// <param name="pContainer">partial container</param>
        public void SetPartialContainer(IPartialContainer pContainer)
        {
            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            logger.Debug("{0} IN", methodName);

            if (pContainer == null)
            {
                throw new ArgumentNullException("pContainer");
            }

            // Update of ColumnInfo, SerialDataModel
            foreach (var key in pContainer.ColumnInfoDic.Keys)
            {
                if (!ColumnInfoDic.ContainsKey(key))
                {
                    ColumnInfoDic.Add(key, pContainer.ColumnInfoDic[key]);
                }
            }

            EngineeredContainerUpdatedEventArg preChange;
            var canNotifyCheckOutTemp = this.CanNotifyCheckOut;
            // Same guard as SetEngineeredDataStocker: check-out notification is off while rows are
            // replaced, and it is restored in finally.
            this.CanNotifyCheckOut = false;
            try
            {
                preChange = this.container.SetPartialContainer(pContainer);

                // Deleted before added, for the same duplicate-key reason as in
                // SetEngineeredDataStocker.
                foreach (ITagParameterRow item in preChange.DeletedRowList.OfType<ITagParameterRow>())
                {
                    this.rowDic.Remove(item.Id);
                }
                foreach (ITagParameterRow item in preChange.AddedRowList.OfType<ITagParameterRow>())
                {
                    this.rowDic.Add(item.Id, item);
                }
            }
            finally
            {
                this.CanNotifyCheckOut = canNotifyCheckOutTemp;
            }
            // As in SetEngineeredDataStocker, ContainerUpdated follows so that open
            // TagParameterCollection views update their id sets.
            if (this.ContainerUpdated != null)
            {
                this.ContainerUpdated(this, preChange);
            }
            logger.Debug("{0} OUT", methodName);
        }

        /// <summary>
        /// Create serialzier.
        /// </summary>
        /// <returns>Serializer</returns>
        public IPartialContainerSerializer CreateSerializer()
        {
            return new PartialContainerSerializer(
                new PartialContainerDataContractSurrogate(this.container.UrpHelper, this));
        }

        #endregion

        #region private method

        /// <summary>
        /// Notify the event for check out to repository
        /// </summary>
        /// <param name="file">target file</param>
        /// <returns>true : check out new operation return</returns>
        private bool NotifyCheckOutFile(Urp file)
        {
            // With no subscriber every change is allowed.
            if (this.OnNotifyCheckOutFiles == null) { return true; }

            var arg = new NotifyCheckOutFilesEventArg(file);

            this.OnNotifyCheckOutFiles(this, arg);

            // Any handler can refuse by setting IsCancel. The argument is shared, so with several
            // subscribers the value left by the last one decides.
            if (arg.IsCancel) { return false; }

            return true;
        }

        /// <summary>
        /// Receive Commit Completed event
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">event argument</param>
        private void OnCommitCompleted(object sender, EngineeredCommitCompletedEventArg e)
        {
            // Processing according to Engineered change set and Commit result.
            if (e.ChangeSetId == null)
            {
                return;
            }

            // Without a TagParameter change list nothing is reported, even when ModuleRule changes
            // exist.
            if (e.EngineeredChangeSet.TagParameter == null)
            {
                return;
            }

            // Only added or modified entries, de-duplicated by Path. The set's comparer also
            // applies to the ModuleRule entries added below.
            var repositoryEntryInfoSet = new HashSet<IFileChange>(e.EngineeredChangeSet.TagParameter
                .Where((IFileChange change) =>
                {
                    return EngineeredUtilities.IsAddedOrModified(change.Action);
                }
                ), new KeyEqualityComparer<IFileChange, Rpr>(change => change.Path));

            if (e.EngineeredChangeSet.ModuleRule != null)
            {
                foreach (IFileChange change in e.EngineeredChangeSet.ModuleRule)
                {
                    if (EngineeredUtilities.IsAddedOrModified(change.Action))
                    {
                        // A module rule change stands for the ControlLogic.db in the same folder.
                        // A rule under folder X adds X's ControlLogic.db with the rule change's
                        // action and node kind. Several rules in one folder collapse into one
                        // entry, and an entry already holding that path is kept.
                        repositoryEntryInfoSet.Add(new RepositoryEntryInfo(change.Action, change.NodeKind,
                            new Rpr(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(change.Path.RelativePath), "ControlLogic.db"))));
                    }
                }
            }

            this.container.OnCommitCompleted(e.ChangeSetId, repositoryEntryInfoSet.ToList());
        }

        #endregion private method
    }
}
