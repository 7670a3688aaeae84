/*
 * Holds one communication IO record as a map from column name to cell, tied to a record kind, an
 * id, a Urp and a container reader-writer. The reader-writer supplies the column definitions for
 * the kind and is notified before Urp changes. Cells are created lazily, either by the string
 * indexer on first read or by writes through CellDic, so counting, IsExisting, enumeration and the
 * int indexer see only cells that already exist.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.CommData
{
	/// <summary>
	/// 通信IO系専用Row
	/// </summary>
	public class CommunicationDataRow : ICommunicationRow_Internal
	{
		//
		//
		#region private fields
		//
		//
		private CommunicationDataType commDataType;
		/// <summary>
		/// Starts empty and holds only the cells materialized so far.
		/// </summary>
		private Dictionary<string, ICell> cellDic;
		private ICommunicationDataContainerReaderWriter_ containerReaderWriter;

		/// <summary>
		/// Stays null when the constructor without a Urp is used, and the Urp getter then returns
		/// null.
		/// </summary>
		private Urp stockedUrp;

		#endregion

		//
		//
		#region コンストラクタ
		//
		//
		/// <summary>
		/// IDありのコンストラクタ
		/// </summary>
		/// <param name="commDataType">Root/Sub種類情報</param>
		/// <param name="id">CommunicationDataId</param>
		public CommunicationDataRow(CommunicationDataType commDataType, CommunicationDataId id, ICommunicationDataContainerReaderWriter_ containerReaderWriter)
		{
			if ((GuidBase)id == null)
			{
				throw new ArgumentNullException("id");
			}

			if (containerReaderWriter == null)
			{
				throw new ArgumentNullException("containerReaderWriter");
			}

			this.commDataType = commDataType;
			this.Id = id;

			this.containerReaderWriter = containerReaderWriter;
			this.cellDic = new Dictionary<string, ICell>();
		}

		public CommunicationDataRow(CommunicationDataType commDataType, CommunicationDataId id, Urp urp, ICommunicationDataContainerReaderWriter_ containerReaderWriter)
			: this(commDataType, id, containerReaderWriter)
		{
			if (urp == null)
			{
				throw new ArgumentNullException("urp");
			}

			this.stockedUrp = urp;
		}

		#endregion

		//
		//
		#region IRow members
		//
		//
		public IOSignalId Id
		{
			get;
			private set;
		}

		public ICell this[int i]
		{
			get
			{
				// Copies the existing cells into a list on every call, so index 0 is whichever
				// cell the dictionary yields first, not the first defined column; an index at or
				// past the count of materialized cells throws ArgumentOutOfRangeException.
				return (new List<ICell>(this.cellDic.Values))[i];
			}
		}

		public ICell this[string columnName]
		{
			get
			{
				if (columnName == null)
				{
					throw new ArgumentNullException("columnName");
				}
				// The name must be a column of this row's kind, even before any cell exists; any
				// other name throws KeyNotFoundException.
				if (!this.containerReaderWriter.GetColumnName2ColumnDic(this.commDataType).ContainsKey(columnName))
				{
					throw new KeyNotFoundException("Column not found");
				}

				//セルはまだ取得されていない場合、作成
				if (!this.cellDic.ContainsKey(columnName))
				{
					this.cellDic.Add(columnName, new CommunicationDataCell(
						this.containerReaderWriter, this.commDataType, this, this.containerReaderWriter.GetColumnName2ColumnDic(this.commDataType)[columnName]));
				}

				return this.cellDic[columnName];
			}
			set
			{
				// The setter skips the null and column checks the getter performs and stores any
				// cell under any name.
				this.cellDic[columnName] = value;
			}
		}

		public Urp Urp
		{
			get
			{
				return stockedUrp;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}

				// When notification is allowed, the reader-writer is told of the change first and
				// can veto it through arg.Cancel, in which case the old Urp is kept without error.
				if (this.containerReaderWriter.CanNotifyCheckOut)
				{
					CommunicationDataContainerChangeEventArg arg
						=  new CommunicationDataContainerChangeEventArg(this.commDataType, (CommunicationDataId)this.Id);
					this.containerReaderWriter.ChangingUrp(this, value, arg);
					if (arg.Cancel)
					{
						return;
					}
				}

				this.stockedUrp = value;
			}
		}

		public bool IsExisting(string columnName)
		{
			if (columnName == null)
			{
				throw new ArgumentNullException("columnName");
			}

			// Reports whether a cell has been materialized, not whether the column is defined, so
			// a defined column never read or set returns false.
			return this.cellDic.ContainsKey(columnName);
		}

		public int GetColumnCount()
		{
			return this.cellDic.Keys.Count;
		}

		public object GetRowKey()
		{
			return this.Id;
		}
		#endregion

		public IDictionary<string, ICell> CellDic
		{
			get
			{
				return this.cellDic;
			}
		}

		public CommunicationDataType CommunicationDataType
		{
			get
			{
				return this.commDataType;
			}
		}

		#region IEnumerable members
		public IEnumerator<ICell> GetEnumerator()
		{
			foreach (ICell cell in cellDic.Values)
			{
				yield return cell;
			}
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}
		#endregion

		#region IRowInternal members
		public void CopyFrom(IRow other) { }
		#endregion
	
	}
}
