/*
 * Keeps a dictionary of tuning parameter rows by id on top of a core container, which handles
 * loading, tokens and file queries. SetEngineeredDataStocker hands the stocker's data to the core
 * container and applies the reported deleted and added rows to the dictionary. It then raises
 * ContainerUpdated with that same event argument, which open views listen to. BindAcccessor
 * subscribes to the accessor's commit publisher, and each completed commit that carries a tuning
 * parameter change set is passed on to the core container. Views are TuningParameterCollection
 * objects that use this container as both publisher and reader.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.Log;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TuningParameter
{
    /// <summary>
    /// The container of the tuning parameters read from a working copy. Tuning parameters are read
    /// only: the container takes a stocker, hands out views of its rows and follows the commits
    /// of the accessor it is bound to, as the alarm attribute container does.
    /// </summary>
    public class TuningParameterContainer : ITuningParameterContainer, ITuningParameterContainerReader, IEngineeredContainerEventPublisher, ICoreContainerGetter
    {
        private readonly ILogger logger;
        private readonly IContainer container;
        /// <summary>
        /// Entries change only through the deleted and added lists in SetEngineeredDataStocker.
        /// </summary>
        private readonly Dictionary<TuningParameterId, ITuningParameterRow> rowDic;
        /// <summary>
        /// Null until BindAcccessor succeeds; after that, it is the publisher whose
        /// OnCommitCompleted this container handles.
        /// </summary>
        private IEngineeredCommitEventPublisher engCommitEventPublisher;
        private bool isDisposed = false;

        public event EventHandler<EngineeredContainerUpdatedEventArg> ContainerUpdated;

        public TuningParameterContainer(IContainer container)
        {
            if (container == null) { throw new ArgumentNullException("container"); }
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
            this.container = container;
            this.rowDic = new Dictionary<TuningParameterId, ITuningParameterRow>();
        }

        ~TuningParameterContainer()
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
            // Unsubscribes only on an explicit Dispose, and only when an accessor was bound.
            if (disposing && this.engCommitEventPublisher != null)
            {
                this.engCommitEventPublisher.OnCommitCompleted -= this.OnCommitCompleted;
            }
            this.isDisposed = true;
        }

        public Dictionary<string, ColumnInfo> ColumnInfoDic
        {
            get { return this.container.ColumnInfoDic; }
        }

        public void BindAcccessor(IEngineeredServiceAccessor accessor)
        {
            if (accessor == null) { throw new ArgumentNullException("accessor"); }
            // Rebinding first detaches from the old publisher, so a commit is not handled once per
            // earlier binding.
            if (this.engCommitEventPublisher != null)
            {
                this.engCommitEventPublisher.OnCommitCompleted -= this.OnCommitCompleted;
            }
            this.engCommitEventPublisher = accessor.GetCommitEventPublisher() as IEngineeredCommitEventPublisher;
            // The accessor's publisher must implement IEngineeredCommitEventPublisher. Otherwise
            // this throws, and because the old handler was already removed, no publisher stays
            // subscribed.
            if (this.engCommitEventPublisher == null)
            {
                throw new ArgumentNullException("engCommitEventPublisher", "engCommitEventPublisher is null");
            }
            this.engCommitEventPublisher.OnCommitCompleted += this.OnCommitCompleted;
        }

        public void SetEngineeredDataStocker(ITuningParameterStocker stocker, bool isOverwrite = true)
        {
            if (stocker == null) { throw new ArgumentNullException("stocker"); }

            var e = this.container.SetEngineeredDataStocker(stocker.GetEngineeredDataStocker());
            // Deletions are applied before additions, so an id that is both deleted and added ends
            // up holding the added row.
            foreach (var row in e.DeletedRowList.OfType<ITuningParameterRow>())
            {
                this.rowDic.Remove(row.Id);
            }
            foreach (var row in e.AddedRowList.OfType<ITuningParameterRow>())
            {
                // The indexer replaces any row with the same id instead of throwing on a
                // duplicate.
                this.rowDic[row.Id] = row;
            }
            this.logger.Debug("Rows: " + this.rowDic.Count);
            // Raised after the dictionary is updated, so handlers that call GetRow see the new
            // rows.
            if (this.ContainerUpdated != null)
            {
                this.ContainerUpdated(this, e);
            }
        }

        public ITuningParameterCollection GetTuningParameterViewCollection(IList<Urp> fileList)
        {
            // A null fileList makes the HashSet constructor throw ArgumentNullException. The same
            // set filters the initial ids and becomes the view's scope for later additions.
            var fileSet = new HashSet<Urp>(fileList);
            return new TuningParameterCollection(
                this.rowDic.Values.Where(r => fileSet.Contains(r.Urp)).Select(r => r.Id).ToList(), this, this, fileSet);
        }

        public ITuningParameterCollection GetTuningParameterViewCollection()
        {
            // The scope is the core container's file list at this moment; files added later are
            // not in it.
            return new TuningParameterCollection(this.rowDic.Keys.ToList(), this, this, new HashSet<Urp>(this.container.GetAllFileList()));
        }

        public ITuningParameterToken GetToken()
        {
            return new TuningParameterToken(this.container.GetToken());
        }

        public ITuningParameterToken GetToken(IList<Urp> fileList)
        {
            return new TuningParameterToken(this.container.GetToken(fileList));
        }

        public IList<Urp> GetAllFileList()
        {
            return this.container.GetAllFileList();
        }

        public bool HasUrp(Urp filePath)
        {
            return this.container.HasUrp(filePath);
        }

        public ITuningParameterRow GetRow(TuningParameterId id)
        {
            ITuningParameterRow row;
            // A missing id throws KeyNotFoundException with the container's error code instead of
            // returning null.
            if (!this.rowDic.TryGetValue(id, out row))
            {
                throw new KeyNotFoundException(ErrorCodeDetailServerServiceEngineeredService.EngineeredTuningParameterContainerInvalidData, "TuningParameterId not found: " + id);
            }
            return row;
        }

        public IContainer GetCoreContainer()
        {
            return this.container;
        }

        private void OnCommitCompleted(object sender, EngineeredCommitCompletedEventArg e)
        {
            // Commits without a change set id, or without tuning parameter changes, are ignored.
            if (e.ChangeSetId == null || e.EngineeredChangeSet.TuningParameter == null)
            {
                return;
            }
            this.container.OnCommitCompleted(e.ChangeSetId, e.EngineeredChangeSet.TuningParameter);
        }
    }
}
