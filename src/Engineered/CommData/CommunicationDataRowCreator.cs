/*
 * Builds communication IO rows from a DataSet of RDB tables and converts rows between the live
 * CommunicationDataRow form and the CommunicationDataRowSurrogated form, grouping each result by
 * the Rpr of the file a row belongs to. The constructor caches column definitions for program,
 * communication and signal definitions, and the internal constructor also supplies the
 * reader-writer and Urp helper that live rows are built with. Each DataSet path first checks that
 * four required tables exist, maps file ids to Rprs from ENG_CIO_FILEINDEX and seeds an empty list
 * per file, so files without rows still appear. Rows whose file id is not in that index are logged
 * and skipped.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.CommData
{
	/// <summary>
	/// 通信入出力関連のRowCreator
	/// </summary>
	public class CommunicationDataRowCreator : IRowCreator, IRowCreatorSurrogated
	{
		//
		//
		#region private fields
		//
		//
		private readonly ILogger logger;
		/// <summary>
		/// Null when the public constructor is used; otherwise passed into every live row and cell
		/// this class builds.
		/// </summary>
		private ICommunicationDataContainerReaderWriter_ containerReaderWriter;
		private IUrpHelper urpHelper;
		private IDataSetConfigurationHolderForCIO dataSetConf;

		/// <summary>
		/// Filled once in the constructor for three kinds; CreateRowsSurrogated and its helper read
		/// column definitions from here, so a table mapped to any other kind would throw
		/// KeyNotFoundException there.
		/// </summary>
		private Dictionary<CommunicationDataType, Dictionary<string, ColumnInfo>> columnInfoDictionaries;

		#endregion

		//
		//
		#region public properties
		//
		//

		public IDataSetConfigurationHolder DataSetConfig
		{
			get
			{
				return this.dataSetConf;
			}
		}

		#endregion

		//
		//
		#region コンストラクタ
		//
		//
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CommunicationDataRowCreator(IDataSetConfigurationHolderForCIO dataSetConf)
		{
			ArgumentChecker.CheckNull(dataSetConf, "dataSetConf");

			this.logger = LoggerManager.Instance.GetLoggerByObject(this);
			this.dataSetConf = dataSetConf;

			this.columnInfoDictionaries = new Dictionary<CommunicationDataType, Dictionary<string, ColumnInfo>>()
			{
				{ CommunicationDataType.ProgramDefinitions, this.dataSetConf.GetColumnName2ColumnDicForCollection(CommunicationDataType.ProgramDefinitions) },
				{ CommunicationDataType.CommunicationDefinitions , this.dataSetConf.GetColumnName2ColumnDicForCollection(CommunicationDataType.CommunicationDefinitions) },
				{ CommunicationDataType.SignalDefinitions , this.dataSetConf.GetColumnName2ColumnDicForCollection(CommunicationDataType.SignalDefinitions) },
			};
		}

		/// <summary>
		/// プロパティを初期化するコンストラクタ
		/// </summary>
		internal CommunicationDataRowCreator(ICommunicationDataContainerReaderWriter_ containerReaderWriter, 
		                                     IUrpHelper urpHelper, IDataSetConfigurationHolderForCIO dataSetConf)
		: this(dataSetConf)
		{
			this.containerReaderWriter = containerReaderWriter;
			this.urpHelper = urpHelper;
		}

		#endregion

		//
		//
		#region IRowCreator members
		//
		//

		/// <summary>
		/// DataTableの行からRowを生成しDictionaryにまとめて返す
		/// </summary>
		/// <param name="dataSet">明細を含むDataSet</param>
		/// <returns>Dictionary
		/// 	key: TagのRpr
		/// 	value: リスト　内容はRow</returns>
		public Dictionary<Rpr, IList<IRow>> CreateRows(DataSet dataSet)
		{
			this.CheckDataSetStructure(dataSet);
			Dictionary<string, Rpr> id2PathDic = EngineeredUtilities.CreateId2PathDictionary(dataSet.Tables["ENG_CIO_FILEINDEX"]);
            Dictionary<Rpr, IList<IRow>> rpr2RowsListDic = new Dictionary<Rpr, IList<IRow>>();
            foreach (Rpr rpr in id2PathDic.Values)
            {
                rpr2RowsListDic.Add(rpr, new List<IRow>());
            }

			//ファイル一覧, プログラムフォルダ定義一覧,　通信フォルダ定義一覧,　通信定義一覧　から生成されるIRow
			foreach (string key in DataSetConfig.mappingTableName2ColumnInfo.Keys)
            {
				if (key == "ENG_CIO_FILEINDEX") continue; //activeで扱うべきでない

				CommunicationDataType type = dataSetConf.GetCommunicationDataType(key);
            	DataTable table = dataSet.Tables[key];

                foreach (DataRow row in table.Rows)
                {
                    if (!this.IsExistingAssignedFile(row, id2PathDic))
                    {
                        this.logger.Debug("Corresponding file not found: " + row.Field<string>(EngineeredRDBInfo.Column.FileId.Name));
                        continue;
                    }

                    CommunicationDataRow newRow = this.CreateNewCommDataRow(row, id2PathDic, type);
                    this.SetCells(row, newRow, type);
                    // The row is filed under an Rpr rebuilt from its Urp, which must equal one of
                    // the seeded keys or the dictionary lookup throws.
                    rpr2RowsListDic[new Rpr(newRow.Urp)].Add(newRow);
                }
			}
            return rpr2RowsListDic;
		}

	  /// <summary>
		/// Sourceの行からTargetを生成しDictionaryにまとめて返す
		/// </summary>
		/// <param name="sourceRowDic">Dictionary
		/// 	key: TagのRpr
		/// 	value: リスト　</param>
		/// <returns></returns>
		public Dictionary<Rpr, IList<IRow>> Convert(IDictionary<Rpr, IList<IRowSurrogated>> sourceRowDic)
		{
			string methodName = MethodBase.GetCurrentMethod().Name;
			this.logger.Debug("{0} IN", methodName);

			if (sourceRowDic == null)
			{
				throw new ArgumentNullException("sourceRowDic");
			}

			Dictionary<Rpr, IList<IRow>> rpr2RowsListDic = new Dictionary<Rpr, IList<IRow>>();

			foreach (Rpr rpr in sourceRowDic.Keys)
			{
				rpr2RowsListDic.Add(rpr, new List<IRow>());

				// OfType drops entries that are not surrogated communication rows without error,
				// while their Rpr key is still kept with an empty or shorter list.
				IEnumerable<CommunicationDataRowSurrogated> sourceRows
					 = System.Linq.Enumerable.OfType<CommunicationDataRowSurrogated>(sourceRowDic[rpr]);

				foreach (CommunicationDataRowSurrogated sourceRow in sourceRows)
				{
					// The Urp is rebuilt from the surrogated row's path, while the grouping key is
					// the source key unchanged rather than one derived from that Urp.
					CommunicationDataRow targetRow = new CommunicationDataRow(
						sourceRow.CommDataType, sourceRow.Id, this.urpHelper.CreateUrp(sourceRow.Path.RelativePath), this.containerReaderWriter);

					this.SetCells(sourceRow, targetRow);
					rpr2RowsListDic[rpr].Add(targetRow);
				}
			}

			this.logger.Debug("{0} OUT", methodName);
			return rpr2RowsListDic;
		}

		/// <summary>
		/// Sourceの行からTargetを生成しDictionaryにまとめて返す
		/// </summary>
		/// <param name="sourceRowDic">Dictionary
		/// 	key: TagのRpr
		/// 	value: リスト　</param>
		/// <returns></returns>
		public Dictionary<Rpr, IList<IRowSurrogated>> Convert(IDictionary<Rpr, IList<IRow>> sourceRowDic)
		{
			string methodName = MethodBase.GetCurrentMethod().Name;
			this.logger.Debug("{0} IN", methodName);

			if (sourceRowDic == null)
			{
				throw new ArgumentNullException("sourceRowDic");
			}

			Dictionary<Rpr, IList<IRowSurrogated>> rpr2RowsListDic = new Dictionary<Rpr, IList<IRowSurrogated>>();

			foreach (Rpr rpr in sourceRowDic.Keys)
			{
				rpr2RowsListDic.Add(rpr, new List<IRowSurrogated>());

				IEnumerable<CommunicationDataRow> sourceRows
							 = System.Linq.Enumerable.OfType<CommunicationDataRow>(sourceRowDic[rpr]);

				foreach (CommunicationDataRow sourceRow in sourceRows)
				{
					// The id is wrapped in a new CommunicationDataId, and the file path is taken
					// from the live row's Urp.
					CommunicationDataRowSurrogated targetRow = new CommunicationDataRowSurrogated(sourceRow.CommunicationDataType, new CommunicationDataId(sourceRow.Id), new Rpr(sourceRow.Urp));
					this.SetCells(sourceRow, targetRow);
					rpr2RowsListDic[rpr].Add(targetRow);
				}
			}

			this.logger.Debug("{0} OUT", methodName);
			return rpr2RowsListDic;
		}

		//明細＋アドホックコメントを IRowSurrogatedに変換
		public Dictionary<Rpr, IList<IRowSurrogated>> CreateRowsSurrogated(DataSet dataSet, bool doRefreshID=false)
		{
			logger.Debug("R6.03.50 provided CreateRowsSurrogatedAdhoc is called.");
			this.CheckDataSetStructure(dataSet);
			Dictionary<string, Rpr> fileId2PathDic = EngineeredUtilities.CreateId2PathDictionary(dataSet.Tables["ENG_CIO_FILEINDEX"]);
			Dictionary<Rpr, IList<IRowSurrogated>> rowDic = new Dictionary<Rpr, IList<IRowSurrogated>>();
            foreach (Rpr rpr in fileId2PathDic.Values)
            {
                rowDic.Add(rpr, new List<IRowSurrogated>());
            }

            // Program and communication definitions come straight from their own tables; signal
            // definitions need the merge below.
            SetRowSurrogatedDictionaryAdhoc(dataSet.Tables["ENG_CIO_PROGRAM"], fileId2PathDic, rowDic, doRefreshID);
			SetRowSurrogatedDictionaryAdhoc(dataSet.Tables["ENG_CIO_COMMUNICATION"], fileId2PathDic, rowDic, doRefreshID);

			//信号は信号アドホックマージ
            foreach (DataRow row in dataSet.Tables["ENG_CIO_CMN"].Rows) {

                if (!this.IsExistingAssignedFile(row, fileId2PathDic))
                {
                    this.logger.Debug("Corresponding file not found: " + row.Field<string>(EngineeredRDBInfo.Column.FileId.Name));
                    continue;
                }

                CommunicationDataRowSurrogated newRow = this.CreateNewCommDataRowSurrogatedAdhoc(row, fileId2PathDic, CommunicationDataType.SignalDefinitions, doRefreshID);
                this.SetCells(row, newRow, columnInfoDictionaries[CommunicationDataType.SignalDefinitions]);

				// The ad hoc tables are searched with this original key even when doRefreshID has
				// given the row a fresh id.
				object id = row["SIGNAL_ID"];

				foreach (string commDefName in dataSetConf.mappingTableName2ColumnInfo.Keys)
				{
					if (commDefName == "ENG_CIO_FILEINDEX" || commDefName == "ENG_CIO_CMN") continue;

					if (dataSetConf.GetCommunicationDataType(commDefName) == CommunicationDataType.SignalDefinitions)
					{
						// Rows.Find searches by the table's primary key, so each ad hoc signal
						// table needs one, or DataRowCollection.Find throws
						// MissingPrimaryKeyException; a table applied later overwrites columns set
						// by an earlier one.
						DataRow adhocrow = dataSet.Tables[commDefName].Rows.Find(id);
						if (adhocrow != null)
						{
							// This SetCells assigns through the CellDic indexer, so a column present
							// both in ENG_CIO_CMN and in an ad hoc table takes the ad hoc value.
							SetCells(adhocrow, newRow, columnInfoDictionaries[CommunicationDataType.SignalDefinitions]);
						}
					}
				}
                // Path comes from the file index, so it is always one of the seeded keys.
                rowDic[newRow.Path].Add(newRow);
            }

            return rowDic;
		}

		#endregion

		//
		//
		#region 内部処理の一部
		//
		//
		/// <summary>
		/// reader で読みだしたデータが、（Generator生成で）想定されたtableNameを持つか否か
		/// </summary>
		/// <param name="dataSet"></param>
		private void CheckDataSetStructure(DataSet dataSet)
		{
			if (dataSet == null)
			{
				throw new ArgumentNullException("dataSet");
			}

			// Checked in a fixed order, so only the first missing table is reported; other tables
			// named in the mapping configuration are not checked here.
			if (!dataSet.Tables.Contains("ENG_CIO_FILEINDEX"))
			{
				string message = "Table not found in dataSet: ENG_CIO_FILEINDEX";
				this.logger.Debug(message);
				throw new InvalidDataException(ErrorCodeDetailServerServiceEngineeredService.EngineeredCommIORowCreatorInvalidData, message);
			}
			if (!dataSet.Tables.Contains("ENG_CIO_COMMUNICATION"))
			{
				string message = "Table not found in dataSet: ENG_CIO_COMMUNICATION";
				this.logger.Debug(message);
				throw new InvalidDataException(ErrorCodeDetailServerServiceEngineeredService.EngineeredCommIORowCreatorInvalidData, message);
			}

			if (!dataSet.Tables.Contains("ENG_CIO_PROGRAM"))
			{
				string message = "Table not found in dataSet: ENG_CIO_PROGRAM";
				this.logger.Debug(message);
				throw new InvalidDataException(ErrorCodeDetailServerServiceEngineeredService.EngineeredCommIORowCreatorInvalidData, message);
			}

			if (!dataSet.Tables.Contains("ENG_CIO_CMN"))
			{
				string message = "Table not found in dataSet: ENG_CIO_CMN";
				this.logger.Debug(message);
				throw new InvalidDataException(ErrorCodeDetailServerServiceEngineeredService.EngineeredCommIORowCreatorInvalidData, message);
			}
		}

		/// <summary>
		/// DataTableの行からCommunicationDataRowを生成する
		/// </summary>
		/// <param name="sourceRow">RDBから取得した行の情報</param>
		/// <param name="fileId2PathDic">生成するCommunicationDataRowがアタッチされるファイルの情報</param>
		/// <param name="type">生成するCommunicationDataRowの種類</param>
		/// <returns>生成されたCommunicationDataRow</returns>
		private CommunicationDataRow CreateNewCommDataRow(DataRow sourceRow, Dictionary<string, Rpr> fileId2PathDic, CommunicationDataType type)
		{
			string fileId = sourceRow.Field<string>(EngineeredRDBInfo.Column.FileId.Name);

			ColumnInfo primaryKeyColumnInfo = dataSetConf.GetPrimaryKeyColumnInfo(type);
			// The primary-key value is parsed through its text, so a value that is not GUID text
			// makes the Guid constructor throw FormatException.
			CommunicationDataId id = new CommunicationDataId(new Guid(sourceRow[primaryKeyColumnInfo.Name].ToString()));

			CommunicationDataRow newRow = new CommunicationDataRow(
				type, id, this.urpHelper.CreateUrp(fileId2PathDic[fileId].RelativePath), this.containerReaderWriter);

			return newRow;
		}

		private CommunicationDataRowSurrogated CreateNewCommDataRowSurrogatedAdhoc(DataRow sourceRow, Dictionary<string, Rpr> fileId2PathDic, CommunicationDataType type, bool doRefreshId)
		{
			string fileId = sourceRow.Field<string>(EngineeredRDBInfo.Column.FileId.Name);

			ColumnInfo primaryKeyColumnInfo = dataSetConf.GetPrimaryKeyColumnInfo(type);
			Guid origGuid = new Guid(sourceRow[primaryKeyColumnInfo.Name].ToString());
            // With doRefreshId set, the stored key is replaced by a newly generated GUID, so the
            // same source row gets a different id on each call.
            var newId = new CommunicationDataId(doRefreshId ? GetUniqueGuid(origGuid.ToString()) : origGuid);

            return new CommunicationDataRowSurrogated(type, newId, fileId2PathDic[fileId]);
		}


		private Guid GetUniqueGuid(string src)
        {
            Guid adhocGuid = Guid.NewGuid();
            // Retries recursively if the new GUID equals the source one, comparing the two texts
            // upper-cased so case does not matter.
            if (adhocGuid.ToString().ToUpper() == src.ToUpper())
            {
                adhocGuid = GetUniqueGuid(src);
            }
            return new Guid(adhocGuid.ToString().ToUpper());
        }

        /// <summary>
        /// DataTableRowの各CellをCommunicationDataCellにセットする
        /// </summary>
        /// <param name="source">RDBから取得した行の情報</param>
        /// <param name="target">CommunicationDataCellがセットされる行</param>
        /// <param name="type">種類</param>
        private void SetCells(DataRow source, CommunicationDataRow target, CommunicationDataType type)
		{
			// A column becomes a cell only if it is defined for the kind, is not DBNull, has
			// non-empty text and is not FILE_ID; for example a column holding an empty string is
			// left absent, for the row's indexer to create lazily.
			foreach (DataColumn dataColumn in source.Table.Columns)
			{
				if (!dataSetConf.GetColumnName2ColumnDicForCollection(type).ContainsKey(dataColumn.ColumnName))
				{
					continue;
				}
				if (source[dataColumn] == DBNull.Value)
				{
					continue;
				}
				if (string.IsNullOrEmpty(source[dataColumn].ToString()))
				{
					continue;
				}
				if (dataColumn.ColumnName == "FILE_ID")
				{
					continue;
				}

				target.CellDic[dataColumn.ColumnName] = new CommunicationDataCell(this.containerReaderWriter, type, target, dataSetConf.GetColumnName2ColumnDicForCollection(type)[dataColumn.ColumnName], source[dataColumn]);
			}
		}

        private void SetCells(DataRow source, CommunicationDataRowSurrogated target, IDictionary<string, ColumnInfo> columnInfoDic)
        {
            foreach (DataColumn dataColumn in source.Table.Columns)
            {
				// Unlike the live-row overload, empty strings and FILE_ID are kept as cells when
				// the column is defined, and a later call overwrites same-named cells.
				if (source[dataColumn] == DBNull.Value)
				{
					continue;
				}
				if (!columnInfoDic.ContainsKey(dataColumn.ColumnName))
				{
					continue;
				}

				target.CellDic[dataColumn.ColumnName] = new CellSurrogated(dataColumn.ColumnName, source[dataColumn]);
			}
		}

		private void SetCells(CommunicationDataRowSurrogated source, CommunicationDataRow target)
		{
			foreach (string columnName in source.CellDic.Keys)
			{
				// Only cells whose column is defined for the row's kind are carried over, each as
				// a new CommunicationDataCell holding the surrogated value.
				if (!dataSetConf.GetColumnName2ColumnDicForCollection(source.CommDataType).ContainsKey(columnName))
				{
					continue;
				}
				ICellSurrogated adhocCell = source.CellDic[columnName];
				target.CellDic[columnName] = new CommunicationDataCell(containerReaderWriter,
					source.CommDataType,
					target
					, dataSetConf.GetColumnName2ColumnDicForCollection(source.CommDataType)[columnName], adhocCell.Value);
			}
		}


		private void SetCells(CommunicationDataRow source, CommunicationDataRowSurrogated target)
		{
			// Walks the defined columns and copies only cells already materialized, so a defined
			// column never read or set on the live row is absent from the surrogated row; Add
			// suffices because the target is fresh.
			foreach (string columnName in dataSetConf.GetColumnName2ColumnDicForCollection(source.CommunicationDataType).Keys)
			{
				if (source.IsExisting(columnName))
				{
					ICell cell = source.CellDic[columnName];
					target.CellDic.Add(columnName, new CellSurrogated(columnName, cell.Value));
				}
			}
		}
		/// <summary>
		/// 当該行のファイルID列が存在する値を持つか
		/// </summary>
		/// <param name="sourceRow"></param>
		/// <param name="fileId2PathDic"></param>
		/// <returns></returns>
		private bool IsExistingAssignedFile(DataRow sourceRow, Dictionary<string, Rpr> fileId2PathDic)
		{
			string fileId = sourceRow.Field<string>(EngineeredRDBInfo.Column.FileId.Name);
			// A DBNull file id reads as null through Field<string>, and ContainsKey then throws
			// ArgumentNullException instead of returning false.
			return fileId2PathDic.ContainsKey(fileId);
		}

        /// <summary>
		/// table内の各行に対して、対応するRowSurrogatedを生成しDictionaryにまとめてセットする
		/// </summary>
        private void SetRowSurrogatedDictionaryAdhoc(DataTable table, Dictionary<string, Rpr> fileId2PathDic, Dictionary<Rpr, IList<IRowSurrogated>> rowDic, bool doRefreshId)
        {
            // The kind is chosen by the table name, and its column definitions must be among the
            // cached ones.
            var type = dataSetConf.GetCommunicationDataType(table.TableName);
            foreach (DataRow row in table.Rows)
            {
                if (!this.IsExistingAssignedFile(row, fileId2PathDic))
                {
                    this.logger.Debug("Corresponding file not found: " + row.Field<string>(EngineeredRDBInfo.Column.FileId.Name));
                    continue;
                }

                CommunicationDataRowSurrogated newRow = this.CreateNewCommDataRowSurrogatedAdhoc(row, fileId2PathDic, type, doRefreshId);
                this.SetCells(row, newRow, columnInfoDictionaries[type]);
                rowDic[newRow.Path].Add(newRow);
            }
        }
		#endregion
	}
}
