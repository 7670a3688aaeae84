namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IOM
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>
	/// 外部機器対応Row。
	/// </summary>
	public class IOMRow_ : IIOMRow, IRowInternal
	{
		/// <summary>
		/// Cells are created lazily, so this dictionary holds only the columns that were read or
		/// set, not every known column.
		/// </summary>
		private readonly Dictionary<string, ICell> cellDic;

		readonly IIOMContainerReaderWriter containerReaderWriter;

		private Urp stockedUrp;

		/// <summary>
		/// Urpなしのコンストラクタ
		/// </summary>
		/// <param name="id">外部機器ID</param>
		/// <param name="containerReaderWriter">Container操作権限</param>
		public IOMRow_(IO_ModuleId id, IIOMContainerReaderWriter containerReaderWriter)
			: this(id, null, containerReaderWriter)
		{
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="id">外部機器ID</param>
		/// <param name="urp">Urp</param>
		/// <param name="containerReaderWriter">Container操作権限</param>
		public IOMRow_(IO_ModuleId id, Urp urp, IIOMContainerReaderWriter containerReaderWriter)
		{
			if (id == null)
			{
				throw new ArgumentNullException("id");
			}

			if (containerReaderWriter == null)
			{
				throw new ArgumentNullException("containerReaderWriter");
			}

			this.Id = id;
			this.containerReaderWriter = containerReaderWriter;
			this.stockedUrp = urp;
			this.cellDic = new Dictionary<string, ICell>();
		}

		/// <summary>
		/// 外部機器IDを参照する
		/// </summary>
		public IO_ModuleId Id
		{
			get;
			private set;
		}

		/// <summary>
		/// Urpを取得する。
		/// </summary>
		public Urp Urp
		{
			get
			{
				return this.stockedUrp;
			}

			set
			{
				// When check-out notification is on, the container can veto the change; if it
				// cancels, the old Urp stays.
				if (this.containerReaderWriter.CanNotifyCheckOut)
				{
					var eventArg = new IOMContainerChangeEventArg(this.Id);
					this.containerReaderWriter.ChangingUrp(this, value, eventArg);

					if (eventArg.Cancel)
					{
						return;
					}
				}

				this.stockedUrp = value;
			}
		}

		/// <summary>
		/// 従属する Cell をインデックス指定で参照する。
		/// </summary>
		/// <param name="i">インデックス</param>
		/// <returns>インデックスに指定された Cellの値</returns>
		public ICell this[int i]
		{
			get
			{
				// The order follows insertion order in the dictionary, which depends on which
				// cells were touched first, so an index is not a stable column position.
				return this.cellDic.Values.ElementAt(i);
			}
		}

		/// <summary>
		/// 従属する Cell をカラム名指定で参照する。
		/// </summary>
		/// <param name="columnName">カラム名</param>
		/// <returns>カラム名に指定された Cellの値</returns>
		public ICell this[string columnName]
		{
			get
			{
				// A name is checked against the container's column set, not against this row, so a
				// known column that has never been touched is created empty on first read.
				if (!this.containerReaderWriter.ColumnInfoDic.ContainsKey(columnName))
				{
					throw new Engineered.KeyNotFoundException(ErrorCodeDetailServerServiceEngineeredService.EngineeredIOMCollectionKeyNotFound, "Column not found. Colum Name = " + columnName);
				}

				if (!this.cellDic.ContainsKey(columnName))
				{
					this.cellDic.Add(columnName, new IOMCell_(this.containerReaderWriter, this, columnName));
				}

				return this.cellDic[columnName];
			}

			set
			{
				// The setter takes any name with no column check, unlike the getter.
				this.cellDic[columnName] = value;
			}
		}

		/// <summary>
		/// 指定したキー名のカラムが存在するかを判定する。
		/// </summary>
		/// <param name="columnName">カラム名</param>
		/// <returns>存在する場合は<c>true</c>、そうでない場合は<c>false</c></returns>
		public bool IsExisting(string columnName)
		{
			// This returns false for a valid column that has not been touched yet.
			return this.cellDic.ContainsKey(columnName);
		}

		/// <summary>
		/// カラム数を取得する。
		/// </summary>
		/// <returns>カラム数</returns>
		public int GetColumnCount()
		{
			return this.cellDic.Keys.Count;
		}

		/// <summary>
		/// 行の識別キーを専用のインスタンスにして、返答する。
		/// </summary>
		/// <returns> オブジェクト</returns>
		public object GetRowKey()
		{
			return this.Id;
		}

		/// <summary>
		/// CellDicを取得する。
		/// </summary>
		public IDictionary<string, ICell> CellDic
		{
			get
			{
				return this.cellDic;
			}
		}

		/// <summary>
		/// IEnumerator&lt;Cell&gt;を返す。
		/// </summary>
		/// <returns>IEnumerator&lt;Cell&gt;</returns>
		public IEnumerator<ICell> GetEnumerator()
		{
			foreach (var cell in this.cellDic.Values)
			{
				yield return cell;
			}
		}

		/// <summary>
		/// IEnumerator を返す。
		/// </summary>
		/// <returns>IEnumerator</returns>
		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}

		/// <summary>
		/// 他のRowから内容をコピーする。この実装では何もしない。
		/// </summary>
		/// <param name="other">参照元のRow</param>
		public void CopyFrom(IRow other)
		{
		}
	}
}
