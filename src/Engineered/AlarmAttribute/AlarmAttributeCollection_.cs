/*
 * Keeps a view over alarm attribute rows as a set of AlarmId keys, while the rows themselves are
 * read and changed through the container reader-writer passed in. Add and delete requests go to
 * that container first, and the local id set changes only if the container did not set Cancel on
 * the event argument. The collection also subscribes to the publisher's ContainerUpdated event, so
 * changes pushed from the container are folded into the id set and raised again as row added,
 * deleted or modified events. Dispose detaches that subscription.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Welbetor.IA.daltaRix.ChronusENG.Log;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.AlarmAttribute {
	public class AlarmAttributeCollection_ : IAlarmAttributeCollection
	{
		public event AlarmAttributeRowAddedEventHandler OnRowAdded;
		public event AlarmAttributeRowDeletedEventHandler OnRowDeleted;
		public event AlarmAttributeRowModifiedEventHandler OnRowModified;

	private readonly ILogger logger;

		private bool isDisposed = false;

		/// <summary>
		/// Membership is checked against this view's id set before asking the container, so an id
		/// the container holds but this view does not include still raises KeyNotFoundException.
		/// </summary>
		public IAlarmAttributeRow this [AlarmId id] {
			get
			{
				if (id == null) {
					throw new ArgumentNullException ("id");
				}
				if (!IsExisting (id)) {
					throw new KeyNotFoundException (
                        ErrorCodeDetailServerServiceEngineeredService.EngineeredAlarmAttributeCollectionKeyNotFound, 
                        "Specified AlarmId not found: " + id.ToString ());
				}
				return containerReaderWriter.GetRow (id);
			}
		}

		/// <summary>
		/// The ids visible through this view, possibly a subset of the container's rows; AddRow,
		/// DeleteRow and the container update handler all mutate it.
		/// </summary>
		private ICollection<AlarmId> idSet;

		IEngineeredContainerEventPublisher containerEventPublisher;
		IAlarmAttributeContainerReaderWriter containerReaderWriter;

		public AlarmAttributeCollection_(
			ICollection<AlarmId> idSet,
			IEngineeredContainerEventPublisher containerEventPublisher,
			IAlarmAttributeContainerReaderWriter containerReaderWriter) {
			logger = LoggerManager.Instance.GetLoggerByObject (this);
			if (idSet == null) {
				throw new ArgumentNullException ("idSet");
			}
			if (containerEventPublisher == null) {
				throw new ArgumentNullException ("containerEventPublisher");
			}
			if (containerReaderWriter == null) {
				throw new ArgumentNullException ("containerReaderWriter");
			}

			this.idSet = idSet;

			this.containerEventPublisher = containerEventPublisher;
			// The publisher keeps a reference to this handler until Dispose removes it, so each
			// view that is not disposed stays subscribed.
			this.containerEventPublisher.ContainerUpdated += ContainerUpdatedEventHandler;
			this.containerReaderWriter = containerReaderWriter;
		}

		~AlarmAttributeCollection_() {
			this.Dispose (false);
		}
		public void Dispose() {
			this.Dispose (true);
			GC.SuppressFinalize (this);
		}
		/// <summary>
		/// The finalizer passes false and so skips unsubscribing; only an explicit Dispose removes
		/// the handler, and isDisposed makes later calls do nothing.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			if (isDisposed) {
				return;
			}
			if (disposing) {
				if (containerEventPublisher != null) {
					containerEventPublisher.ContainerUpdated -= ContainerUpdatedEventHandler;
				}
			}
			isDisposed = true;
		}

		/// <summary>
		/// Selects ids whose Urp is null, that is, rows not tied to any file.
		/// </summary>
		public IList<AlarmId> GetUnassingedPathList() {
			return
				(from id in idSet
				 where id.Urp == null
				 select id)
				.ToList ();
		}

		/// <summary>
		/// Get AlarmId list.
		/// </summary>
		/// <param name="filePathList">File list containing AlarmId</param>
		/// <returns>Specified AlarmId collection</returns>
		public IList<AlarmId> GetAlarmIdList(IList<Urp> filePathList) {
			var methodName = MethodBase.GetCurrentMethod ().Name;
			logger.Debug ("{0} IN", methodName);
			try {
				if (filePathList == null) {
					throw new ArgumentNullException ("filePathList");
				}
				// Every path is paired with every id, so the work is paths times ids; 2 paths and
				// 3 ids give 6 pairs to compare. A path listed twice yields its matching ids
				// twice.
				return
					(from filePath in filePathList
						// Searching target file from filePathList.
					 from id in idSet
						// Cross join with idSet.
					 select new {
						filePath,
						id
					})
				.Where (c => c.filePath.Equals (c.id.Urp))
						 // Extract if file path is same as "filePath" url of AlarmId.
					.Select (c => c.id)
					.ToList ();
						 // Conversion to IList
						
			} finally {
				logger.Debug ("{0} OUT", methodName);
			}
		}

		public IList<AlarmId> GetAlarmIdList() {
			// A copy is returned, so callers cannot change idSet through the list.
			return new List<AlarmId> (idSet);
		}

		/// <summary>
		/// Column names come from the container's column dictionary keys, in that dictionary's
		/// order.
		/// </summary>
		public IList<string> GetColumnList() {
			return containerReaderWriter.ColumnInfoDic.Keys.ToList();
		}

		public int GetRowCount() {
			return idSet.Count;
		}

		public bool IsExisting(AlarmId id) {
			return idSet.Contains (id);
		}
		public void AddRow(AlarmId id) {
			var methodName = MethodBase.GetCurrentMethod ().Name;
			logger.Debug ("{0} IN", methodName);
			try {
				if (id == null) {
					throw new ArgumentNullException ("id");
				}
				if (IsExisting (id)) {
					throw new DuplicateKeyException (ErrorCodeDetailServerServiceEngineeredService.EngineeredAlarmAttributeCollectionDuplicatedKey,
                        "Cannot add duplicate AlarmId: " + id.ToString ());
				}

				// The container sets Cancel on this argument when a checkout notification is
				// refused; returning early then leaves idSet unchanged and raises no exception.
				var e = new AlarmAttributeContainerChangeEventArg (id);
				containerReaderWriter.AddRow (this, e);
				if (e.Cancel) {
					return;
				}

				// Update own DS
				idSet.Add (id);
			} finally {
				logger.Debug ("{0} OUT", methodName);
			}
		}
		public void DeleteRow(AlarmId id) {
			var methodName = MethodBase.GetCurrentMethod ().Name;
			logger.Debug ("{0} IN", methodName);
			try {
				if (id == null) {
					throw new ArgumentNullException ("id");
				}
				if (!IsExisting (id)) {
					throw new KeyNotFoundException(ErrorCodeDetailServerServiceEngineeredService.EngineeredAlarmAttributeCollectionKeyNotFound,
                        "Specified AlarmId not found: " + id.ToString ());
				}

				// Same cancel rule as AddRow: a refused checkout leaves the id in idSet.
				var e = new AlarmAttributeContainerChangeEventArg (id);
				containerReaderWriter.DeleteRow (this, e);
				if (e.Cancel) {
					return;
				}

				// Update own DS
				idSet.Remove (id);
			} finally {
				logger.Debug ("{0} OUT", methodName);
			}
		}

		/// <summary>
		/// Each list is filtered to IAlarmAttributeRow, so rows of other types are ignored. Every
		/// added row id is put into idSet without checking it against the file filter this view was
		/// built with.
		/// </summary>
		private void ContainerUpdatedEventHandler(object sender, EngineeredContainerUpdatedEventArg e) {
			if (e == null) {
				throw new ArgumentNullException ("e");
			}

			IList<AlarmId> idListAdded =
				(from r in e.AddedRowList.OfType<IAlarmAttributeRow> ()
				 select r.Id)
					.ToList ();
			IList<AlarmId> idListDeleted =
				(from r in e.DeletedRowList.OfType<IAlarmAttributeRow> ()
				 select r.Id)
					.ToList ();
			IList<AlarmId> idListModified =
				(from r in e.ModifiedRowList.OfType<IAlarmAttributeRow> ()
				 select r.Id)
					.ToList ();

			logger.Debug ("Count (Added / Deleted / Modified): {0} / {1} / {2}", idListAdded.Count, idListDeleted.Count, idListModified.Count);

			if (0 < idListAdded.Count) {
				foreach (var id in idListAdded) {
					// Ids are applied to idSet before OnRowAdded fires, so handlers already see
					// the updated set.
					idSet.Add (id);
				}

				if (OnRowAdded != null) {
					OnRowAdded.Invoke (new AlarmAttributeRowUpdatedEventArg (idListAdded));
				}
			}
			if (0 < idListDeleted.Count) {
				foreach (var id in idListDeleted) {
					idSet.Remove (id);
				}

				if (OnRowDeleted != null) {
					OnRowDeleted.Invoke (new AlarmAttributeRowUpdatedEventArg (idListDeleted));
				}
			}
			// Modified rows leave idSet unchanged; only OnRowModified is raised.
			if (0 < idListModified.Count) {
				if (OnRowModified != null) {
					OnRowModified.Invoke (new AlarmAttributeRowUpdatedEventArg (idListModified));
				}
			}
		}

		/// <summary>
		/// Each row goes through the indexer, so each id is checked against idSet and then fetched
		/// from the container.
		/// </summary>
		public IEnumerator<IAlarmAttributeRow> GetEnumerator() {
			foreach (var id in idSet) {
				yield return this [id];
			}
		}
		IEnumerator IEnumerable.GetEnumerator() {
			return this.GetEnumerator ();
		}
	}
}
