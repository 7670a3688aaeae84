/*
 * Builds generic-name rows for tag parameters in two steps. CreateRowSurrogated reads the
 * file-index, common and generic-tag tables of a DataSet. For each common row it picks the
 * generic-tag rows with the same file ID and function block ID, and makes one serializable row
 * surrogate, grouped by the file's Rpr, with a cell for each supported parameter name. Convert
 * then turns those surrogates into GenericNameRow and GenericNameCell objects, attaching the
 * container reader/writer and a TagId whose URP comes from urpHelper. The reverse conversion and
 * CreateRowsSurrogated always throw NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.GenericName
{
    public class GenericNameRowCreator : IRowCreator, IGenericNameRowCreatorSurrogated
    {
        #region member

        private readonly ILogger logger;
        private IGenericNameContainerReaderWriter containerReaderWriter;
        private IUrpHelper urpHelper;

        #endregion

        #region field

        /// <summary>
        /// Display number that marks a parameter as hidden; ConvertVisibleValue compares against
        /// it.
        /// </summary>
        private const int InvisibleDisplayNo = -1;

        #endregion

        #region field

        /// <summary>
        /// Only these two parameter names become cells: one gives Tag definitions and the other
        /// Operation definitions. SetCellSurrogated logs a warning for any other name and skips
        /// that row.
        /// </summary>
        private readonly IDictionary<string, GenericNameDefinitionType> ParamName2defTypeMap = new Dictionary<string, GenericNameDefinitionType>
        {
            {DataSetConfigurationHolderForTagParameter.TAGP_PARAM_GNNL,GenericNameDefinitionType.Tag},
            {DataSetConfigurationHolderForTagParameter.TAGP_PARAM_OGNL,GenericNameDefinitionType.Operation}
        };

        #endregion

        #region constructor

        public GenericNameRowCreator(
            IGenericNameContainerReaderWriter containerRW,
            IUrpHelper urpHelper, IDataSetConfigurationHolder dataSetConfig)
        {
            ArgumentChecker.CheckNull(containerRW, "containerRW");
            ArgumentChecker.CheckNull(urpHelper, "urpHelper");
            ArgumentChecker.CheckNull(dataSetConfig, "dataSetConfig");
            logger = LoggerManager.Instance.GetLoggerByObject(this);
            this.containerReaderWriter = containerRW;
            this.urpHelper = urpHelper;
            this.DataSetConfig = dataSetConfig;
        }

        /// <summary>
        /// Sets only the configuration and logger. CreateRowSurrogated and its private helpers use
        /// neither the container reader/writer nor urpHelper.
        /// </summary>
        public GenericNameRowCreator(IDataSetConfigurationHolder dataSetConfig)
        {
            ArgumentChecker.CheckNull(dataSetConfig, "dataSetConfig");
            logger = LoggerManager.Instance.GetLoggerByObject(this);
            this.DataSetConfig = dataSetConfig;
        }

        #endregion

        #region property

        public IDataSetConfigurationHolder DataSetConfig { get; private set; }

        #endregion

        #region function

        /// <summary>
        /// DataSurrogatedを通常データに変換するメソッド
        /// </summary>
        /// <param name="sourceRowDic">Rprを辞書のKeyにした生成元のDataSurrogated</param>
        /// <returns>Rprを辞書のKeyにした生成元の通常データ</returns>
        public Dictionary<Rpr, IList<IRow>> Convert(IDictionary<Rpr, IList<IRowSurrogated>> sourceRowDic)
        {
            ArgumentChecker.CheckNull(sourceRowDic, "sourceRowDic");
            var results = new Dictionary<Rpr, IList<IRow>>();
            foreach (var sourceRow in sourceRowDic)
            {
                IList<IRow> list = new List<IRow>();
                // OfType silently drops list entries that are not GenericNameRowSurrogated, so a
                // Rpr whose list holds none still gets an empty list in the result.
                foreach (GenericNameRowSurrogated rowSurrogated in sourceRow.Value.OfType<GenericNameRowSurrogated>())
                {
                    // The TagId pairs the URP made from the surrogate's relative path with its
                    // function block ID. The surrogate itself is passed on so the row keeps its
                    // other values.
                    var row = new GenericNameRow(
                       containerReaderWriter,
                       new TagId(urpHelper.CreateUrp(rowSurrogated.Path.RelativePath), rowSurrogated.FunctionBlockId),
                       rowSurrogated);
                    // Only GenericNameCellSurrogated values in CellDic become cells, and the
                    // dictionary keys are not used here.
                    foreach (GenericNameCellSurrogated cellSurrogated in rowSurrogated.CellDic.Values.OfType<GenericNameCellSurrogated>())
                    {
                        var cell = new GenericNameCell(containerReaderWriter, cellSurrogated);
                        row.AddCell(cell);
                    }
                    list.Add(row);
                }
                // Keys are copied from the source, so the result has the same Rpr set as the
                // input; an empty input gives an empty dictionary.
                results.Add(sourceRow.Key, list);

            }
            return results;
        }        

        /// <summary>
        /// Only the surrogate-to-row direction is implemented here; this overload always throws.
        /// </summary>
        public Dictionary<Rpr, IList<IRowSurrogated>> Convert(IDictionary<Rpr, IList<IRow>> sourceRowDic)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Always throws; callers must use CreateRowSurrogated, which also needs the related module
        /// infos.
        /// </summary>
        public Dictionary<Rpr, IList<IRowSurrogated>> CreateRowsSurrogated(DataSet dataSet, bool DoRefreshID = false)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// DataSetからRowSurrogatedを生成する
        /// </summary>
        public IDictionary<Rpr, IList<IRowSurrogated>> CreateRowSurrogated(DataSet dataSet, IDictionary<ApplicationModuleId, IGenericNameRelatedModuleInfo> relatedModuleInfos)
        {
            ArgumentChecker.CheckNull(dataSet, "dataSet");
            ArgumentChecker.CheckNull(relatedModuleInfos, "relatedModuleInfos");
            // Maps each file ID in the file-index table to its Rpr. The map is used later to find
            // the Rpr of every common row.
            var fileId2RprDic = EngineeredUtilities.CreateId2PathDictionary(
                dataSet.Tables[DataSetConfigurationHolderForTagParameter.TABLE_NAME_FILEINDEX]);
            // Pre-creates an empty list for every Rpr, so files with no generic-name rows still
            // appear in the result. ToDictionary throws ArgumentException if two file IDs map to
            // the same Rpr.
            var rowSurrogatedDictionary = fileId2RprDic.ToDictionary(
                p => p.Value,
                p => (IList<IRowSurrogated>)new List<IRowSurrogated>());

            var genericNameTable = dataSet.Tables[DataSetConfigurationHolderForTagParameter.TABLE_NAME_ENG_FBP_GENERICTAG];
            
            foreach (DataRow cmnRow in dataSet.Tables[DataSetConfigurationHolderForTagParameter.TABLE_NAME_ENG_FBP_CMN01].Rows)
            {
                var genericNameRows = SelectGenericNameRows(genericNameTable, cmnRow);
                // A common row with no matching generic-tag rows yields no surrogate, which leaves
                // its file's list unchanged.
                if (!genericNameRows.Any()) continue;
                var rowSurrogated = CreateRowSurrogated(cmnRow, fileId2RprDic);
                SetCellSurrogated(cmnRow, rowSurrogated, genericNameRows, relatedModuleInfos);

                // The Path comes from the same file-index map that keyed this dictionary, so the
                // lookup finds the pre-created list.
                rowSurrogatedDictionary[rowSurrogated.Path].Add(rowSurrogated);
            }
            return rowSurrogatedDictionary;
        }

        private GenericNameRowSurrogated CreateRowSurrogated(
       DataRow cmnRow, Dictionary<string, Rpr> fileId2RprDic)
        {
            var appModuleId = new ApplicationModuleId(cmnRow.Field<string>(DataSetConfigurationHolderForTagParameter.TAGP_CLM_MODULE_ID));
            return new GenericNameRowSurrogated(
                fileId2RprDic[cmnRow.Field<string>(DataSetConfigurationHolderForTagParameter.TAGP_CLM_FILE_ID)],
                appModuleId,
                new FunctionBlockId(cmnRow.Field<int>(DataSetConfigurationHolderForTagParameter.TAGP_CLM_FUNCTION_BLOCK_ID)),
                cmnRow.Field<string>(DataSetConfigurationHolderForTagParameter.TAGP_CLM_ETAG_4),
                cmnRow.Field<string>(DataSetConfigurationHolderForTagParameter.TAGP_CLM_ETCM_4));
        }

        private void SetCellSurrogated(DataRow cmnRow, GenericNameRowSurrogated rowSurrogated, IEnumerable<DataRow> genericNameRows, IDictionary<ApplicationModuleId, IGenericNameRelatedModuleInfo> relatedModuleInfos)
        {
            foreach (var genericNameRow in genericNameRows)
            {
                // None is only an initial value: TryGetValue overwrites it, and the method skips
                // the row when lookup fails.
                GenericNameDefinitionType type = GenericNameDefinitionType.None;
                //ディクショナリにエントリがない
                if (!ParamName2defTypeMap.TryGetValue(genericNameRow.Field<string>(DataSetConfigurationHolderForTagParameter.TAGP_CLM_NAME), out type))
                {
                    logger.Warn(
                    "Not supported =" + genericNameRow.Field<string>(DataSetConfigurationHolderForTagParameter.TAGP_CLM_NAME));
                    continue;
                }
                GenericNameColumn genericNameColumn = CreateGenericNameColumn(
                    cmnRow, rowSurrogated, genericNameRow, relatedModuleInfos, type);
                
                // The parameter value is kept as the raw column object, so it can be DBNull. The
                // two flags are true only when the column holds exactly 1; 0, 2 or any other
                // number gives false. Field<int> throws InvalidCastException if either column is
                // DBNull.
                var cellSurrogated = new GenericNameCellSurrogated(
                                              genericNameColumn,
                                              genericNameRow[DataSetConfigurationHolderForTagParameter.TAGP_CLM_PARAMETER_VALUE],
                                              genericNameRow.Field<int>(DataSetConfigurationHolderForTagParameter.TAGP_CLM_IS_EDITABLE) == 1,
                                              genericNameRow.Field<int>(DataSetConfigurationHolderForTagParameter.TAGP_CLM_IS_RULE_ENABLE) == 1,
                                              ConvertVisibleValue(genericNameRow));


                // The key is the column's ToString text. Two generic-tag rows whose columns give
                // the same text make Add throw ArgumentException and stop the whole DataSet walk.
                rowSurrogated.CellDic.Add(genericNameColumn.ToString(), cellSurrogated);
            }
        }

        /// <summary>
        /// Matches on both file ID and function block ID, since function block IDs repeat across
        /// files. The query is lazy, so it scans the whole table again each time it is enumerated:
        /// once for Any and once in SetCellSurrogated.
        /// </summary>
        private IEnumerable<DataRow> SelectGenericNameRows(DataTable genericTagTable, DataRow cmnRow)
        {
            return genericTagTable.AsEnumerable()
                .Where(r => r.Field<string>(DataSetConfigurationHolderForTagParameter.TAGP_CLM_FILE_ID) == cmnRow.Field<string>(DataSetConfigurationHolderForTagParameter.TAGP_CLM_FILE_ID)
                    && r.Field<int>(DataSetConfigurationHolderForTagParameter.TAGP_CLM_FUNCTION_BLOCK_ID) == cmnRow.Field<int>(DataSetConfigurationHolderForTagParameter.TAGP_CLM_FUNCTION_BLOCK_ID));
        }

        private GenericNameColumn CreateGenericNameColumn(DataRow cmnRow, GenericNameRowSurrogated rowSurrogated, DataRow genericNameRow, IDictionary<ApplicationModuleId, IGenericNameRelatedModuleInfo> relatedModuleInfos, GenericNameDefinitionType type)
        {
            IGenericNameRelatedModuleInfo relatedModuleInfo;
            // When the row's application module has related info, the column also carries the base
            // class and group module IDs and the class shortcut ID. It also carries the class tag
            // name found under the common row's system tag ID, which is null when that ID has no
            // entry.
            if (relatedModuleInfos.TryGetValue(rowSurrogated.ApplicationModuleId, out relatedModuleInfo)) {
                string id;
                return new GenericNameColumn(
                                  genericNameRow.Field<int>(DataSetConfigurationHolderForTagParameter.TAGP_CLM_DATA_INDEX),
                                  genericNameRow.Field<string>(DataSetConfigurationHolderForTagParameter.TAGP_CLM_SUB_ID),
                                  genericNameRow.Field<int>(DataSetConfigurationHolderForTagParameter.TAGP_CLM_ARRAY_ELEMENT_NUMBER),
                                  type,
                                  relatedModuleInfo.BaseClassModuleId,
                                  relatedModuleInfo.ClassSystemTagId2TagName.TryGetValue(cmnRow.Field<string>(DataSetConfigurationHolderForTagParameter.TAGP_CLM_SYSTEM_TAG_ID), out id) ? id : null,
                                  relatedModuleInfo.BaseGroupModuleId,
                                  relatedModuleInfo.ClassShortcutId);
            }
            // With no related module info, the column carries only data index, sub ID, array
            // element number and definition type.
            return new GenericNameColumn(
                                genericNameRow.Field<int>(DataSetConfigurationHolderForTagParameter.TAGP_CLM_DATA_INDEX),
                                genericNameRow.Field<string>(DataSetConfigurationHolderForTagParameter.TAGP_CLM_SUB_ID),
                                genericNameRow.Field<int>(DataSetConfigurationHolderForTagParameter.TAGP_CLM_ARRAY_ELEMENT_NUMBER),
                                type);
        }

        /// <summary>
        /// Example: a display number of 3 or 0 gives true; only -1 gives false.
        /// </summary>
        private bool ConvertVisibleValue(DataRow row)
        {
            return !(row.Field<int>(DataSetConfigurationHolderForTagParameter.TAGP_CLM_DISPLAY_NO) == InvisibleDisplayNo);
        }

        #endregion
    }
}
