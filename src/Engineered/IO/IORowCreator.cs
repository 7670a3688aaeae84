/*
 * Translates IO rows between three forms: DataSet tables, IORowSurrogated rows that hold plain
 * cell values keyed by column name, and IORow_ rows whose cells are bound to an
 * IIOContainerReaderWriter. CreateRowsSurrogated finds each common-table row's file path through
 * the file index table, groups the rows by that path, and merges in matching rows from the other
 * mapped tables. The two Convert overloads then map those groups to IORow_ and back, keeping the
 * outer Rpr keys of the source dictionary. Every path filters cells through the column mapping in
 * DataSetConfig, so columns outside that mapping are dropped.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using Welbetor.IA.daltaRix.ChronusENG.DataModel;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IO {

    /// <summary>
    /// IORowのオブジェクトを生成するクラス。
    /// </summary>
    public class IORowCreator : IRowCreator, IRowCreatorSurrogated {

        /// <summary>
        /// Logger。
        /// </summary>
        private readonly ILogger logger;

        /// <summary>
        /// IORowの入出力を行うIIOContainerReaderWriter。
        /// </summary>
        private IIOContainerReaderWriter containerReaderWriter;

        /// <summary>
        /// UrPの変換を行うIUrpHelper。
        /// </summary>
        private IUrpHelper urpHelper;

        /// <summary>
        /// 大文字前提のセルを扱うマッピングのコレクション。
        /// </summary>
        private readonly HashSet<ColumnInfo> cellInCapitalsHashSet;

        /// <summary>
        /// DataSetコンフィグレーションオブジェクトを取得する。
        /// </summary>
        public IDataSetConfigurationHolder DataSetConfig {get; private set;}

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="dataSetConfig">DataSetコンフィグレーション。</param>
        public IORowCreator(IDataSetConfigurationHolder dataSetConfig) {
            ArgumentChecker.CheckNull(dataSetConfig, "dataSetConfig");

            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
            this.DataSetConfig = dataSetConfig;
            // The set is built once from every mapped ColumnInfo, so choosing a cell class later
            // is a hash lookup; it is not rebuilt if the mapping changes afterwards.
            this.cellInCapitalsHashSet = ColumnInfoHelper.CreateCellInCapitalsColumnInfoHashSet(
                dataSetConfig.mappingColumn2ColumnInfoForCollection.Values);
        }


        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="containerReaderWriter">IOContainerの入出力を行うIIOContainerReaderWriter。</param>
        /// <param name="urpHelper">IUrpHelper。</param>
        /// <param name="dataSetConfig">DataSetコンフィグレーション。</param>
        internal IORowCreator(
            IIOContainerReaderWriter containerReaderWriter,
            IUrpHelper urpHelper,
            IDataSetConfigurationHolder dataSetConfig) {

            // This constructor supplies the reader/writer that each created IORow_ and IO cell is
            // bound to, and the helper that Convert uses to turn relative paths into Urp values.
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
            this.containerReaderWriter = containerReaderWriter;
            this.urpHelper = urpHelper;
            this.DataSetConfig = dataSetConfig;
            this.cellInCapitalsHashSet = ColumnInfoHelper.CreateCellInCapitalsColumnInfoHashSet(
                dataSetConfig.mappingColumn2ColumnInfoForCollection.Values);
        }

        /// <summary>
        /// IORowSurrogatedのディクショナリからIORowのディクショナリを作成する。
        /// </summary>
        /// <param name="sourceRowDic">IORowSurrogatedのディクショナリ。</param>
        /// <returns>作成したIORowのディクショナリ。</returns>
        public Dictionary<Rpr, IList<IRow>> Convert(IDictionary<Rpr, IList<IRowSurrogated>> sourceRowDic) {

            string methodName = MethodBase.GetCurrentMethod().Name;
            logger.Debug("{0} IN", methodName);

            if (sourceRowDic == null) {
                throw new ArgumentNullException("sourceRowDic");
            }

            Dictionary<Rpr, IList<IRow>> convertedDic = new Dictionary<Rpr, IList<IRow>>();

            foreach (Rpr rpr in sourceRowDic.Keys) {
                // Every source key gets a list even when it holds no IORowSurrogated, so the
                // result has the same keys as the input.
                convertedDic.Add(rpr, new List<IRow>());

                // OfType skips null entries and other IRowSurrogated types instead of failing on a
                // cast.
                foreach (IORowSurrogated sourceRow in sourceRowDic[rpr].OfType<IORowSurrogated>()) {
                    // The row keeps its Id, but its Urp comes from the relative path stored in the
                    // surrogated row, not from the outer Rpr key.
                    IORow_ convertedRow = new IORow_(sourceRow.Id, this.urpHelper.CreateUrp(sourceRow.Path.RelativePath), containerReaderWriter);
                    // Cells are added after the row exists because each IO cell is constructed
                    // with a reference to its owning row.
                    SetCells(sourceRow, convertedRow);
                    convertedDic[rpr].Add(convertedRow);
                }
            }

            logger.Debug("{0} OUT", methodName);

            return convertedDic;
        }

        /// <summary>
        /// IORowのディクショナリからIORowSurrogatedのディクショナリを作成する。
        /// </summary>
        /// <param name="sourceRowDic">IORowのディクショナリ。</param>
        /// <returns>作成したIORowSurrogatedのディクショナリ。</returns>
        public Dictionary<Rpr, IList<IRowSurrogated>> Convert(IDictionary<Rpr, IList<IRow>> sourceRowDic) {

            string methodName = MethodBase.GetCurrentMethod().Name;
            logger.Debug("{0} IN", methodName);

            if (sourceRowDic == null) {
                throw new ArgumentNullException("sourceRowDic");
            }

            Dictionary<Rpr, IList<IRowSurrogated>> convertedDic = new Dictionary<Rpr, IList<IRowSurrogated>>();

            foreach (Rpr rpr in sourceRowDic.Keys) {
                IList<IRowSurrogated> IOList = new List<IRowSurrogated>();
                // Only IORow_ entries are converted; other IRow types and nulls are skipped, while
                // the key still gets its possibly empty list.
                foreach (IORow_ sourceRow in sourceRowDic[rpr].OfType<IORow_>()) {
                    // The row's own path is rebuilt by wrapping its Urp in a new Rpr; the outer
                    // dictionary key is copied unchanged from the source.
                    IORowSurrogated convertedRow = new IORowSurrogated(sourceRow.Id, new Rpr(sourceRow.Urp));
                    SetCells(sourceRow, convertedRow);
                    IOList.Add(convertedRow);
                }
                convertedDic.Add(rpr, IOList);
            }

            logger.Debug("{0} OUT", methodName);

            return convertedDic;
        }

        /// <summary>
        /// DataSetに書き込まれているIO情報から、IORowSurrogatedのディクショナリを作成する。
        /// </summary>
        /// <param name="dataSet">IO情報が書き込まれたDataSetオブジェクト。</param>
        /// <param name="DoRefreshID">ID割当を行うかどうか。</param>
        /// <returns>作成したIORowSurrogatedのディクショナリ。</returns>
        /// <exception cref="ArgumentNullException">dataSetがnull。</exception>
        /// <exception cref="InvalidDataException">IO情報と紐付くファインダ情報がDataSetにない。</exception>
        public Dictionary<Rpr, IList<IRowSurrogated>> CreateRowsSurrogated(DataSet dataSet,bool DoRefreshID) {

            if (dataSet == null) {
                throw new ArgumentNullException("dataSet");
            }

            // Without the file index table no FileId could be mapped to a path, so its absence is
            // reported before any rows are read.
            if (!dataSet.Tables.Contains(DataSetConfig.GetFileIndexTableName())) {
                string message = "Table not found in dataSet: " + DataSetConfig.GetFileIndexTableName();
                throw new InvalidDataException(ErrorCodeDetailServerServiceEngineeredService.EngineeredIORowCreatorInvalidData, message);
            }

            string commonTableName = DataSetConfig.GetCommonTableName();

            if (!dataSet.Tables.Contains(commonTableName)) {
                string message = "Table not found in dataSet: " + commonTableName;
                throw new InvalidDataException(ErrorCodeDetailServerServiceEngineeredService.EngineeredIORowCreatorInvalidData, message);
            }

            Dictionary<string, Rpr> id2Path =
                EngineeredUtilities.CreateId2PathDictionary(dataSet.Tables[DataSetConfig.GetFileIndexTableName()]);

            Dictionary<Rpr, IList<IRowSurrogated>> rowsDic = new Dictionary<Rpr, IList<IRowSurrogated>>();

            // Each known path gets an empty list up front, so a file with no rows in the common
            // table still appears in the result.
            foreach (Rpr path in id2Path.Values) {
                rowsDic.Add(path, new List<IRowSurrogated>());
            }

            // Only the first primary key column of the common table is read, and its text must be
            // accepted by the Guid constructor, such as 0f8fad5b-d9cb-469f-a165-70867728950e;
            // other text throws FormatException below.
            string columnName = DataSetConfig.GetPrimaryKeyNameList(commonTableName).First();

            foreach (DataRow row in dataSet.Tables[commonTableName].Rows) {

                string fileId = row.Field<string>(EngineeredRDBInfo.Column.FileId.Name);

                // A row whose FileId has no entry in the file index table is logged and skipped
                // rather than raising an error.
                if (!id2Path.ContainsKey(fileId)) {
                    logger.Debug("Corresponding file not found: " + fileId);
                    continue;
                }

                Rpr path = id2Path[fileId];

                IOSignalId filterKey = new IOSignalId(new Guid(row[columnName].ToString()));

                // With DoRefreshID the row gets a fresh upper-case GUID that differs from the
                // stored key; otherwise it keeps the stored key. filterKey is kept apart because
                // the other tables are still looked up by the stored key.
                IORowSurrogated convertedRow = new IORowSurrogated(DoRefreshID ? new IOSignalId(GetUniqueGuid(filterKey.Id.ToString())) : filterKey, path);

                // Common-table cells are copied first, then the cells of every other mapped table
                // are added to the same row.
                SetCells(row, convertedRow);

                foreach (string tableName in DataSetConfig.mappingTableName2ColumnInfo.Keys) {

                    // The file index and common tables are skipped here because both were already
                    // consumed above.
                    if (tableName == DataSetConfig.GetFileIndexTableName() ||
                        tableName == DataSetConfig.GetCommonTableName()) {
                        continue;
                    }

                    // Rows.Find needs a primary key on that table and throws
                    // MissingPrimaryKeyException without one; a table with no row for this key
                    // adds no cells.
                    DataRow tmpRow = dataSet.Tables[tableName].Rows.Find(filterKey.Id.ToString());

                    if (tmpRow != null) {
                        SetCells(tmpRow, convertedRow);
                    }
                }

                // path came from id2Path.Values, which filled rowsDic above, so this indexer
                // lookup finds a list.
                rowsDic[path].Add(convertedRow);
            }

            return rowsDic;
        }
        /// <summary>
        /// FWに渡されたIDとかぶらない新しいGUIDを生成する
        /// </summary>
        /// <param name="src">被りチェック対象のGUID</param>
        /// <returns>ユニークになったGUID</returns>
        private Guid GetUniqueGuid(string src) {
            // Both strings are upper-cased before comparing, so the check ignores case; on the
            // rare match the method calls itself until the new GUID differs from src.
            var newId = Guid.NewGuid();
            if (newId.ToString().ToUpper() == src.ToUpper()) {
                newId = GetUniqueGuid(src);
            }
            // The result is parsed back from the upper-case text; Guid parsing ignores case, so it
            // holds the same value as newId.
            return new Guid(newId.ToString().ToUpper());
        }

        /// <summary>
        /// IORowSurrogatedにセルの値をセットする。
        /// </summary>
        /// <param name="source">ファインダ情報のDataRow。</param>
        /// <param name="target">IORowSurrogated。</param>
        private void SetCells(DataRow source, IORowSurrogated target) {

            foreach (DataColumn column in source.Table.Columns) {

                // Only cells with a non-DBNull value and a column present in the mapping are
                // copied, and the raw DataRow value is stored unchanged.
                if (source[column] != DBNull.Value &&
                    this.DataSetConfig.mappingColumn2ColumnInfoForCollection.ContainsKey(column.ColumnName)) {
                    target.CellDic.Add(
                        column.ColumnName,
                        new CellSurrogated(column.ColumnName, source[column]));
                }
            }
        }

        /// <summary>
        /// IORowにセルの値をセットする。
        /// </summary>
        /// <param name="source">IORowSurrogated。</param>
        /// <param name="target">IORow。</param>
        private void SetCells(IORowSurrogated source, IORow_ target) {
            foreach (ICellSurrogated cell in source.CellDic.Values) {

                // Cells whose column is missing from the mapping are dropped.
                if (this.DataSetConfig.mappingColumn2ColumnInfoForCollection.ContainsKey(cell.ColumnName)) {
                    ColumnInfo ci = this.DataSetConfig.mappingColumn2ColumnInfoForCollection[cell.ColumnName];
                    
                    // A non-null ColumnInCapitals selects IOCellCaseInsensitive; otherwise
                    // membership in cellInCapitalsHashSet picks IOCellInCapitals over the plain
                    // IOCell_.
                    if (ci.ColumnInCapitals == null) {
                        if (this.cellInCapitalsHashSet.Contains(ci)) {
                            SetCellInCapitals(target, cell, ci);
                        } else {
                            SetCell(target, cell, ci);
                        }
                    }else {
                        SetCellCaseInsensitive(target, cell, ci);
                    }
                }
            }
        }
        /// <summary>
        /// 通常セルのセットを行う。
        /// </summary>
        /// <param name="target">ターゲットのIORow。</param>
        /// <param name="cell">ICellSurrogated。</param>
        /// <param name="ci">ColumnInfo。</param>
        private void SetCell(IORow_ target, ICellSurrogated cell, ColumnInfo ci) {
            // Indexer assignment replaces any cell already stored under this column name instead
            // of throwing, as in the two setters below.
            target.CellDic[cell.ColumnName] = new IOCell_(containerReaderWriter, target, cell.ColumnName, cell.Value, ci);
        }

        /// <summary>
        /// セルの大文字小文字を区別しないセットを行う。
        /// </summary>
        /// <param name="target">ターゲットのIORow。</param>
        /// <param name="cell">ICellSurrogated。</param>
        /// <param name="ci">ColumnInfo。</param>
        private void SetCellCaseInsensitive(IORow_ target, ICellSurrogated cell, ColumnInfo ci) {
            target.CellDic[cell.ColumnName] = new IOCellCaseInsensitive(containerReaderWriter, target, cell.ColumnName, cell.Value, ci);
        }

        /// <summary>
        /// 大文字前提のセルのセットを行う。
        /// </summary>
        /// <param name="target">ターゲットのIORow。</param>
        /// <param name="cell">ICellSurrogated。</param>
        /// <param name="ci">ColumnInfo。</param>
        private void SetCellInCapitals(IORow_ target, ICellSurrogated cell, ColumnInfo ci) {
            target.CellDic[cell.ColumnName] = new IOCellInCapitals(containerReaderWriter, target, cell.ColumnName, cell.Value, ci);
        }


        /// <summary>
        /// IORowからセルの値をセットする。
        /// </summary>
        /// <param name="source">IORow。</param>
        /// <param name="target">IORowSurrogated。</param>
        private void SetCells(IORow_ source, IORowSurrogated target) {
            foreach (KeyValuePair<string, ICell> pair in source.CellDic) {
                if (this.DataSetConfig.mappingColumn2ColumnInfoForCollection.ContainsKey(pair.Key)) {
                    // Null values are left out, matching how DBNull values are skipped when
                    // reading from a DataSet.
                    if (pair.Value.Value != null) {
                        // The dictionary key is the cell's own ColumnName, while the new
                        // CellSurrogated is named after the source dictionary key.
                        target.CellDic.Add(
                            pair.Value.ColumnName,
                            new CellSurrogated(pair.Key, pair.Value.Value));
                    }
                }
            }
        }
    }
}
