/*
 * Converts IOM rows between three forms: surrogate rows, container-bound IOMRow_ rows and ADO.NET
 * DataSet rows. The two Convert overloads map surrogate rows to IOMRow_ and back, and keep the
 * file-path grouping of the input. Going to IOMRow_ needs the container reader/writer and the Urp
 * helper, which only the internal constructor sets. CreateRowsSurrogated rebuilds surrogate rows
 * from a DataSet: it joins each common table row to its file through FILE_ID and to the other
 * tables through the module id. The configuration's column mappings decide which columns become
 * cells.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IOM
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Linq;
	using System.Reflection;
	using Welbetor.IA.daltaRix.ChronusENG.Log;
	using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

	using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
	using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

	/// <summary>
	/// IOM対応 IRowCreatorの実装クラス。
	/// </summary>
	public class IOMRowCreator : IRowCreator, IRowCreatorSurrogated
	{
		private readonly ILogger logger;
		/// <summary>
		/// Set only by the internal constructor. Convert from surrogates uses it, and so do the
		/// IOMCell_ instances it builds.
		/// </summary>
		private IIOMContainerReaderWriter containerReaderWriter;
		
		/// <summary>
		/// Set only by the internal constructor. It builds a Urp from each row's relative path.
		/// </summary>
		private IUrpHelper urpHelper;

		/// <summary>
		/// DataSetConfigurationHolderを取得する。
		/// </summary>
		public IDataSetConfigurationHolder DataSetConfig { get; private set; }

		/// <summary>
		/// IOM用のDataSet設定情報を使用してインスタンスを作成する。
		/// </summary>
		[Obsolete("DO NOT USE", true)]
		public IOMRowCreator()
		{
			// Marked obsolete as an error, so any call to this constructor fails at compile time.
			this.logger = LoggerManager.Instance.GetLoggerByObject(this);
			this.DataSetConfig = new DataSetConfigurationHolderForIOM();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="IOMRowCreator"/> class.
		/// </summary>
		/// <param name="dataSetConfig">DataSet設定情報。</param>
		public IOMRowCreator(IDataSetConfigurationHolder dataSetConfig)
		{
			ArgumentChecker.CheckNull(dataSetConfig, "dataSetConfig");

			this.logger = LoggerManager.Instance.GetLoggerByObject(this);
			this.DataSetConfig = dataSetConfig;
		}

		/// <summary>
		/// initialize to through use DI(dependency injection)
		/// </summary>
		/// <param name="containerReaderWriter"></param>
		/// <param name="urpHelper"></param>
		/// <param name="dataSetConfig"></param>
		internal IOMRowCreator(IIOMContainerReaderWriter containerReaderWriter, IUrpHelper urpHelper, IDataSetConfigurationHolder dataSetConfig)
		{
			this.logger = LoggerManager.Instance.GetLoggerByObject(this);

			this.containerReaderWriter = containerReaderWriter;
			this.urpHelper = urpHelper;
			this.DataSetConfig = dataSetConfig;
		}

		/// <summary>
		/// Row集合の変換
		/// </summary>
		/// <param name="sourceRowDic">変換対象</param>
		/// <returns>変換結果</returns>
		public Dictionary<Rpr, IList<IRow>> Convert(IDictionary<Rpr, IList<IRowSurrogated>> sourceRowDic)
		{
			var methodName = MethodBase.GetCurrentMethod().Name;
			this.logger.Debug("{0} IN", methodName);

			if (sourceRowDic == null)
			{
				throw new ArgumentNullException("sourceRowDic");
			}

			var resultDic = new Dictionary<Rpr, IList<IRow>>();
			foreach (var rpr in sourceRowDic.Keys)
			{
				// Every input key gets a list, even when it holds no IOMRowSurrogated rows. Rows
				// of other types are skipped by OfType.
				resultDic.Add(rpr, new List<IRow>());
				foreach (IOMRowSurrogated targetRow in sourceRowDic[rpr].OfType<IOMRowSurrogated>())
				{
					// The Urp comes from the row's own path, not from the dictionary key the row
					// is grouped under.
					var result = new IOMRow_(targetRow.Id, this.urpHelper.CreateUrp(targetRow.Path.RelativePath), this.containerReaderWriter);
					this.SetCells(targetRow, result);
					resultDic[rpr].Add(result);
				}
			}

			this.logger.Debug("{0} OUT", methodName);
			return resultDic;
		}

		/// <summary>
		/// Row集合の逆変換
		/// </summary>
		/// <param name="sourceRowDic">変換対象</param>
		/// <returns>変換結果</returns>
		public Dictionary<Rpr, IList<IRowSurrogated>> Convert(IDictionary<Rpr, IList<IRow>> sourceRowDic)
		{
			var methodName = MethodBase.GetCurrentMethod().Name;
			this.logger.Debug("{0} IN", methodName);

			if (sourceRowDic == null)
			{
				throw new ArgumentNullException("sourceRowDic");
			}

			var resultDic = new Dictionary<Rpr, IList<IRowSurrogated>>();
			foreach (var rpr in sourceRowDic.Keys)
			{
				resultDic.Add(rpr, new List<IRowSurrogated>());
				// Rows that are not IOMRow_ are dropped, so the result can have fewer rows than
				// the input.
				foreach (IOMRow_ targetRow in sourceRowDic[rpr].OfType<IOMRow_>())
				{
					var result = new IOMRowSurrogated(targetRow.Id, new Rpr(targetRow.Urp));
					this.SetCells(targetRow, result);
					resultDic[rpr].Add(result);
				}
			}

			this.logger.Debug("{0} OUT", methodName);
			return resultDic;
		}

		/// <summary>
		/// データセット型のオブジェクトを指定し、そのオブジェクトからIRowSurrogatedを生成し、Rprをキーにして返す。
		/// </summary>
		/// <param name="dataSet">ソースのデータセット(ファイル索引テーブルと共通テーブルが必須)</param>
		/// <returns>生成結果</returns>
		public Dictionary<Rpr, IList<IRowSurrogated>> CreateRowsSurrogated(DataSet dataSet, bool DoRefreshID)
		{
			if (dataSet == null)
			{
				throw new ArgumentNullException("dataSet");
			}

			if (!dataSet.Tables.Contains(this.DataSetConfig.GetFileIndexTableName()))
			{
				var message = "Table not found in dataSet: " + this.DataSetConfig.GetFileIndexTableName();
				throw new InvalidDataException(ErrorCodeDetailServerServiceEngineeredService.EngineeredIOMRowCreatorInvalidData, message);
			}

			string tableName = this.DataSetConfig.GetCommonTableName();

			if (!dataSet.Tables.Contains(tableName))
			{
				var message = "Table not found in dataSet: " + tableName;
				throw new InvalidDataException(ErrorCodeDetailServerServiceEngineeredService.EngineeredIOMRowCreatorInvalidData, message);
			}

			// get source file path by id, and create result dictionary
			var id2PathDic = EngineeredUtilities.CreateId2PathDictionary(dataSet.Tables[this.DataSetConfig.GetFileIndexTableName()]);

			var result = new Dictionary<Rpr, IList<IRowSurrogated>>();

			// A list is created for every indexed file first, so a file with no module rows still
			// appears with an empty list.
			foreach (var rpr in id2PathDic.Values)
			{
				result.Add(rpr, new List<IRowSurrogated>());
			}

			// First throws InvalidOperationException when the common table has no primary key
			// configured.
			var primaryKeyName = this.DataSetConfig.GetPrimaryKeyNameList(tableName).First();
			//create Rows. result is equivalent that of IOMRowCreator.Convert
			foreach (DataRow dr in dataSet.Tables[tableName].Rows)
			{
				string fileId = dr.Field<string>(EngineeredRDBInfo.Column.FileId.Name);
				if (!id2PathDic.ContainsKey(fileId))
				{
					//不整合発生。ログでデバッグレベル記録のみ。なにもしない
					this.logger.Debug("Corresponding file not found: " + fileId);
					continue;
				}

				Rpr fileRpr = id2PathDic[fileId];
				// new Guid(string) throws FormatException for text that is not a Guid.
				IO_ModuleId setKey = new IO_ModuleId(new Guid(dr[primaryKeyName].ToString()));
				
				var row = new IOMRowSurrogated(setKey, fileRpr);
				// Cells of the common table are copied first, and matching rows in the other
				// tables then add their cells to the same row.
				this.SetCells(dr, row, primaryKeyName);

				// Every other configured table is searched by the same key; Rows.Find needs a
				// primary key on each table and throws without one. A table named in the mapping
				// but absent from the dataSet is skipped.
				foreach (var tableNameKey in this.DataSetConfig.mappingTableName2ColumnInfo.Keys)
				{
					if (tableNameKey == this.DataSetConfig.GetFileIndexTableName() || tableNameKey == tableName || !dataSet.Tables.Contains(tableNameKey))
					{
						continue;
					}

					DataRow drForUni = dataSet.Tables[tableNameKey].Rows.Find(setKey.Id.ToString());
					if (drForUni != null)
					{
						// CellDic.Add rejects a column name that is already present, so each
						// non-null column must come from only one table.
						this.SetCells(drForUni, row, primaryKeyName);
					}
				}

				result[fileRpr].Add(row);
			}

			return result;
		}

		private void SetCells(DataRow source, IOMRowSurrogated target, string primaryKeyName)
		{
			foreach (DataColumn dc in source.Table.Columns)
			{
				// Null cells are left out, so a column with no value is absent from CellDic rather
				// than present as null.
				if (source[dc] == DBNull.Value)
				{
					continue;
				}

				if (!this.DataSetConfig.mappingColumn2ColumnInfoForCollection.ContainsKey(dc.ColumnName))
				{
					continue;
				}

				// The key and FILE_ID are carried by the row itself, not as cells.
				if ((dc.ColumnName == primaryKeyName) || (dc.ColumnName == EngineeredRDBInfo.Column.FileId.Name))
				{
					continue;
				}

				target.CellDic.Add(dc.ColumnName, new CellSurrogated(dc.ColumnName, source[dc]));
			}
		}

		private void SetCells(IOMRowSurrogated source, IOMRow_ target)
		{
			foreach (var cell in source.CellDic.Values)
			{
				// Only columns known to the collection mapping are carried over, and the column
				// info from that mapping is handed to each IOMCell_.
				if (!this.DataSetConfig.mappingColumn2ColumnInfoForCollection.ContainsKey(cell.ColumnName))
				{
					continue;
				}

				target.CellDic[cell.ColumnName] = new IOMCell_(this.containerReaderWriter, target, cell.ColumnName, cell.Value, this.DataSetConfig.mappingColumn2ColumnInfoForCollection[cell.ColumnName]);
			}
		}

		private void SetCells(IOMRow_ source, IOMRowSurrogated target)
		{
			// All cells are copied without any filter, each taking the cell's current Value.
			foreach (var cellPair in source.CellDic)
			{
				target.CellDic.Add(cellPair.Key, new CellSurrogated(cellPair.Key, cellPair.Value.Value));
			}
		}
	}
}
