/*
 * Holds alarm attribute rows keyed by AlarmId in a dictionary that mirrors the rows of a core
 * container, and hands out collection views that read and change rows through it. Adds, deletes
 * and changes first raise a checkout notification; a cancelled notification stops the change and
 * marks the caller's event argument as cancelled. Loading a stocker's data syncs the dictionary
 * with the core container's reported added and deleted rows while notifications are suppressed,
 * then raises ContainerUpdated so views update their id sets. Commit completion is forwarded to
 * the core container only after BindAcccessor has subscribed to a commit publisher.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.AlarmAttribute
{
	public class AlarmAttributeContainer_ : IAlarmAttributeContainer, IAlarmAttributeContainerReaderWriter, IEngineeredContainerEventPublisher, ICoreContainerGetter
	{
		public event NotifyCheckOutFilesEventHandler OnNotifyCheckOutFiles;
		/// <summary>
		/// When false, NotifyCheckOutFile lets every change through without raising
		/// OnNotifyCheckOutFiles; it is turned off only while stocker data is being loaded.
		/// </summary>
		public bool CanNotifyCheckOut { get; private set; }

		public Dictionary <string, ColumnInfo> ColumnInfoDic { get {
				return container.ColumnInfoDic;
			} }

		/// <summary>
		/// Mirrors the rows held by container; GetRow, AddRow and DeleteRow look ids up here, and
		/// views are built from its keys.
		/// </summary>
		private Dictionary<AlarmId, IAlarmAttributeRow> rowDic;
		private readonly ILogger logger;
		private IUrpHelper urpHelper_;
		private IContainer container;
		private IEngineeredCommitEventPublisher engCommitEventPublisher;

		public event EventHandler<EngineeredContainerUpdatedEventArg> ContainerUpdated;

		public AlarmAttributeContainer_(IContainer container) {
			logger = LoggerManager.Instance.GetLoggerByObject (this);
			rowDic = new Dictionary<AlarmId, IAlarmAttributeRow> ();
			this.container = container;

			this.CanNotifyCheckOut = true;

			// Stays null until BindAcccessor, so no commit completion is handled before then.
			this.engCommitEventPublisher = null;
		}

		~AlarmAttributeContainer_() {
			this.Dispose (false);
		}
		public void Dispose() {
			this.Dispose (true);
			GC.SuppressFinalize (this);
		}
		private bool isDisposed = false;
		/// <summary>
		/// Only an explicit Dispose unsubscribes from the commit publisher; the finalizer path
		/// passes false and skips it.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			if (isDisposed) {
				return;
			}
			if (disposing) {
				if (engCommitEventPublisher != null) {
					engCommitEventPublisher.OnCommitCompleted -= OnCommitCompleted;
				}
			}
			isDisposed = true;
		}

		public void BindAcccessor(IEngineeredServiceAccessor accessor) {
			if (accessor == null) {
				throw new ArgumentNullException ("accessor", "accessor is null");
			}
			// Detaching from the previous publisher first keeps a rebind from leaving this handler
			// subscribed to two publishers.
			if (engCommitEventPublisher != null) {
				engCommitEventPublisher.OnCommitCompleted -= OnCommitCompleted;
			}

			// The as cast yields null when the publisher does not implement the interface; the
			// method then throws with the old publisher already detached and the field left null.
			this.engCommitEventPublisher = accessor.GetCommitEventPublisher () as IEngineeredCommitEventPublisher;
			if (engCommitEventPublisher == null) {
				throw new ArgumentNullException ("engCommitEventPublisher", "engCommitEventPublisher is null");
			}
			engCommitEventPublisher.OnCommitCompleted += OnCommitCompleted;
		}

		/// <summary>
		/// Path設定用(リファクタリング中対応)
		/// </summary>
		/// <param name="urpHelper">Urp helper.</param>
		public void SetUrpHelper(IUrpHelper urpHelper) {
			urpHelper_ = urpHelper;
		}

		/// <summary>
		/// Create AlarmAttributeCollection and remain cached data according to D&amp;D condition.
		/// </summary>
		public void SetEngineeredDataStocker(IAlarmAttributeStocker alarmAttributeStocker, bool IsOverwite = false) {
			var methodName = System.Reflection.MethodBase.GetCurrentMethod ().Name;
			logger.Debug ("{0} IN", methodName);
			try {
				if (alarmAttributeStocker == null) {
					throw new ArgumentNullException ("alarmAttributeStocker");
				}

				var eds = alarmAttributeStocker.GetEngineeredDataStocker ();

				EngineeredContainerUpdatedEventArg e;
				// The previous flag value is restored in the finally block, so a failing load does
				// not leave notifications switched off.
				var backup = this.CanNotifyCheckOut;
				this.CanNotifyCheckOut = false;
				try {
					e = container.SetEngineeredDataStocker (eds);
					// Deletes are applied before adds, so an id present in both lists is removed
					// and then added; the reverse order would make Dictionary.Add throw on the
					// duplicate key.
					foreach (var r in e.DeletedRowList.OfType<IAlarmAttributeRow> ()) {
						logger.Debug ("Deleting row: " + r.Id.ToString ());
						rowDic.Remove (r.Id);
					}
					foreach (var r in e.AddedRowList.OfType<IAlarmAttributeRow> ()) {
						logger.Debug ("Adding row  : " + r.Id.ToString ());
						rowDic.Add (r.Id, r);
					}
				} finally {
					this.CanNotifyCheckOut = backup;
				}
				// The event fires after the flag is restored and only when something is
				// subscribed; the OUT log still runs through the outer finally.
				if (ContainerUpdated == null) {
					return;
				}
				ContainerUpdated.Invoke (this, e);
			} finally {
				logger.Debug ("{0} OUT", methodName);
			}
		}

		public IAlarmAttributeCollection GetAlarmAttributeViewCollection(IList<Urp> fileList) {

			// A null fileList makes the HashSet constructor throw ArgumentNullException. With one
			// Urp in the list, the view holds only ids whose Urp equals it. Each view gets its own
			// id set and subscribes to ContainerUpdated, so it needs disposing.
			var fileSet = new HashSet<Urp> (fileList);
			return new AlarmAttributeCollection_ (
				new HashSet<AlarmId>(from id in rowDic.Keys 
					where fileSet.Contains(id.Urp) select id),
				this, 
				this);
		}

		public IAlarmAttributeCollection GetAlarmAttributeViewCollection() {
			return new AlarmAttributeCollection_ (new HashSet<AlarmId>(rowDic.Keys), this, this);
		}

		public IAlarmAttributeToken GetToken() {
			return new AlarmAttributeToken (container.GetToken ());
		}

		public IAlarmAttributeToken GetToken(IList<Urp> fileList) {
			return new AlarmAttributeToken (container.GetToken (fileList));
		}

		public IList<Urp> GetModifiedFileList() {
			return container.GetModifiedFileList ();
		}

		public IList<Urp> GetAllFileList() {
			return container.GetAllFileList ();
		}

		public bool HasUrp(Urp filePath) {
			return container.HasUrp (filePath);
		}

		public void ClearModifiedFileList(IList<Urp> fileList) {
			container.ClearModifiedFileList (fileList);
		}

		public void ClearModifiedFileList() {
			container.ClearModifiedFileList ();
		}

		public IAlarmAttributeRow GetRow(AlarmId id) {
			if (id == null) {
				throw new ArgumentNullException ("id");
			}
			if (!rowDic.ContainsKey (id)) {
				throw new KeyNotFoundException (ErrorCodeDetailServerServiceEngineeredService.EngineeredAlarmAttributeContainerKeyNotFound,
                    "Specified AlarmId not found: " + id.ToString ());
			}

			return rowDic [id];
		}

		/// <summary>
		/// Called by a view's AddRow; the row is created only after the checkout notification
		/// passes, and it goes into the core container before rowDic.
		/// </summary>
		public void AddRow(object sender, AlarmAttributeContainerChangeEventArg e) {
			if (e == null) {
				throw new ArgumentNullException ("e");
			}

			if (rowDic.ContainsKey (e.Id)) {
				throw new DuplicateKeyException(ErrorCodeDetailServerServiceEngineeredService.EngineeredAlarmAttributeContainerDuplicatedKey,
                    "Cannot add duplicate AlarmId: " + e.Id.ToString ());
			}

			if (!NotifyCheckOutFile (e)) {
				return;
			}

			var newrow = new AlarmAttributeRow_ (e.Id, this);
			container.AddRow (newrow);
			rowDic.Add (newrow.Id, newrow);
		}

		public void DeleteRow(object sender, AlarmAttributeContainerChangeEventArg e) {
			if (e == null) {
				throw new ArgumentNullException ("e");
			}
			if (!rowDic.ContainsKey (e.Id)) {
				throw new KeyNotFoundException(ErrorCodeDetailServerServiceEngineeredService.EngineeredAlarmAttributeContainerKeyNotFound,
                    "Specified AlarmId not found: " + e.Id.ToString ());
			}
			if (!NotifyCheckOutFile (e)) {
				return;
			}
			// The core container drops the row first, then the rowDic entry is removed.
			container.DeleteRow (rowDic [e.Id]);
			rowDic.Remove (e.Id);
		}

		/// <summary>
		/// Marks the id's file as modified in the core container unless the checkout notification
		/// is cancelled.
		/// </summary>
		public void Changing(object sender, AlarmAttributeContainerChangeEventArg e) {
			if (e == null) {
				throw new ArgumentNullException ("e");
			}
			if (!NotifyCheckOutFile (e)) {
				return;
			}

			container.SetModifiedFileInfo (e.Id.Urp);
		}

		public IContainer GetCoreContainer() {
			return container;
		}

		/// <summary>
		/// Returns true without notifying when notifications are suppressed or nobody subscribed.
		/// If a subscriber sets IsCancel, e.Cancel becomes true and false is returned, so the
		/// caller returns without changing anything.
		/// </summary>
		private bool NotifyCheckOutFile(AlarmAttributeContainerChangeEventArg e) {
			if (!CanNotifyCheckOut || OnNotifyCheckOutFiles == null) {
				return true;
			}
			var eg = new NotifyCheckOutFilesEventArg (e.Id.Urp);
			OnNotifyCheckOutFiles.Invoke (this, eg);
			if (eg.IsCancel) {
				logger.Debug("Cancelled OnNotifyCheckOutFiles. RelativePath: " + e.Id.Urp.RelativePath);
				e.Cancel = true;
				return false;
			}
			return true;
		}

		/// <summary>
		/// Commits without a change set id or without an alarm attribute part are ignored;
		/// otherwise that part is passed to the core container.
		/// </summary>
		private void OnCommitCompleted(object sender, EngineeredCommitCompletedEventArg e) {
			if (e.ChangeSetId == null) {
				return;
			}
			if (e.EngineeredChangeSet.AlarmAttribute == null) {
				return;
			}
			container.OnCommitCompleted (e.ChangeSetId, e.EngineeredChangeSet.AlarmAttribute);
		}
	}
}
