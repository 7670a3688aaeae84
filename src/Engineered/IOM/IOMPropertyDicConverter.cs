/*
 * Turns a parsed IOM property dictionary into either a DataSet or a single surrogate row. The
 * constructor fixes the primary key column as the first primary key of the common table; that key
 * must be in the dictionary and supplies the module id. For a DataSet, a fresh file id links a
 * file index row, a common table row and one row per mapped table. For a surrogate row, every
 * dictionary entry becomes a cell, optionally under a new random id.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IOM
{
	using System;
	using System.Data;
	using System.Linq;
	using Welbetor.IA.daltaRix.ChronusENG.Converter.IOMDefinition;
	using Welbetor.IA.daltaRix.ChronusENG.Log;
	using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

	/// <summary>
	/// IIOMPropertyDicConverterインターフェースの実装クラス。
	/// </summary>
	public class IOMPropertyDicConverter : IIOMPropertyDicConverter
	{
		private IDataSetConfigurationHolder dataSetConfHolder;
		private readonly string PrimaryKeyName;

		/// <summary>
		/// ロガーインスタンス。
		/// </summary>
		private readonly ILogger logger;

		/// <summary>
		/// コンストラクタ。
		/// </summary>
		public IOMPropertyDicConverter(IDataSetConfigurationHolder _dataSetConfHolder)
		{
			this.dataSetConfHolder = _dataSetConfHolder;

			var commonTableName = this.dataSetConfHolder.GetCommonTableName();
			
			// First throws InvalidOperationException when the common table has no primary key, so
			// construction fails early.
			this.PrimaryKeyName = this.dataSetConfHolder.GetPrimaryKeyNameList(commonTableName).First();

			this.logger = LoggerManager.Instance.GetLoggerByObject(this);
		}

		/// <summary>
		/// IIOMPropertyDictionaryをDataSetに変換する。
		/// </summary>
		/// <param name="relativePath">リポジトリの相対パス</param>
		/// <param name="parameterAndValueDictionary">変換対象のプロパティリスト。</param>
		/// <returns>DataSet</returns>
		public DataSet Convert2DataSet(string relativePath, IIOMPropertyParameterDictionary parameterAndValueDictionary)
		{
			// The empty DataSet is built from the configuration, and FillDataSet then adds exactly
			// one file and one module to it.
			var dataSet = EngineeredUtilities.CreateDataSet(this.dataSetConfHolder);

			this.FillDataSet(parameterAndValueDictionary, dataSet, relativePath);

			return dataSet;
		}

		/// <summary>
		/// IIOMPropertyDictionaryをIOMRowSurrogatedに変換する。
		/// </summary>
		/// <param name="relativePath">リポジトリの相対パス</param>
		/// <param name="parameterAndValueDictionary">変換対象のプロパティリスト。</param>
		/// <returns>IOMRowSurrogated</returns>
		/// <exception cref="System.ArgumentNullException">relativePathまたはparameterAndValueDictionaryがnull参照である場合、例外がスローされる。</exception>
		public IOMRowSurrogated Convert2RowSurrogated(string relativePath, IIOMPropertyParameterDictionary parameterAndValueDictionary, bool DoRefreshID)
		{
			if (relativePath == null)
			{
				throw new ArgumentNullException("relativePath");
			}

			if (parameterAndValueDictionary == null)
			{
				throw new ArgumentNullException("parameterAndValueDictionary");
			}

			// Checked up front, so a missing key fails with its name before any id is parsed.
			if (!parameterAndValueDictionary.ContainKey(this.PrimaryKeyName))
			{
				throw new KeyNotFoundException("Not found " + this.PrimaryKeyName);
			}

			return this.CreateIOMRowSurrogated(relativePath, parameterAndValueDictionary, DoRefreshID);
		}

		private void FillDataSet(IIOMPropertyParameterDictionary parameterAndValueDictionary, DataSet dataSet, string relativePath)
		{
			try
			{
				// A new file id is made for each conversion, as uppercase text in the 'D' form
				// with hyphens.
				var fileId = Guid.NewGuid().ToString().ToUpper();
				var IOModuleDefinitionId = new IO_ModuleId(GuidBase.Parse(parameterAndValueDictionary[this.PrimaryKeyName].ToString()));

				this.FillFileIndexTable(dataSet.Tables[this.dataSetConfHolder.GetFileIndexTableName()], relativePath, fileId);

				// 共通テーブルにデータ追加
				this.AddRow(dataSet.Tables[this.dataSetConfHolder.GetCommonTableName()], IOModuleDefinitionId, fileId);

				// 共通、ファイル索引以外のテーブルにデータ追加
				foreach (var columnKey in parameterAndValueDictionary.Keys)
				{
					// FILE_ID、主キー列は除外
					if ((columnKey == EngineeredRDBInfo.Column.FileId.Name) || (columnKey == this.PrimaryKeyName))
					{
						continue;
					}

					// カラムが見つけられない場合はスキップする
					if (!this.dataSetConfHolder.mappingColumn2TableName.TryGetValue(columnKey, out var tableNames))
					{
						continue;
					}
					
					foreach (var tableName in tableNames)
					{
						// Rows.Find needs a primary key on the table. The first column routed to a
						// table creates its row, and later columns reuse that row.
						var row = dataSet.Tables[tableName].Rows.Find(IOModuleDefinitionId.ToString());
						if (row == null)
						{
							row = this.AddRow(dataSet.Tables[tableName], IOModuleDefinitionId, fileId);
						}

						row[columnKey] = parameterAndValueDictionary[columnKey];
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure is logged at debug level and then passed on to the caller.
				this.logger.Debug("FillDataSet error", ex);
				// A bare throw keeps the original exception and its stack trace.
				throw;
			}
		}

		private void FillFileIndexTable(DataTable fileIndexTable, string relativePath, string fileId)
		{
			DataRow row = fileIndexTable.NewRow();
			row[EngineeredRDBInfo.Column.FileId.Name] = fileId;
			row[EngineeredRDBInfo.Column.RepositoryRelativePath.Name] = relativePath;
			// The change set is stored as the long value 0.
			row[EngineeredRDBInfo.Column.ChangeSetId.Name] = 0L;

			fileIndexTable.Rows.Add(row);
		}

		private IOMRowSurrogated CreateIOMRowSurrogated(string relativePath, IIOMPropertyParameterDictionary parameterAndValueDictionary, bool DoRefreshID)
		{
			IO_ModuleId key;
			if (DoRefreshID)
			{
				// With refresh on, the stored id only serves to make sure the new random id
				// differs from it.
				key = new IO_ModuleId(this.GetUniqueGuid(parameterAndValueDictionary[this.PrimaryKeyName].ToString()));
			}
			else
			{
				// Otherwise the id from the file is kept, so a malformed id fails here in parsing.
				key = new IO_ModuleId(GuidBase.Parse(parameterAndValueDictionary[this.PrimaryKeyName].ToString()));
			}

			var result = new IOMRowSurrogated(key, new Rpr(relativePath));
			foreach (var columnKey in parameterAndValueDictionary.Keys)
			{
				// Every key is copied as a cell, including the primary key column, with no table
				// mapping filter.
				result.CellDic[columnKey] = new CellSurrogated(columnKey, parameterAndValueDictionary[columnKey]);
			}

			return result;
		}

		private Guid GetUniqueGuid(string src)
		{
			var randomGuid = Guid.NewGuid();
			// The comparison is made on uppercase text, so case differences in src can't hide a
			// match. On a match, a new Guid is drawn recursively.
			if (randomGuid.ToString().ToUpper() == src.ToUpper())
			{
				randomGuid = this.GetUniqueGuid(src);
			}

			// Rebuilding from the uppercase string gives the same Guid value, because Guid parsing
			// ignores case.
			return new Guid(randomGuid.ToString().ToUpper());
		}

		private DataRow AddRow(DataTable table, IO_ModuleId id, string fileId)
		{
			DataRow row = table.NewRow();
			// Keys are stored in uppercase invariant form, so every row added here uses the same
			// casing whatever the id's original text.
			row[this.PrimaryKeyName] = id.ToString().ToUpperInvariant();
			row[EngineeredRDBInfo.Column.FileId.Name] = fileId.ToString().ToUpperInvariant();

			// On a table with a primary key, adding a second row with the same id throws
			// ConstraintException. That is why FillDataSet searches with Find before calling this.
			table.Rows.Add(row);

			return row;
		}
	}
}
