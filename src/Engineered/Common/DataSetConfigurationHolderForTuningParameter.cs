/*
 * Describes, once per instance, a fixed tuning-parameter schema made of three ENG_TP tables plus
 * the ENG_FBP_FILEINDEX file-index table: each table's ordered column list with types, its primary
 * and relation keys, one join, and two flattened column-name lookups. The constructor fills the
 * column lists first, then derives every other map from them or alongside them. GetRootTable and
 * GetPrimaryKeyNameList answer key questions from the schema map. Every map and the Version are
 * data members with private setters, so they travel with a serialized instance and can only be
 * changed through the collections themselves.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Collection;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{
    /// <summary>
    /// 制御パラメーターのDataSet設定情報
    /// </summary>
    /// <remarks>[Requirement Number]チューニングパラメーター切替機能</remarks>
    [Serializable]
    [DataContract]
    public class DataSetConfigurationHolderForTuningParameter : IDataSetConfigurationHolder
    {
        #region Constants
        /// <summary>
        /// インスタンス名
        /// </summary>
        public const string Name = "DataSetConfigurationHolderForTuningParameter";

        /// <summary>
        /// ENG_TP_CMNテーブル名
        /// </summary>
        public const string ENG_TP_CMN = "ENG_TP_CMN";

        /// <summary>
        /// ENG_TP_AND_TAGPテーブル名
        /// </summary>
        public const string ENG_TP_AND_TAGP = "ENG_TP_AND_TAGP";

        /// <summary>
        /// ENG_TP_ASPテーブル名
        /// </summary>
        public const string ENG_TP_ASP = "ENG_TP_ASP";

        /// <summary>
        /// 機能ブロックIDカラム名
        /// </summary>
        public const string ENG_TP_FUNCTION_BLOCK_ID = "FUNCTION_BLOCK_ID";

        /// <summary>
        /// DATA_ITEMカラム名
        /// </summary>
        public const string ENG_TP_DATA_ITEM = "DATA_ITEM";

        /// <summary>
        /// MODULE_IDカラム名
        /// </summary>
        public const string ENG_TP_MODULE_ID = "MODULE_ID";

        /// <summary>
        /// USAGEカラム名
        /// </summary>
        public const string ENG_TP_USAGE = "USAGE";

        /// <summary>
        /// TAG_NAMEカラム名
        /// </summary>
        public const string ENG_TP_TAG_NAME = "TAG_NAME";

        /// <summary>
        /// MODELカラム名
        /// </summary>
        public const string ENG_TP_MODEL = "MODEL";

        /// <summary>
        /// DATA_TYPEカラム名
        /// </summary>
        public const string ENG_TP_DATA_TYPE = "DATA_TYPE";

        /// <summary>
        /// DATA_SIZEカラム名
        /// </summary>
        public const string ENG_TP_DATA_SIZE = "DATA_SIZE";

        /// <summary>
        /// RANGE_TYPEカラム名
        /// </summary>
        public const string ENG_TP_RANGE_TYPE = "RANGE_TYPE";

        /// <summary>
        /// USAGE_EDITABLEカラム名
        /// </summary>
        public const string ENG_TP_USAGE_EDITABLE = "USAGE_EDITABLE";

        /// <summary>
        /// VALUEカラム名
        /// </summary>
        public const string ENG_TP_VALUE = "VALUE";

        /// <summary>
        /// VALUE_EDITABLEカラム名
        /// </summary>
        public const string ENG_TP_VALUE_EDITABLE = "VALUE_EDITABLE";

        /// <summary>
        /// TAG_COMMENTカラム名
        /// </summary>
        public const string VIEW_TAG_COMMENT = "TAG_COMMENT";

        /// <summary>
        /// CLASS_NAMEカラム名
        /// </summary>
        public const string VIEW_CLASS_NAME = "CLASS_NAME";

        /// <summary>
        /// ALARM_STATUSカラム名
        /// </summary>
        public const string VIEW_ALARM_STATUS = "ALARM_STATUS";

        /// <summary>
        /// ALARM_SET_POINTカラム名
        /// </summary>
        public const string VIEW_ALARM_SET_POINT = "ALARM_SET_POINT";

        /// <summary>
        /// DataSet設定バージョン
        /// </summary>
        public static readonly DataSetConfigurationVersion CurrentDataSetConfigurationVersion = new DataSetConfigurationVersion(1, 6, 0, "");
        #endregion

        #region Member
        /// <summary>
        /// Collection/DB変換設定用のテーブルとカラムのマッピング情報
        /// </summary>
        [DataMember]
        public Dictionary<string, IList<ColumnInfo>> mappingTableName2ColumnInfo { get; private set; }

        /// <summary>
        /// Collection/DB変換設定用のカラムとテーブルのマッピング情報
        /// </summary>
        [DataMember]
        public Dictionary<string, IList<string>> mappingColumn2TableName { get; private set; }

        /// <summary>
        /// SCHEMAUPDATE/DELETECOLLECTION 設定用の情報
        /// </summary>
        [DataMember]
        public Dictionary<string, TableSchemaConfig> dicTabelSchemaList { get; private set; }

        /// <summary>
        /// Join用のテーブル名・カラム名マッピング情報
        /// </summary>
        [DataMember]
        public IList<TableRelationConfiguration> mappingRelation { get; private set; }


        /// <summary>
        /// SCHEMAUPDATE CREATE/UPDATE TABLE用の情報
        /// </summary>
        [DataMember]
        public Dictionary<string, ColumnInfo> mappingColumn2ColumnInfoForDB { get; private set; }

        /// <summary>
        /// SCHEMAUPDATE CREATE/UPDATE TABLE用の情報
        /// </summary>
        [DataMember]
        public Dictionary<string, ColumnInfo> mappingColumn2ColumnInfoForCollection { get; private set; }

        /// <summary>
        /// DataSet設定バージョン
        /// </summary>
        [DataMember]
        public DataSetConfigurationVersion Version { get; private set; }
        #endregion

        #region Constructor
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public DataSetConfigurationHolderForTuningParameter()
        {
            // Every collection must exist before the Fill calls below write into it. The call
            // order also matters: FillColumm2Table, FillMappingColumnName2ColumnInfoForDB and
            // FillMappingColumnName2ColumnInfoForCollection all read mappingTableName2ColumnInfo,
            // so FillTable2Column has to run before them.
            mappingTableName2ColumnInfo = new Dictionary<string, IList<ColumnInfo>>();
            mappingColumn2TableName = new Dictionary<string, IList<string>>();
            dicTabelSchemaList = new Dictionary<string, TableSchemaConfig>();
            mappingRelation = new List<TableRelationConfiguration>();
            mappingColumn2ColumnInfoForDB = new Dictionary<string, ColumnInfo>();
            mappingColumn2ColumnInfoForCollection = new Dictionary<string, ColumnInfo>();

            // A newly built instance always reports the static CurrentDataSetConfigurationVersion,
            // which is 1.6.0 with an empty fourth part.
            this.Version = CurrentDataSetConfigurationVersion;

            //setup mappingTableName2ColumnInfo
            this.FillTable2Column();

            //setup mappingColumn2TableName
            this.FillColumm2Table();

            //setup dicTabelSchemaList
            this.FillTableSchemaConfig();

            //setup mappingRelation
            this.FillRelation();

            //setup mappingColumn2ColumnInfoForDB
            this.FillMappingColumnName2ColumnInfoForDB();

            //setup mappingColumn2ColumnInfoForCollection
            this.FillMappingColumnName2ColumnInfoForCollection();
        }
        #endregion

        /// <summary>
        /// 主キーに含まれるカラムからルートテーブル名を返します。
        /// </summary>
        /// <param name="ColumnInPramaryKeys">主キーのカラム名</param>
        /// <returns>ルートテーブル名</returns>
        public string GetRootTable(string ColumnInPramaryKeys)
        {
            // Only the ENG_TP_CMN primary keys are searched, and the match is exact and
            // case-sensitive. For example, "FUNCTION_BLOCK_ID" returns ENG_TP_CMN. "MODULE_ID" is
            // only a relation key there, so it falls through.
            foreach (string ColumnItem in dicTabelSchemaList[ENG_TP_CMN].PrimaryKeyList)
            {
                if (ColumnItem == ColumnInPramaryKeys)
                {
                    return ENG_TP_CMN;
                }
            }

            // Any column outside FILE_ID, FUNCTION_BLOCK_ID and DATA_ITEM ends here, null
            // included.
            throw new NotFoundException();
        }
        /// <summary>
        /// The same literal is used as the file-index key in FillTable2Column,
        /// FillTableSchemaConfig, FillRelation and the DB-map filter. Renaming it here alone would
        /// desynchronise those lookups.
        /// </summary>
        public string GetFileIndexTableName()
        {
            return "ENG_FBP_FILEINDEX";
        }

        /// <summary>
        /// ENG_TP_CMN is also the table GetRootTable returns and the child side of the single join
        /// built in FillRelation.
        /// </summary>
        public string GetCommonTableName()
        {
            return ENG_TP_CMN;
        }

        /// <summary>
        /// テーブルの主キーを返します。
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public IList<string> GetPrimaryKeyNameList(string tableName)
        {
            // A null name and an empty name both raise ArgumentNullException.
            if (string.IsNullOrEmpty(tableName))
            {
                throw new ArgumentNullException("tableName");
            }

            TableSchemaConfig tableSchemaConfig;
            // Only the four names registered in FillTableSchemaConfig are found:
            // ENG_FBP_FILEINDEX, ENG_TP_CMN, ENG_TP_AND_TAGP and ENG_TP_ASP. The match uses the
            // dictionary's default, case-sensitive comparer.
            if (!dicTabelSchemaList.TryGetValue(tableName, out tableSchemaConfig))
            {
                throw new KeyNotFoundException("Not found table. TableName=" + tableName);
            }

            // Returns whatever key list the stored TableSchemaConfig exposes for that table.
            return tableSchemaConfig.PrimaryKeyList;
        }

        /// <summary>
        /// インスタンス名を返します。
        /// </summary>
        /// <returns>インスタンス名を返します。</returns>
        public string GetName()
        {
            return Name;
        }



        /// <summary>
        /// Collection/DB変換設定用のテーブルとカラムのマッピング情報を作成する。
        /// </summary>
        private void FillTable2Column()
        {
            //ENG_FBP_FILEINDEXテーブルのカラム情報取得
            mappingTableName2ColumnInfo["ENG_FBP_FILEINDEX"] = EngineeredRDBInfo.FbpFileIndexColumnList;

            //ENG_TP_CMNテーブルのカラム情報取得
            IList<ColumnInfo> listColumnInfoOfENG_TP_CMN = new List<ColumnInfo>();
            // Each ENG_TP table starts with the file-index FILE_ID column, taking its name and
            // type from EngineeredRDBInfo so they match the parent table. This is the column
            // joined on in FillRelation.
            listColumnInfoOfENG_TP_CMN.Add(new ColumnInfo(EngineeredRDBInfo.ENG_FBP_FILEINDEX_ColumnInfo.FileId.Name
                                                , EngineeredRDBInfo.ENG_FBP_FILEINDEX_ColumnInfo.FileId.DataType));
            // Type.GetType with a full core type name resolves to that runtime type, e.g.
            // System.Int32 to int. The order of these Add calls fixes the column order of the
            // list.
            listColumnInfoOfENG_TP_CMN.Add(new ColumnInfo(ENG_TP_FUNCTION_BLOCK_ID, Type.GetType("System.Int32")));
            listColumnInfoOfENG_TP_CMN.Add(new ColumnInfo(ENG_TP_DATA_ITEM, Type.GetType("System.String")));
            listColumnInfoOfENG_TP_CMN.Add(new ColumnInfo(ENG_TP_MODULE_ID, Type.GetType("System.String")));
            listColumnInfoOfENG_TP_CMN.Add(new ColumnInfo(ENG_TP_USAGE, Type.GetType("System.Int32")));
            listColumnInfoOfENG_TP_CMN.Add(new ColumnInfo(ENG_TP_TAG_NAME, Type.GetType("System.String")));
            listColumnInfoOfENG_TP_CMN.Add(new ColumnInfo(ENG_TP_MODEL, Type.GetType("System.String")));
            listColumnInfoOfENG_TP_CMN.Add(new ColumnInfo(ENG_TP_DATA_TYPE, Type.GetType("System.Int16")));
            listColumnInfoOfENG_TP_CMN.Add(new ColumnInfo(ENG_TP_DATA_SIZE, Type.GetType("System.Int16")));
            listColumnInfoOfENG_TP_CMN.Add(new ColumnInfo(ENG_TP_RANGE_TYPE, Type.GetType("System.String")));
            listColumnInfoOfENG_TP_CMN.Add(new ColumnInfo(ENG_TP_USAGE_EDITABLE, Type.GetType("System.Int16")));
            listColumnInfoOfENG_TP_CMN.Add(new ColumnInfo(ENG_TP_VALUE, Type.GetType("System.String")));
            listColumnInfoOfENG_TP_CMN.Add(new ColumnInfo(ENG_TP_VALUE_EDITABLE, Type.GetType("System.Int16")));
            // The indexer assignment overwrites an existing key rather than throwing on a
            // duplicate.
            mappingTableName2ColumnInfo[ENG_TP_CMN] = listColumnInfoOfENG_TP_CMN;

            //ENG_TP_AND_TAGPテーブルのカラム情報取得
            IList<ColumnInfo> listColumnInfoOfENG_TP_AND_TAGP = new List<ColumnInfo>();
            // This table repeats most ENG_TP_CMN columns in a different order. It leaves out
            // USAGE_EDITABLE and VALUE_EDITABLE, and adds TAG_COMMENT and CLASS_NAME.
            listColumnInfoOfENG_TP_AND_TAGP.Add(new ColumnInfo(EngineeredRDBInfo.ENG_FBP_FILEINDEX_ColumnInfo.FileId.Name
                                                , EngineeredRDBInfo.ENG_FBP_FILEINDEX_ColumnInfo.FileId.DataType));
            listColumnInfoOfENG_TP_AND_TAGP.Add(new ColumnInfo(ENG_TP_MODULE_ID, Type.GetType("System.String")));
            listColumnInfoOfENG_TP_AND_TAGP.Add(new ColumnInfo(ENG_TP_FUNCTION_BLOCK_ID, Type.GetType("System.Int32")));
            listColumnInfoOfENG_TP_AND_TAGP.Add(new ColumnInfo(ENG_TP_TAG_NAME, Type.GetType("System.String")));
            listColumnInfoOfENG_TP_AND_TAGP.Add(new ColumnInfo(ENG_TP_MODEL, Type.GetType("System.String")));
            listColumnInfoOfENG_TP_AND_TAGP.Add(new ColumnInfo(ENG_TP_DATA_ITEM, Type.GetType("System.String")));
            listColumnInfoOfENG_TP_AND_TAGP.Add(new ColumnInfo(ENG_TP_USAGE, Type.GetType("System.Int32")));
            listColumnInfoOfENG_TP_AND_TAGP.Add(new ColumnInfo(ENG_TP_VALUE, Type.GetType("System.String")));
            listColumnInfoOfENG_TP_AND_TAGP.Add(new ColumnInfo(ENG_TP_DATA_TYPE, Type.GetType("System.Int16")));
            listColumnInfoOfENG_TP_AND_TAGP.Add(new ColumnInfo(ENG_TP_DATA_SIZE, Type.GetType("System.Int16")));
            listColumnInfoOfENG_TP_AND_TAGP.Add(new ColumnInfo(ENG_TP_RANGE_TYPE, Type.GetType("System.String")));
            // TAG_COMMENT and CLASS_NAME use the VIEW_ constants. They are also the last two
            // columns of ENG_TP_ASP.
            listColumnInfoOfENG_TP_AND_TAGP.Add(new ColumnInfo(VIEW_TAG_COMMENT, Type.GetType("System.String")));
            listColumnInfoOfENG_TP_AND_TAGP.Add(new ColumnInfo(VIEW_CLASS_NAME, Type.GetType("System.String")));
            mappingTableName2ColumnInfo[ENG_TP_AND_TAGP] = listColumnInfoOfENG_TP_AND_TAGP;

            //ENG_TP_ASPテーブルのカラム情報取得
            IList<ColumnInfo> listColumnInfoOfENG_TP_ASP = new List<ColumnInfo>();
            // ENG_TP_ASP keeps only the identifying columns FILE_ID, MODULE_ID, FUNCTION_BLOCK_ID,
            // TAG_NAME and MODEL. It adds ALARM_STATUS and ALARM_SET_POINT, both typed as strings.
            listColumnInfoOfENG_TP_ASP.Add(new ColumnInfo(EngineeredRDBInfo.ENG_FBP_FILEINDEX_ColumnInfo.FileId.Name
                                                , EngineeredRDBInfo.ENG_FBP_FILEINDEX_ColumnInfo.FileId.DataType));
            listColumnInfoOfENG_TP_ASP.Add(new ColumnInfo(ENG_TP_MODULE_ID, Type.GetType("System.String")));
            listColumnInfoOfENG_TP_ASP.Add(new ColumnInfo(ENG_TP_FUNCTION_BLOCK_ID, Type.GetType("System.Int32")));
            listColumnInfoOfENG_TP_ASP.Add(new ColumnInfo(ENG_TP_TAG_NAME, Type.GetType("System.String")));
            listColumnInfoOfENG_TP_ASP.Add(new ColumnInfo(ENG_TP_MODEL, Type.GetType("System.String")));
            listColumnInfoOfENG_TP_ASP.Add(new ColumnInfo(VIEW_ALARM_STATUS, Type.GetType("System.String")));
            listColumnInfoOfENG_TP_ASP.Add(new ColumnInfo(VIEW_ALARM_SET_POINT, Type.GetType("System.String")));
            listColumnInfoOfENG_TP_ASP.Add(new ColumnInfo(VIEW_TAG_COMMENT, Type.GetType("System.String")));
            listColumnInfoOfENG_TP_ASP.Add(new ColumnInfo(VIEW_CLASS_NAME, Type.GetType("System.String")));
            mappingTableName2ColumnInfo[ENG_TP_ASP] = listColumnInfoOfENG_TP_ASP;
        }

        /// <summary>
        /// Collection/DB変換設定用のカラムとテーブルのマッピング情報を作成する。
        /// </summary>
        private void FillColumm2Table()
        {
            // Inverts the table-to-columns map into column-to-tables, visiting tables in the order
            // the dictionary enumerates them. A column present in several tables collects every
            // such table. For example, TAG_NAME gathers ENG_TP_CMN, ENG_TP_AND_TAGP and
            // ENG_TP_ASP.
            foreach (var tableNameAndColumnInfoList in mappingTableName2ColumnInfo)
            {
                foreach (var column in tableNameAndColumnInfoList.Value)
                {
                    mappingColumn2TableName.AddForValueList(column.Name, tableNameAndColumnInfoList.Key);
                }
            }
        }

        /// <summary>
        /// SCHEMAUPDATE/DELETECOLLECTION 設定用の情報を作成する。
        /// </summary>
        private void FillTableSchemaConfig()
        {
            //ENG_FBP_FILEINDEXの設定
            IList<string> listPrimaryKeysInENG_FBP_FILEINDEX = new List<string>();
            // The file-index table is keyed by FILE_ID alone. REPOSITORY_RELATIVE_PATH and
            // MODULE_ID are its relation keys.
            IList<string> listRelationKeysInENG_FBP_FILEINDEX = new List<string>();
            listPrimaryKeysInENG_FBP_FILEINDEX.Add("FILE_ID");
            listRelationKeysInENG_FBP_FILEINDEX.Add("REPOSITORY_RELATIVE_PATH");
            listRelationKeysInENG_FBP_FILEINDEX.Add(ENG_TP_MODULE_ID);
            dicTabelSchemaList["ENG_FBP_FILEINDEX"] = new TableSchemaConfig(listPrimaryKeysInENG_FBP_FILEINDEX,
                                                                   listRelationKeysInENG_FBP_FILEINDEX);

            //ENG_TP_CMNの設定
            IList<string> listPrimaryKeysInENG_TP_CMN = new List<string>();
            IList<string> listKeysInENG_TP_CMN = new List<string>();
            // The composite key (FILE_ID, FUNCTION_BLOCK_ID, DATA_ITEM) is the list GetRootTable
            // searches. Under it, one row stands for one data item of one function block in one
            // file.
            listPrimaryKeysInENG_TP_CMN.Add("FILE_ID");
            listPrimaryKeysInENG_TP_CMN.Add(ENG_TP_FUNCTION_BLOCK_ID);
            listPrimaryKeysInENG_TP_CMN.Add(ENG_TP_DATA_ITEM);
            listKeysInENG_TP_CMN.Add(ENG_TP_MODULE_ID);

            // The same two list objects are handed to all three ENG_TP configurations, so the
            // three tables are declared with identical primary and relation keys.
            dicTabelSchemaList[ENG_TP_CMN] = new TableSchemaConfig(listPrimaryKeysInENG_TP_CMN, listKeysInENG_TP_CMN);
            dicTabelSchemaList[ENG_TP_AND_TAGP] = new TableSchemaConfig(listPrimaryKeysInENG_TP_CMN, listKeysInENG_TP_CMN);
            dicTabelSchemaList[ENG_TP_ASP] = new TableSchemaConfig(listPrimaryKeysInENG_TP_CMN, listKeysInENG_TP_CMN);
        }

        /// <summary>
        /// Join用のテーブル名・カラム名マッピング情報を作成する。
        /// </summary>
        private void FillRelation()
        {
            // This is the only join defined, named "Rel1": ENG_FBP_FILEINDEX.FILE_ID to
            // ENG_TP_CMN.FILE_ID. ENG_TP_AND_TAGP and ENG_TP_ASP get no relation entry here.
            mappingRelation.Add(new TableRelationConfiguration("Rel1"
                                                             , "ENG_FBP_FILEINDEX"
                                                             , "FILE_ID"
                                                             , ENG_TP_CMN
                                                             , "FILE_ID"));
        }

        /// <summary>
        /// SCHEMAUPDATE/DELETECOLLECTION 設定用の情報を作成する。
        /// </summary>
        private void FillMappingColumnName2ColumnInfoForDB()
        {
            // Flattens the columns of the three ENG_TP tables into a single name-to-ColumnInfo
            // map. A name shared by several tables keeps the entry from the table enumerated last.
            // Every shared name currently has the same type in each table (e.g. FUNCTION_BLOCK_ID
            // is Int32 in all three), so the order does not change the resulting types. Adding a
            // shared name with a different type would make the result depend on enumeration order.
            foreach (string tableName in mappingTableName2ColumnInfo.Keys)
            {
                //ENG_FBP_FILEINDEXテーブルは対象外
                if (tableName == "ENG_FBP_FILEINDEX")
                {
                    // File-index columns are kept out of the DB map, so only ENG_TP columns appear
                    // in it.
                    continue;
                }

                foreach (ColumnInfo columninfo in mappingTableName2ColumnInfo[tableName])
                {
                    mappingColumn2ColumnInfoForDB[columninfo.Name] = columninfo;
                }
            }
        }

        /// <summary>
        /// SCHEMAUPDATE CREATE/UPDATE COLLECION用の情報を作成する。
        /// </summary>
        private void FillMappingColumnName2ColumnInfoForCollection()
        {
            // Only the ENG_TP_AND_TAGP column list feeds the collection map. This indexer throws
            // KeyNotFoundException if FillTable2Column has not populated that table.
            IList<ColumnInfo> commonList = this.mappingTableName2ColumnInfo["ENG_TP_AND_TAGP"];
            foreach(ColumnInfo item in commonList)
            {
                // Dropping the three identity columns leaves ten of the thirteen: TAG_NAME, MODEL,
                // DATA_ITEM, USAGE, VALUE, DATA_TYPE, DATA_SIZE, RANGE_TYPE, TAG_COMMENT and
                // CLASS_NAME. The FILE_ID entry's name comes from EngineeredRDBInfo, so it is
                // skipped only when that name is exactly "FILE_ID".
                if (item.Name.Equals("FILE_ID") ||
                    item.Name.Equals("MODULE_ID") ||
                    item.Name.Equals("FUNCTION_BLOCK_ID"))
                {
                    continue;
                }
                mappingColumn2ColumnInfoForCollection[item.Name] = item;
            }
        }
    }
}
