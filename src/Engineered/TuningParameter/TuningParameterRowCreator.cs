/*
 * Converts tuning parameter data from a DataSet into serializable surrogate rows grouped by Rpr,
 * and from those surrogates into TuningParameterRow objects grouped by Rpr. CreateRowsSurrogated
 * maps each data row to a path through the file index table and copies its non-null configured
 * columns as cells. Convert then rebuilds full rows from the surrogates, resolving each path to a
 * Urp and binding each cell to its ColumnInfo from the container reader. The container reader and
 * Urp helper are set only by the internal constructor.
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

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TuningParameter
{
    public class TuningParameterRowCreator : IRowCreator, IRowCreatorSurrogated
    {
        private readonly ILogger logger;
        private ITuningParameterContainerReader containerReader;
        private IUrpHelper urpHelper;

        public IDataSetConfigurationHolder DataSetConfig { get; private set; }

        public TuningParameterRowCreator(IDataSetConfigurationHolder dataSetConfig)
        {
            ArgumentChecker.CheckNull(dataSetConfig, "dataSetConfig");

            this.logger = LoggerManager.Instance.GetLoggerByObject(this);

            DataSetConfig = dataSetConfig;
        }

        internal TuningParameterRowCreator(
            ITuningParameterContainerReader containerReader, 
            IUrpHelper urpHelper,
            IDataSetConfigurationHolder dataSetConfig)
        {
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
            this.containerReader = containerReader;
            this.urpHelper = urpHelper;
            DataSetConfig = dataSetConfig;
        }

        public Dictionary<Rpr, IList<IRow>> Convert(IDictionary<Rpr, IList<IRowSurrogated>> sourceRowDic)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            this.logger.Debug("{0} IN", methodName);

            if (sourceRowDic == null)
            {
                throw new ArgumentNullException("sourceRowDic");
            }

            Dictionary<Rpr, IList<IRow>> rowDic = new Dictionary<Rpr, IList<IRow>>();
            
            foreach (Rpr path in sourceRowDic.Keys)
            {
                // Every input key gets an output list, even when it holds no convertible rows, so
                // callers see the same set of paths.
                rowDic.Add(path, new List<IRow>());

                // OfType drops entries that are not TuningParameterRowSurrogated instances,
                // including null entries; they are reported only by the count check below.
                foreach (TuningParameterRowSurrogated rowSurrogated in sourceRowDic[path].OfType<TuningParameterRowSurrogated>())
                {
                    // The surrogate's Rpr is turned back into a Urp from its RelativePath, and the
                    // row constructor then rejects it unless it denotes an Application
                    // tuning-parameter or alarm-attribute file.
                    TuningParameterRow eachRow = new TuningParameterRow(rowSurrogated.Id, this.urpHelper.CreateUrp(rowSurrogated.Path.RelativePath), this.containerReader);
                    // A surrogate column missing from the container's definitions throws
                    // InvalidDataException here, which aborts the whole conversion rather than
                    // skipping the row.
                    this.SetCells(rowSurrogated, eachRow);

                    rowDic[path].Add(eachRow);
                }

                // Example: a list of five entries, two of which are another row type, yields three
                // rows and one debug message for that path.
                if (sourceRowDic[path].Count != rowDic[path].Count)
                {
                    this.logger.Debug("sourceRowDic[{0}] contains row of unknown type.", path.RelativePath);
                }
            }

            this.logger.Debug("{0} OUT", methodName);
            return rowDic;
        }

        public Dictionary<Rpr, IList<IRowSurrogated>> Convert(IDictionary<Rpr, IList<IRow>> sourceRowDic)
        {
            // ITuningParamterRow、IAlarmAttributeRowを、Client側のキャッシュとして保持しなくてはいけないときのためのメソッド
            throw new NotSupportedException();
        }

        public Dictionary<Rpr, IList<IRowSurrogated>> CreateRowsSurrogated(System.Data.DataSet dataSet, bool DoRefreshID)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            this.logger.Debug("{0} IN", methodName);

            if (dataSet == null)
            {
                throw new ArgumentNullException("dataSet");
            }

            if (!dataSet.Tables.Contains("ENG_FBP_FILEINDEX"))
            {
                throw new InvalidDataException(ErrorCodeDetailServerServiceEngineeredService.EngineeredTuningParameterRowCreatorInvalidData, "Table not found in dataSet: ENG_FBP_FILEINDEX");
            }

            if (!dataSet.Tables.Contains("ENG_TP_AND_TAGP"))
            {
                throw new InvalidDataException(ErrorCodeDetailServerServiceEngineeredService.EngineeredTuningParameterRowCreatorInvalidData, "Table not found in dataSet: ENG_TP_AND_TAGP");
            }

            EngineeredUtilities.CheckColumns(this.DataSetConfig, dataSet.Tables["ENG_TP_AND_TAGP"]);

            Dictionary<string, Rpr> id2PathDic = EngineeredUtilities.CreateId2PathDictionary(dataSet.Tables["ENG_FBP_FILEINDEX"]);

            Dictionary<Rpr, IList<IRowSurrogated>> rowSurrogatedDic = new Dictionary<Rpr, IList<IRowSurrogated>>();
            // Pre-creating a list per path keeps files without any parameter rows in the result;
            // two file IDs giving the same path key make Add throw ArgumentException.
            foreach (Rpr path in id2PathDic.Values)
            {
                rowSurrogatedDic.Add(path, new List<IRowSurrogated>());
            }

            foreach (System.Data.DataRow eachRow in dataSet.Tables["ENG_TP_AND_TAGP"].Rows)
            {
                string fileId = eachRow.Field<string>(EngineeredRDBInfo.Column.FileId.Name);
                // Rows that point to a file absent from the index are logged and skipped rather
                // than failing the whole DataSet.
                if (!id2PathDic.ContainsKey(fileId))
                {
                    this.logger.Debug("Corresponding file not found: " + fileId);
                    continue;
                }

                // The row ID combines the module, function block and data item columns; a null
                // FUNCTION_BLOCK_ID makes Field<int> throw InvalidCastException.
                TuningParameterRowSurrogated eachRowSurrogated = new TuningParameterRowSurrogated(new TuningParameterId(
                    eachRow.Field<string>("MODULE_ID"),
                    eachRow.Field<int>("FUNCTION_BLOCK_ID"),
                    eachRow.Field<string>("DATA_ITEM")),
                    id2PathDic[fileId]);
                this.SetCells(eachRow, eachRowSurrogated);

                rowSurrogatedDic[eachRowSurrogated.Path].Add(eachRowSurrogated);
            }

            this.logger.Debug("{0} OUT", methodName);
            return rowSurrogatedDic;
        }

        /// <summary>
        /// DataRowの値を持つ列のうち、設定に定義されている列をCellとして登録する
        /// </summary>
        /// <param name="source">取得元のDataRow</param>
        /// <param name="target">登録先のRow</param>
        private void SetCells(System.Data.DataRow source, TuningParameterRowSurrogated target)
        {
            foreach (System.Data.DataColumn column in source.Table.Columns)
            {
                // Null database values produce no cell at all, so a later read of that column
                // through the row's string indexer yields a fresh empty cell instead.
                if (source[column] != System.DBNull.Value)
                {
                    // Columns not listed in the dataset configuration's mapping are ignored, so
                    // extra table columns never reach the surrogate.
                    if (this.DataSetConfig.mappingColumn2ColumnInfoForCollection.ContainsKey(column.ColumnName))
                    {
                        target.CellDic.Add(column.ColumnName, new CellSurrogated(column.ColumnName, source[column]));
                    }
                }
            }
        }

        private void SetCells(TuningParameterRowSurrogated source, TuningParameterRow target)
        {
            // cellDic
            foreach (string columnName in source.CellDic.Keys)
            {
                // If a later column throws here, cells already copied for earlier columns stay on
                // the target row.
                if (!this.containerReader.ColumnInfoDic.ContainsKey(columnName))
                {
                    throw new InvalidDataException(ErrorCodeDetailServerServiceEngineeredService.EngineeredTuningParameterContainerInvalidData, "ColumnInfo not found: " + columnName);
                }

                ICellSurrogated eachCellSurrogated = source.CellDic[columnName];
                // Each cell is rebuilt from its ColumnInfo and the surrogate's raw value. It is
                // stored through the row's setter, which replaces any existing cell of the same
                // name.
                target[columnName] = new TuningParameterCell(this.containerReader.ColumnInfoDic[columnName], eachCellSurrogated.Value);
            }
        }
    }
}
