/*
 * Turns alarm attribute data from a DataSet into per-file row surrogates, and turns those
 * surrogates into live rows bound to a container reader/writer. CreateRowsSurrogated checks the
 * schema and maps file ids to paths through ENG_FBP_FILEINDEX. It then builds one surrogate for
 * each ENG_ALARM_ATTRIBUTE row that has a known file, replacing user/group reference columns with
 * values looked up in ENG_ALARM_USERS_GROUPS. Convert rebuilds each surrogate as an
 * AlarmAttributeRow_ whose cells share the reader/writer. Convert relies on the reader/writer and
 * URP helper, which only the internal constructor sets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Engineered.AlarmAttribute;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.AlarmAttribute
{
    public class AlarmAttributeRowCreator : IRowCreator, IRowCreatorSurrogated
    {
        private readonly ILogger logger;
        /// <summary>
        /// Set only by the internal constructor; with the public constructor this and urpHelper
        /// stay null, and Convert dereferences both.
        /// </summary>
        private IAlarmAttributeContainerReaderWriter containerReaderWriter;
        private IUrpHelper urpHelper;
        private DataSetConfigurationHolderForAlarmAttribute alarmDataSetConf;
        /// <summary>
        /// A key equal to this marker is passed through GetChildRowValue as-is instead of being
        /// looked up.
        /// </summary>
        private const string NONE_VALUE = "(NONE)";
        public IDataSetConfigurationHolder DataSetConfig
        {
            get { return alarmDataSetConf; }
        }

        /// <summary>
        /// Only the configuration is set here, so an instance built this way can create surrogates
        /// but cannot run the surrogate-to-row Convert.
        /// </summary>
        public AlarmAttributeRowCreator(DataSetConfigurationHolderForAlarmAttribute dataSetConfig)
        {
            ArgumentChecker.CheckNull(dataSetConfig, "dataSetConfig");
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
            this.alarmDataSetConf = dataSetConfig;
        }

        /// <summary>
        /// Unlike the public constructor, no argument is null-checked here.
        /// </summary>
        internal AlarmAttributeRowCreator(
            IAlarmAttributeContainerReaderWriter containerReaderWriter,
            IUrpHelper urpHelper,
            DataSetConfigurationHolderForAlarmAttribute dataSetConfig
            )
        {
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
            this.containerReaderWriter = containerReaderWriter;
            this.urpHelper = urpHelper;
            this.alarmDataSetConf = dataSetConfig;
        }


        /// <summary>
        /// Convert the dictionary from surrogate to actual object.
        /// </summary>
        /// <param name="sourceRowDic">source dictionary</param>
        /// <returns>target dictionary</returns>
        public Dictionary<Rpr, IList<IRow>> Convert(IDictionary<Rpr, IList<IRowSurrogated>> sourceRowDic)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            logger.Debug("{0} IN", methodName);

            if (sourceRowDic == null)
            {
                throw new ArgumentNullException("sourceRowDic");
            }

            Dictionary<Rpr, IList<IRow>> resultDic = new Dictionary<Rpr, IList<IRow>>();

            // Every source key gets an entry, even when none of its items convert, so the result
            // has the same key set as the input.
            foreach (Rpr path in sourceRowDic.Keys)
            {
                resultDic.Add(path, new List<IRow>());
                // OfType drops items of any other surrogate type, and nulls too; for example 5
                // items holding 4 AlarmAttributeRowSurrogated yield 4 rows and the debug message
                // below.
                var alarmAttributeRowList = sourceRowDic[path].OfType<AlarmAttributeRowSurrogated>();
                foreach (AlarmAttributeRowSurrogated surrogateAlarmAttributeRow in alarmAttributeRowList)
                {
                    var alarmAttributeRow = new AlarmAttributeRow_(
                        new AlarmId(
                            urpHelper.CreateUrp(surrogateAlarmAttributeRow.Path.RelativePath),
                            surrogateAlarmAttributeRow.FbId,
                            surrogateAlarmAttributeRow.TagName,
                            surrogateAlarmAttributeRow.Model,
                            surrogateAlarmAttributeRow.Status
                            ),
                        containerReaderWriter
                        );

                    // This throws InvalidDataException on the first cell name without column info,
                    // which aborts the whole conversion rather than skipping the row.
                    SetCells(surrogateAlarmAttributeRow, alarmAttributeRow);
                    resultDic[path].Add(alarmAttributeRow);
                }

                // The count comparison is the only signal that items were dropped; nothing is
                // thrown.
                if (sourceRowDic[path].Count != resultDic[path].Count)
                {
                    logger.Debug("sourceRowDic[{0}] contains row of unknown type.", path.RelativePath);
                }
            }

            logger.Debug("{0} OUT", methodName);
            return resultDic;
        }

        /// <summary>
        /// Convert the dictionary from actual object to surrogate.
        /// </summary>
        /// <param name="sourceRowDic">source dictionary</param>
        /// <returns>target dictionary</returns>
        public Dictionary<Rpr, IList<IRowSurrogated>> Convert(IDictionary<Rpr, IList<IRow>> sourceRowDic)
        {
            // Only the surrogate-to-row direction is implemented; calling this overload always
            // throws.
            throw new NotSupportedException();
        }


        /// <summary>
        /// Create list of row surrogates from given dataset.
        /// </summary>
        /// <param name="dataSet">Dataset</param>
        /// <param name="DoRefreshID">true if ID refresh requires; false otherwise.</param>
        /// <returns>a list of row surrogates from given dataset</returns>
        public Dictionary<Rpr, IList<IRowSurrogated>> CreateRowsSurrogated(DataSet dataSet, bool DoRefreshID)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            logger.Debug("{0} IN", methodName);

            if (dataSet == null)
            {
                throw new ArgumentNullException("dataSet");
            }

            CheckDataSetSchema(dataSet);
            // Checking the schema first guarantees the file index, alarm and users/groups tables
            // used below exist.
            var dictId2Path = EngineeredUtilities.CreateId2PathDictionary(dataSet.Tables["ENG_FBP_FILEINDEX"]);
            var resultDic = new Dictionary<Rpr, IList<IRowSurrogated>>();
            // Pre-creating an empty list per file path makes files without alarm rows still appear
            // in the result.
            foreach (var path in dictId2Path.Values)
            {
                resultDic.Add(path, new List<IRowSurrogated>());
            }
      
            foreach (DataRow dataRow in dataSet.Tables["ENG_ALARM_ATTRIBUTE"].Rows)
            {
                string fileId = dataRow.Field<string>(EngineeredRDBInfo.Column.FileId.Name);
                // Rows whose FileId is not in the file index are logged and left out rather than
                // failing the call.
                if (!dictId2Path.ContainsKey(fileId))
                {
                    logger.Debug("Corresponding file not found: " + fileId);
                    continue;
                }

                AlarmAttributeRowSurrogated surrogateAlarmAttributeRow = CreateRow(dictId2Path[fileId], dataRow, dataSet);
                // The surrogate's Path is the filePath passed to CreateRow, so its list was
                // created by the loop above.
                resultDic[surrogateAlarmAttributeRow.Path].Add(surrogateAlarmAttributeRow);
            }

            logger.Debug("{0} OUT", methodName);
            return resultDic;
        }

        /// <summary>
        /// Create a surrogate alarm attribute row from given data row.
        /// </summary>
        /// <param name="filePath">File path</param>
        /// <param name="dataRow">Alarm attribute data row</param>
        private AlarmAttributeRowSurrogated CreateRow(Rpr filePath, DataRow dataRow, DataSet srcDtaSet)
        {
            // Field<int> throws if FUNCTION_BLOCK_ID is DBNull, so every alarm row must carry a
            // function block id.
            AlarmAttributeRowSurrogated alarmAttributeRow = new AlarmAttributeRowSurrogated(
                filePath,
                new TagParameter.FunctionBlockId(dataRow.Field<int>("FUNCTION_BLOCK_ID")),
                dataRow.Field<string>("MODEL"),
                new DataModel.Engineered.AlarmAttribute.AlarmStatus(dataRow.Field<string>("ALARM_STATUS")),
                dataRow.Field<string>("TAG_NAME")
                );

            SetCells(dataRow, alarmAttributeRow, srcDtaSet);
            return alarmAttributeRow;
        }

        /// <summary>
        /// Set cells from source row to target row surrogate.
        /// </summary>
        private void SetCells(DataRow source, AlarmAttributeRowSurrogated target, DataSet srcDtaSet)
        {
            // Cells are copied only for non-null values in columns that the configuration maps;
            // user/group reference columns store the looked-up value instead of the raw key.
            foreach (DataColumn column in source.Table.Columns)
            {
                // Null columns get no cell at all, so absence in CellDic means a database null.
                if (source[column] == DBNull.Value)
                {
                    continue;
                }

                if (!DataSetConfig.mappingColumn2ColumnInfoForCollection.ContainsKey(column.ColumnName))
                {
                    continue;
                }

                if (alarmDataSetConf.referingUsersGroupsTableColumnSet.Contains(column.ColumnName))
                {
                    // DataRowCollection.Find needs a primary key on ENG_ALARM_USERS_GROUPS; the
                    // cell then holds the group value text, not the key.
                    string keyValue = GetChildRowValue(srcDtaSet.Tables["ENG_ALARM_USERS_GROUPS"], source[column]);
                    target.CellDic.Add(column.ColumnName, new CellSurrogated(column.ColumnName, keyValue));
                    continue;
                }

                target.CellDic.Add(column.ColumnName, new CellSurrogated(column.ColumnName, source[column]));
            }
        }

        /// <summary>
        /// Set cells from source row surrogate to target row.
        /// </summary>
        private void SetCells(AlarmAttributeRowSurrogated source, AlarmAttributeRow_ target)
        {
            // Every surrogate cell must have column info in the reader/writer, or the row is
            // rejected.
            foreach (var name in source.CellDic.Keys)
            {
                if (!containerReaderWriter.ColumnInfoDic.ContainsKey(name))
                {
                    throw new InvalidDataException(ErrorCodeDetailServerServiceEngineeredService.EngineeredAlarmAttributeContainerInvalidData, "ColumnInfo not found: " + name);
                }

                ICellSurrogated cellSurrogate = source.CellDic[name];
                // Each cell is bound to the row's Id and the shared reader/writer, so it is tied
                // to this row and container.
                target[name] = new AlarmAttributeCell_(this.containerReaderWriter, target.Id, name, cellSurrogate.Value);
            }
        }

        /// <summary>
        /// Helper method for CreateRowsSurrogated.
        /// Check input data set.
        /// </summary>
        /// <param name="dataSet">Input data set</param>
        private void CheckDataSetSchema(DataSet dataSet)
        {
            // This guards direct calls as well as the one from CreateRowsSurrogated.
            if (dataSet == null)
            {
                throw new ArgumentNullException("dataSet");
            }

            if (!dataSet.Tables.Contains("ENG_FBP_FILEINDEX"))
            {
                throw new InvalidDataException(ErrorCodeDetailServerServiceEngineeredService.EngineeredAlarmAttributeRowCreatorInvalidData, "Table not found in dataSet: ENG_FBP_FILEINDEX");
            }
            if (!dataSet.Tables.Contains("ENG_ALARM_ATTRIBUTE"))
            {
                throw new InvalidDataException(ErrorCodeDetailServerServiceEngineeredService.EngineeredAlarmAttributeRowCreatorInvalidData, "Table not found in dataSet: ENG_ALARM_ATTRIBUTE");
            }
            if (!dataSet.Tables.Contains("ENG_ALARM_USERS_GROUPS"))
            {
                throw new InvalidDataException(ErrorCodeDetailServerServiceEngineeredService.EngineeredAlarmAttributeRowCreatorInvalidData, "Table not found in dataSet: ENG_ALARM_USERS_GROUPS");
            }

            // Column validation of the alarm attribute table against the configuration is
            // delegated to the shared utility.
            EngineeredUtilities.CheckColumns(DataSetConfig, dataSet.Tables["ENG_ALARM_ATTRIBUTE"]);
        }
        /// <summary>
        /// Resolves a user/group key: null gives "", "(NONE)" or an empty string comes back
        /// unchanged, and otherwise the key is found by primary key. For example, key 7 whose row
        /// has USERS_GROUPS_VALUE "Ops" gives "Ops", while a key with no row gives "".
        /// </summary>
        private string GetChildRowValue(DataTable table , object keyValue)
        {
            if(keyValue == null)
            {
                return string.Empty;
            }
            if(keyValue.ToString() == NONE_VALUE||string.IsNullOrEmpty(keyValue.ToString()))
            {
                return keyValue.ToString();
            }

            // A missing child row is not an error here; the cell just gets an empty string.
            var childRow = table.Rows.Find(keyValue);
            if(childRow == null)
            {
                return string.Empty;
            }
            return childRow["USERS_GROUPS_VALUE"].ToString();
        }
    }
}
