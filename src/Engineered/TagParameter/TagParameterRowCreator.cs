/*
 * Builds tag parameter rows from a DataSet in two stages. First, CreateRowsSurrogated and
 * CreateRowsSurrogatedWithRefTag read the file index, the common function block parameter table,
 * the other parameter tables matched on file id and function block id, the flag tables, the
 * tokuchu table and the module rule table. They produce surrogate rows grouped by file path.
 * Convert then turns those surrogates into TagParameterRow objects and records each column's type
 * in the shared reader/writer. Convert needs the reader/writer and Urp helper that only the
 * internal constructor supplies.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter
{
    public class TagParameterRowCreator : IRowCreator, IRowCreatorSurrogated4TagParameter
    {
        private readonly ILogger logger;

        public IDataSetConfigurationHolder DataSetConfig { get; private set; }

        private ITagParameterContainerReaderWriter containerReaderWriter;

        private IUrpHelper urpHelper;

        /// <summary>
        /// Sets only the logger and configuration, leaving containerReaderWriter and urpHelper
        /// null. That is enough for the surrogate-building methods, but Convert dereferences both
        /// fields.
        /// </summary>
        public TagParameterRowCreator(IDataSetConfigurationHolder dataSetConfig)
        {
            Util.Argument.ArgumentChecker.CheckNull(dataSetConfig, "dataSetConfig");

            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
            this.DataSetConfig = dataSetConfig;
        }

        /// <summary>
        /// Unlike the public constructor, none of the arguments are null-checked here.
        /// </summary>
        internal TagParameterRowCreator(ITagParameterContainerReaderWriter containerReaderWriter, IUrpHelper urpHelper, IDataSetConfigurationHolder dataSetConfig)
        {
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
            this.containerReaderWriter = containerReaderWriter;
            this.urpHelper = urpHelper;
            this.DataSetConfig = dataSetConfig;
        }

        // IConvertor

        public Dictionary<Rpr, IList<IRow>> Convert(IDictionary<Rpr, IList<IRowSurrogated>> sourceRowDic)
        {
            string currentMethodName = MethodBase.GetCurrentMethod().Name;
            logger.Debug("{0} IN", currentMethodName);

            if (sourceRowDic == null)
            {
                throw new System.ArgumentNullException("sourceRowDic");
            }
            var result = new Dictionary<Rpr, IList<IRow>>();
            // Every source key gets an entry in the result, even when none of its items convert.
            foreach (var item in sourceRowDic)
            {
                var rowSrgList = new List<IRow>();
                result.Add(item.Key, rowSrgList);
                // OfType drops items that are not TagParameterRowSurrogated; the count comparison
                // below only logs this. For example, 5 items of which 4 are surrogates give 4 rows
                // and one debug message.
                foreach (var rowSrg in item.Value.OfType<TagParameterRowSurrogated>())
                {
                    // The TagId combines the Urp built from the surrogate's relative path with its
                    // FbId. The row constructor throws if that path is not an application
                    // control-logic file.
                    var row = new TagParameterRow(new TagId(urpHelper.CreateUrp(rowSrg.Path.RelativePath), rowSrg.FbId), containerReaderWriter);
                    SetCells(rowSrg, row);
                    rowSrgList.Add(row);
                }
                if (item.Value.Count != rowSrgList.Count)
                {
                    logger.Debug("sourceRowDic[{0}] contains row of unknown type.", item.Key.RelativePath);
                }
            }

            logger.Debug("{0} OUT", currentMethodName);

            return result;
        }

        /// <summary>
        /// Only the surrogate-to-row direction is supported.
        /// </summary>
        public Dictionary<Rpr, IList<IRowSurrogated>> Convert(IDictionary<Rpr, IList<IRow>> sourceRowDic)
        {
            throw new NotSupportedException();
        }

        public Dictionary<Rpr, IList<IRowSurrogated>> CreateRowsSurrogated(DataSet dataSet, bool DoRefreshID)
        {
            string currentMethodName = MethodBase.GetCurrentMethod().Name;
            logger.Debug("{0} IN", currentMethodName);

            // Passing false leaves out the CHX tag type cell.
            var result = CreateRowSurrogatedDictionary(dataSet, DoRefreshID, false);

            logger.Debug("{0} OUT", currentMethodName);

            return result;
        }

        public Dictionary<Rpr, IList<IRowSurrogated>> CreateRowsSurrogatedWithRefTag(DataSet dataSet, bool DoRefreshID = false)
        {
            string currentMethodName = MethodBase.GetCurrentMethod().Name;
            logger.Debug("{0} IN", currentMethodName);

            // Passing true copies the CHX tag type column into each surrogate, so Convert can set
            // the row's ChronusTagType from it.
            var result = CreateRowSurrogatedDictionary(dataSet, DoRefreshID, true);

            logger.Debug("{0} OUT", currentMethodName);

            return result;
        }

        // Private Methods

        static Dictionary<Rpr, Dictionary<int, Dictionary<string, TagParameterFlags>>> CreateFlagsDic(DataSet dataSet, Dictionary<string, Rpr> fileDic)
        {
            // The result is keyed by file path, then function block id, then column name, and maps
            // to the flags. Flag tables absent from the DataSet are skipped.
            var flagsDic = new Dictionary<Rpr, Dictionary<int, Dictionary<string, TagParameterFlags>>>();
            foreach (var tableName in DataSetConfigurationHolderForTagParameter.TAG_PARAMETER_FLAGS_TABLE_LIST)
            {
                var table = dataSet.Tables[tableName];
                if (table != null)
                {
                    foreach (DataRow row in table.Rows)
                    {
                        var fileId = row.Field<string>(EngineeredRDBInfo.Column.FileId.Name);
                        var functionBlockId = row.Field<int>(DataSetConfigurationHolderForTagParameter.TAGP_CLM_FUNCTION_BLOCK_ID);
                        foreach (DataColumn col in table.Columns)
                        {
                            // The two key columns identify the row; every other column holds flags
                            // for the parameter of the same name.
                            if (col.ColumnName == EngineeredRDBInfo.Column.FileId.Name
                                || col.ColumnName == DataSetConfigurationHolderForTagParameter.TAGP_CLM_FUNCTION_BLOCK_ID)
                            {
                                continue;
                            }
                            var value = row[col];
                            Rpr path;
                            // Null cells and rows whose file id is missing from the file index
                            // contribute nothing. Nested dictionaries are created only when a flag
                            // is actually stored.
                            if (DBNull.Value.Equals(value)
                                || !fileDic.TryGetValue(fileId, out path))
                            {
                                continue;
                            }
                            Dictionary<int, Dictionary<string, TagParameterFlags>> paramLevelDic;
                            if (!flagsDic.TryGetValue(path, out paramLevelDic))
                            {
                                paramLevelDic = new Dictionary<int, Dictionary<string, TagParameterFlags>>();
                                flagsDic.Add(path, paramLevelDic);
                            }
                            Dictionary<string, TagParameterFlags> flagsDic2;
                            if (!paramLevelDic.TryGetValue(functionBlockId, out flagsDic2))
                            {
                                flagsDic2 = new Dictionary<string, TagParameterFlags>();
                                paramLevelDic.Add(functionBlockId, flagsDic2);
                            }
                            // Indexer assignment means that when the same file, block and column
                            // appear in more than one flags table, the later table in
                            // TAG_PARAMETER_FLAGS_TABLE_LIST wins.
                            flagsDic2[col.ColumnName] = (TagParameterFlags)value;
                        }
                    }
                }
            }
            return flagsDic;
        }


        /// <summary>
        /// Maps module id to function block id to the set of rule-enabled parameter names. The
        /// HashSet absorbs duplicate rows.
        /// </summary>
        static Dictionary<string, Dictionary<int, ICollection<string>>> CreateRuleEnabledParameterDic(DataTable dataTable)
        {
            var ruleEnabledParameterDic = new Dictionary<string, Dictionary<int, ICollection<string>>>();
            foreach (DataRow row in dataTable.Rows)
            {
                var moduleId = row.Field<string>(EngineeredRDBInfo.Column.ModuleId.Name);
                var functionBlockId = row.Field<int>("FUNCTION_BLOCK_ID");
                var paramName = row.Field<string>("PARAM_NAME");
                Dictionary<int, ICollection<string>> paramLevelDic;
                if (!ruleEnabledParameterDic.TryGetValue(moduleId, out paramLevelDic))
                {
                    paramLevelDic = new Dictionary<int, ICollection<string>>();
                    ruleEnabledParameterDic.Add(moduleId, paramLevelDic);
                }
                ICollection<string> nameCollection;
                if (!paramLevelDic.TryGetValue(functionBlockId, out nameCollection))
                {
                    nameCollection = new HashSet<string>();
                    paramLevelDic.Add(functionBlockId, nameCollection);
                }
                nameCollection.Add(paramName);
            }
            return ruleEnabledParameterDic;
        }

        /// <summary>
        /// Three tables are required and raise InvalidDataException when absent: the file index,
        /// the common FBP table and ENG_MODULE_RULE_CMN.
        /// </summary>
        Dictionary<Rpr, IList<IRowSurrogated>> CreateRowSurrogatedDictionary(DataSet dataSet, bool DoRefreshID, bool WithChxTagType)
        {
            if (dataSet == null)
            {
                throw new ArgumentNullException("dataSet");
            }
            DataTable fileIdxTable = dataSet.Tables[DataSetConfigurationHolderForTagParameter.TABLE_NAME_FILEINDEX];
            if (fileIdxTable == null)
            {
                throw new InvalidDataException(ErrorCodeDetailServerServiceEngineeredService.EngineeredTagParameterRowCreatorInvalidData, "Table not found in dataSet: " + DataSetConfigurationHolderForTagParameter.TABLE_NAME_FILEINDEX);
            }
            DataTable fbpTable = dataSet.Tables[DataSetConfigurationHolderForTagParameter.TABLE_NAME_ENG_FBP_CMN01];
            if (fbpTable == null)
            {
                throw new InvalidDataException(ErrorCodeDetailServerServiceEngineeredService.EngineeredTagParameterRowCreatorInvalidData, "Table not found in dataSet: " + DataSetConfigurationHolderForTagParameter.TABLE_NAME_ENG_FBP_CMN01);
            }
            DataTable moduleRuleTable = dataSet.Tables["ENG_MODULE_RULE_CMN"];
            if (moduleRuleTable == null)
            {
                throw new InvalidDataException(ErrorCodeDetailServerServiceEngineeredService.EngineeredTagParameterRowCreatorInvalidData, "Table not found in dataSet: ENG_MODULE_RULE_CMN");
            }

            // The file id to path map is built first because every other lookup is keyed through
            // it.
            Dictionary<string, Rpr> fileDic = EngineeredUtilities.CreateId2PathDictionary(fileIdxTable);
            Dictionary<Rpr, Dictionary<int, Dictionary<string, TagParameterFlags>>> flagsDic = CreateFlagsDic(dataSet, fileDic);
            Dictionary<string, Dictionary<int, ICollection<string>>> ruleEnabledParameterDic = CreateRuleEnabledParameterDic(moduleRuleTable);
            var result = new Dictionary<Rpr, IList<IRowSurrogated>>();
            var tokuchuDic = CreateTokuchuDic(dataSet.Tables[DataSetConfigurationHolderForTagParameter.TABLE_NAME_ENG_FBP_TOKUCHU], fileDic);

            // Pre-seeding gives each indexed file an entry even when it has no rows, which also
            // guarantees that result[row2.Path] below finds its key.
            foreach (var path in fileDic.Values)
            {
                result.Add(path, new List<IRowSurrogated>());
            }
            foreach (DataRow row in fbpTable.Rows)
            {
                var fileId = row.Field<string>(EngineeredRDBInfo.Column.FileId.Name);
                Rpr path;
                // FBP rows whose file id is not indexed are logged and skipped.
                if (!fileDic.TryGetValue(fileId, out path))
                {
                    logger.Debug("Corresponding file not found: " + fileId);
                    continue;
                }
                int functionBlockId = row.Field<int>(DataSetConfigurationHolderForTagParameter.TAGP_CLM_FUNCTION_BLOCK_ID);
                TagParameterRowSurrogated row2 = new TagParameterRowSurrogated(path, new FunctionBlockId(functionBlockId));
                SetCells(row, row2);

                // Reads the CHX column straight from the FBP row, so that column must exist there
                // when the flag is true. It is copied even when the value is DBNull.
                if (WithChxTagType)
                {
                    row2.CellDic.Add(DataSetConfigurationHolderForTagParameter.TAGP_CLM_CHX_TAG_TYPE, new TagParameterCellSurrogated(DataSetConfigurationHolderForTagParameter.TAGP_CLM_CHX_TAG_TYPE, row[DataSetConfigurationHolderForTagParameter.TAGP_CLM_CHX_TAG_TYPE]));
                }

                // Rows.Find needs each table's primary key to be file id followed by function
                // block id, in that order.
                var key = new object[] { fileId, functionBlockId };
                foreach (var tableName in DataSetConfigurationHolderForTagParameter.TAG_PARAMETER_TABLE_LIST)
                {
                    // The common FBP table was already applied above.
                    if (tableName == DataSetConfigurationHolderForTagParameter.TABLE_NAME_ENG_FBP_CMN01)
                    {
                        continue;
                    }
                    var table = dataSet.Tables[tableName];
                    if (table == null)
                    {
                        continue;
                    }
                    var row4TagParam = table.Rows.Find(key);
                    if (row4TagParam == null)
                    {
                        continue;
                    }
                    SetCells(row4TagParam, row2);
                }

                // The order matters. Flags are applied only to the cells gathered so far. Tokuchu
                // cells are added afterwards, so they keep the flags from their own table. The
                // rule-enabled marking runs last, so it covers tokuchu cells too.
                SetFlags(row2, flagsDic);
                SetTokuchuCells(row2, tokuchuDic);
                SetIsRuleEnabled(row2, ruleEnabledParameterDic);
                result[row2.Path].Add(row2);
            }
            return result;
        }

        /// <summary>
        /// The configuration's column mapping acts as a filter: only non-null values in mapped
        /// columns become cells.
        /// </summary>
        void SetCells(DataRow source, TagParameterRowSurrogated target)
        {
            foreach (DataColumn col in source.Table.Columns)
            {
                var value = source[col];
                if (!DBNull.Value.Equals(value)
                    && DataSetConfig.mappingColumn2ColumnInfoForCollection.ContainsKey(col.ColumnName))
                {
                    target.CellDic.Add(col.ColumnName, new TagParameterCellSurrogated(col.ColumnName, value));
                }
            }
        }

        /// <summary>
        /// The CHX tag type entry sets the row's ChronusTagType rather than becoming a cell. Every
        /// other entry becomes a TagParameterCell.
        /// </summary>
        void SetCells(TagParameterRowSurrogated source, TagParameterRow target)
        {
            foreach (var item in source.CellDic)
            {
                var srg = (ITagParameterCellSurrogated)item.Value;
                if (item.Key == DataSetConfigurationHolderForTagParameter.TAGP_CLM_CHX_TAG_TYPE)
                {
                    //API設定のあるタグ種別はChxTagTypeにセットする
                    ChronusTagType ctt;
                    // Parses the value's string form; Enum.TryParse accepts both member names and
                    // numeric strings.
                    if (!Enum.TryParse(item.Value.Value.ToString(), out ctt))
                    {
                        //万が一、タグ種別に違う値が入っていれば下位モデルタグにする
                        ctt = ChronusTagType.BasicSubordinateTag;
                    }
                    logger.Debug("Set TagTyep:" + ctt.ToString());
                    target.ChronusTagType = ctt;
                    logger.Debug("OK");
                }
                else
                {
                    ColumnInfo columnInfo;
                    // A column's type comes from the runtime type of the first value seen for it.
                    // For example, if the first value is an int, the column is Int32, and later
                    // rows reuse that entry whatever their own value types are.
                    if (!containerReaderWriter.ColumnInfoDic.TryGetValue(item.Key, out columnInfo))
                    {
                        columnInfo = new ColumnInfo(item.Key, srg.Value.GetType());
                        containerReaderWriter.ColumnInfoDic.Add(item.Key, columnInfo);
                    }
                    // Goes through the setter, not the getter, so the column is not registered as
                    // object. The editable, rule-enabled and visible states come from the
                    // surrogate.
                    target[item.Key] = new TagParameterCell(containerReaderWriter, target.Id, columnInfo, srg.Value, srg.IsEditable, srg.IsRuleEnabled, srg.IsVisible);
                }
            }
        }

        /// <summary>
        /// Rows with no entry for their path and block are left unchanged. Cells without a flag
        /// entry keep their current states.
        /// </summary>
        static void SetFlags(TagParameterRowSurrogated row, Dictionary<Rpr, Dictionary<int, Dictionary<string, TagParameterFlags>>> flagsDic)
        {
            Dictionary<int, Dictionary<string, TagParameterFlags>> paramLevelDic;
            Dictionary<string, TagParameterFlags> flagsDic2;
            if (!flagsDic.TryGetValue(row.Path, out paramLevelDic)
                || !paramLevelDic.TryGetValue(row.FbId.id, out flagsDic2))
            {
                return;
            }
            foreach (var item in row.CellDic)
            {
                TagParameterFlags flags;
                if (flagsDic2.TryGetValue(item.Key, out flags))
                {
                    var srg = (ITagParameterCellSurrogated)item.Value;
                    // Each bit is tested on its own. For example, flags holding only IsVisible
                    // give IsEditable false and IsVisible true.
                    srg.IsEditable = (flags & TagParameterFlags.IsEditable) == TagParameterFlags.IsEditable;
                    srg.IsVisible = (flags & TagParameterFlags.IsVisible) == TagParameterFlags.IsVisible;
                }
            }
        }

        /// <summary>
        /// When the module and block have an entry, every cell is set: true if its name is in the
        /// set, otherwise false. Without an entry, nothing changes. The module id's string form
        /// must match the rule table's module id column.
        /// </summary>
        static void SetIsRuleEnabled(TagParameterRowSurrogated row, Dictionary<string, Dictionary<int, ICollection<string>>> ruleEnabledParameterDic)
        {
            var moduleId = row.ModuleId.ToString();
            Dictionary<int, ICollection<string>> paramLevelDic;
            ICollection<string> nameCollection;
            if (!ruleEnabledParameterDic.TryGetValue(moduleId, out paramLevelDic)
                || !paramLevelDic.TryGetValue(row.FbId.id, out nameCollection))
            {
                return;
            }
            foreach (var item in row.CellDic)
            {
                var srg = (ITagParameterCellSurrogated)item.Value;
                srg.IsRuleEnabled = nameCollection.Contains(item.Key);
            }
        }

        /// <summary>
        /// Maps the stored ParameterType to the CLR type that Convert.ChangeType targets. Members
        /// not listed here throw ArgumentOutOfRangeException.
        /// </summary>
        static Type ConvertPrameterType(ParameterType type)
        {
            switch (type)
            {
                case ParameterType.SByte:
                    return typeof(sbyte);

                case ParameterType.Byte:
                    return typeof(byte);

                case ParameterType.Int16:
                    return typeof(Int16);

                case ParameterType.UInt32:
                    return typeof(UInt32);

                case ParameterType.Int64:
                    return typeof(Int64);

                case ParameterType.UInt64:
                    return typeof(UInt64);

                case ParameterType.Double:
                    return typeof(double);

                case ParameterType.Float:
                    return typeof(float);

                case ParameterType.String:
                    return typeof(string);

                default:
                    throw new System.ArgumentOutOfRangeException("type");
            }
        }

        /// <summary>
        /// Keyed by file path, then function block id, then column name, and maps to a ready
        /// surrogate cell. Rows whose file id is not indexed are skipped.
        /// </summary>
        private static Dictionary<Rpr, Dictionary<int, Dictionary<string, ICellSurrogated>>> CreateTokuchuDic(DataTable tokuchuTable, Dictionary<string, Rpr> fileDic)
        {
            var ret = new Dictionary<Rpr, Dictionary<int, Dictionary<string, ICellSurrogated>>>();
            foreach (DataRow row in tokuchuTable.Rows)
            {
                var fileId = row.Field<string>(EngineeredRDBInfo.Column.FileId.Name);
                var pFb = row.Field<int>(DataSetConfigurationHolderForTagParameter.TAGP_CLM_FUNCTION_BLOCK_ID);
                Rpr rpr;
                if (fileDic.TryGetValue(fileId, out rpr))
                {
                    Dictionary<int, Dictionary<string, ICellSurrogated>> dicPFb;
                    if (!ret.TryGetValue(rpr, out dicPFb))
                    {
                        dicPFb = new Dictionary<int, Dictionary<string, ICellSurrogated>>();
                        ret.Add(rpr, dicPFb);
                    }
                    Dictionary<string, ICellSurrogated> dicCol2Value;
                    if (!dicPFb.TryGetValue(pFb, out dicCol2Value))
                    {
                        dicCol2Value = new Dictionary<string, ICellSurrogated>();
                        dicPFb.Add(pFb, dicCol2Value);
                    }
                    var colName = row.Field<string>(DataSetConfigurationHolderForTagParameter.TAGP_CLM_TOKUCHU_COLUMN_NAME);
                    //列の型情報にしたがって変換を行う
                    var valueType = row.Field<ParameterType>(DataSetConfigurationHolderForTagParameter.TAGP_CLM_TOKUCHU_VALUE_TYPE);
                    // Uses the invariant culture, so a stored value such as "1.5" converts the
                    // same way whatever the server's locale.
                    var value = System.Convert.ChangeType(row[DataSetConfigurationHolderForTagParameter.TAGP_CLM_TOKUCHU_VALUE], ConvertPrameterType(valueType), CultureInfo.InvariantCulture);
                    var flag = System.Convert.ToInt32(row[DataSetConfigurationHolderForTagParameter.TAGP_CLM_TOKUCHU_FLAGS], CultureInfo.InvariantCulture);
                    // Bit 1 means editable and bit 2 means visible. For example, flag 3 gives both
                    // and flag 2 gives visible only. IsRuleEnabled starts false.
                    var isEditable = (flag & 1) == 1;
                    var isVisible = (flag & 2) == 2;
                    // Indexer assignment lets a later row for the same file, block and column
                    // replace an earlier one.
                    dicCol2Value[colName] = new TagParameterCellSurrogated(colName, value, isEditable, false, isVisible);
                }
            }

            return ret;
        }

        private static void SetTokuchuCells(TagParameterRowSurrogated row, Dictionary<Rpr, Dictionary<int, Dictionary<string, ICellSurrogated>>> tokuchuDic)
        {
            //親クラスに、特注情報を追加を行う
            Dictionary<int, Dictionary<string, ICellSurrogated>> dicPFb;
            Dictionary<string, ICellSurrogated> dicCol2Value;
            // Rows without tokuchu data for their path and block are left unchanged.
            if (!tokuchuDic.TryGetValue(row.Path, out dicPFb) || !dicPFb.TryGetValue(row.FbId.id, out dicCol2Value))
            {
                return;
            }

            // Each pair is added through the ICollection of KeyValuePair view, which takes the key
            // and the surrogate cell together.
            foreach (var pair in dicCol2Value)
            {
                ((ICollection<KeyValuePair<string, ICellSurrogated>>)row.CellDic).Add(pair);
            }

        }
    }
}
