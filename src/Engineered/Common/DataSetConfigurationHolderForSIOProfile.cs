/*
 * Describes, as fixed data, how SIO profile records are laid out across a file-index table and a
 * common profile table, which column is read from XML files, and which column is added when RDB
 * and XML data are merged. The constructor fills six collections, one per private Create method,
 * and assigns Version. The Create methods only write and never read each other's output. The
 * public lookup methods only read these collections, and GetRootTable and GetPrimaryKeyNameList
 * rely on the schema entries the constructor creates. The DataMember properties carry this built
 * state through data contract serialization, which does not run the constructor, so a deserialized
 * instance holds whatever the serialized data held.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{
    /// <summary>
    /// daltaRix-ECより／にエンジニアリングデータを抽出／還元する処理が使用する、エンジニアリングデータ(SIO Profile)を格納する処理／XMLファイルとRDBのデータセットの対応関係に関する設定クラス
    /// </summary>
    [Serializable]
    [DataContract]
    public class DataSetConfigurationHolderForSIOProfile : IDataSetConfigurationHolder
    {
        /// <summary>
        /// クラスを特定するための固定値
        /// </summary>
        public const string Name = "DataSetConfigurationHolderForSIOProfile";

        /// <summary>取得対象テーブル名(CHANGE_SET_ID/FILE_ID管理)</summary>
        public const string PROFILE_TBL_FILEINDEX = "ENG_SIO_PROFILE_FILEINDEX";

        /// <summary>取得対象テーブル名(共通信号属性)</summary>
        public const string PROFILE_TBL_CMN = "ENG_SIO_PROFILE";

        /// <summary>FILE_IDカラム名</summary>
        public const string PROFILE_FIT_FILE_ID = "FILE_ID";

        /// <summary>リポジトリ相対パスカラム名</summary>
        public const string PROFILE_FIT_RPR_COLUMN = "REPOSITORY_RELATIVE_PATH";

        /// <summary>CHANGE_SET_IDカラム名</summary>
        public const string PROFILE_FIT_CHANGE_SET_ID_COLUMN = "CHANGE_SET_ID";

        /// <summary>IO_PROFILE_IDカラム名</summary>
        public const string PROFILE_CMN_IO_PROFILE_ID = "IO_PROFILE_ID";
        /// <summary>FILE_IDカラム名</summary>
        public const string PROFILE_CMN_FILE_ID = "FILE_ID";
        /// <summary>IO_PROFILE_LAST_MODIFIED_TOKENカラム名</summary>
        public const string PROFILE_CMN_IO_PROFILE_LAST_MODIFIED_TOKEN = "IO_PROFILE_LAST_MODIFIED_TOKEN";
        /// <summary>PROFILE_NAMEカラム名</summary>
        public const string PROFILE_CMN_PROFILE_NAME = "PROFILE_NAME";
        /// <summary>IO_TYPEカラム名</summary>
        public const string PROFILE_CMN_IO_TYPE = "IO_TYPE";
        /// <summary>PROFILE_COMMENTカラム名</summary>
        public const string PROFILE_CMN_PROFILE_COMMENT = "PROFILE_COMMENT";
        /// <summary>IOM_TYPEカラム名</summary>
        public const string PROFILE_CMN_IOM_TYPE = "IOM_TYPE";
        /// <summary>IOM_CATEGORYカラム名</summary>
        public const string PROFILE_CMN_IOM_CATEGORY = "IOM_CATEGORY";
        /// <summary>SIGNAL_TYPEカラム名</summary>
        public const string PROFILE_CMN_SIGNAL_TYPE = "SIGNAL_TYPE";
        /// <summary>SIGNAL_TYPE_ISカラム名</summary>
        public const string PROFILE_CMN_SIGNAL_TYPE_IS = "SIGNAL_TYPE_IS";
        /// <summary>SIGNAL_CONVERSIONカラム名</summary>
        public const string PROFILE_CMN_SIGNAL_CONVERSION = "SIGNAL_CONVERSION";
        /// <summary>LOWER_RANGE_LIMITカラム名</summary>
        public const string PROFILE_CMN_LOWER_RANGE_LIMIT = "LOWER_RANGE_LIMIT";
        /// <summary>UPPER_RANGE_LIMITカラム名</summary>
        public const string PROFILE_CMN_UPPER_RANGE_LIMIT = "UPPER_RANGE_LIMIT";
        /// <summary>ENGINEERING_UNITカラム名</summary>
        public const string PROFILE_CMN_ENGINEERING_UNIT = "ENGINEERING_UNIT";
        /// <summary>WIRE_TYPEカラム名</summary>
        public const string PROFILE_CMN_WIRE_TYPE = "WIRE_TYPE";
        /// <summary>DEVICE_OFF_ON_VARIABLE_NAMEカラム名</summary>
        public const string PROFILE_CMN_DEVICE_OFF_ON_VARIABLE_NAME = "DEVICE_OFF_ON_VARIABLE_NAME";
        /// <summary>RESET_IDカラム名</summary>
        public const string PROFILE_CMN_RESET_ID = "RESET_ID";
        /// <summary>INPUT_PROCESSING_FAULTカラム名</summary>
        public const string PROFILE_CMN_INPUT_PROCESSING_FAULT = "INPUT_PROCESSING_FAULT";
        /// <summary>INPUT_VALUE_FAULTカラム名</summary>
        public const string PROFILE_CMN_INPUT_VALUE_FAULT = "INPUT_VALUE_FAULT";
        /// <summary>INPUT_PROCESS_TRANSMITTER_FAULTカラム名</summary>
        public const string PROFILE_CMN_INPUT_PROCESS_TRANSMITTER_FAULT = "INPUT_PROCESS_TRANSMITTER_FAULT";
        /// <summary>DETECT_IOP_HIGHカラム名</summary>
        public const string PROFILE_CMN_DETECT_IOP_HIGH = "DETECT_IOP_HIGH";
        /// <summary>DETECT_IOP_LOWカラム名</summary>
        public const string PROFILE_CMN_DETECT_IOP_LOW = "DETECT_IOP_LOW";
        /// <summary>IOP_HIGH_LIMITカラム名</summary>
        public const string PROFILE_CMN_IOP_HIGH_LIMIT = "IOP_HIGH_LIMIT";
        /// <summary>IOP_LOW_LIMITカラム名</summary>
        public const string PROFILE_CMN_IOP_LOW_LIMIT = "IOP_LOW_LIMIT";
        /// <summary>DETECT_TRANSMITTER_FAULT_HIGHカラム名</summary>
        public const string PROFILE_CMN_DETECT_TRANSMITTER_FAULT_HIGH = "DETECT_TRANSMITTER_FAULT_HIGH";
        /// <summary>DETECT_TRANSMITTER_FAULT_LOWカラム名</summary>
        public const string PROFILE_CMN_DETECT_TRANSMITTER_FAULT_LOW = "DETECT_TRANSMITTER_FAULT_LOW";
        /// <summary>THRESHOLD_TRANSMITTER_FAULT_Hカラム名</summary>
        public const string PROFILE_CMN_THRESHOLD_TRANSMITTER_FAULT_H = "THRESHOLD_TRANSMITTER_FAULT_H";
        /// <summary>THRESHOLD_TRANSMITTER_FAULT_Lカラム名</summary>
        public const string PROFILE_CMN_THRESHOLD_TRANSMITTER_FAULT_L = "THRESHOLD_TRANSMITTER_FAULT_L";
        /// <summary>FIELD_POWER_DIAGNOSISカラム名</summary>
        public const string PROFILE_CMN_FIELD_POWER_DIAGNOSIS = "FIELD_POWER_DIAGNOSIS";
        /// <summary>REF_JUNCTION_COMPENSATIONカラム名</summary>
        public const string PROFILE_CMN_REF_JUNCTION_COMPENSATION = "REF_JUNCTION_COMPENSATION";
        /// <summary>BURNOUTカラム名</summary>
        public const string PROFILE_CMN_BURNOUT = "BURNOUT";
        /// <summary>OFF_DELAY_OF_IOP_TRNSカラム名</summary>
        public const string PROFILE_CMN_OFF_DELAY_OF_IOP_TRNS = "OFF_DELAY_OF_IOP_TRNS";
        /// <summary>AIO_DI_SHUTOFF_SWITCHカラム名</summary>
        public const string PROFILE_CMN_AIO_DI_SHUTOFF_SWITCH = "AIO_DI_SHUTOFF_SWITCH";
        /// <summary>OUTPUT_SHUTOFF_SWITCHカラム名</summary>
        public const string PROFILE_CMN_OUTPUT_SHUTOFF_SWITCH = "OUTPUT_SHUTOFF_SWITCH";
        /// <summary>OUTPUT_PROCESSING_FAULTカラム名</summary>
        public const string PROFILE_CMN_OUTPUT_PROCESSING_FAULT = "OUTPUT_PROCESSING_FAULT";
        /// <summary>OUTPUT_VALUE_FAULTカラム名</summary>
        public const string PROFILE_CMN_OUTPUT_VALUE_FAULT = "OUTPUT_VALUE_FAULT";
        /// <summary>TIGHT_SHUT_FULL_OPENカラム名</summary>
        public const string PROFILE_CMN_TIGHT_SHUT_FULL_OPEN = "TIGHT_SHUT_FULL_OPEN";
        /// <summary>TIGHT_SHUT_VALUEカラム名</summary>
        public const string PROFILE_CMN_TIGHT_SHUT_VALUE = "TIGHT_SHUT_VALUE";
        /// <summary>FULL_OPEN_VALUEカラム名</summary>
        public const string PROFILE_CMN_FULL_OPEN_VALUE = "FULL_OPEN_VALUE";
        /// <summary>DETECT_SHORT_CIRCUITカラム名</summary>
        public const string PROFILE_CMN_DETECT_SHORT_CIRCUIT = "DETECT_SHORT_CIRCUIT";
        /// <summary>DETECT_DISCONNECTIONカラム名</summary>
        public const string PROFILE_CMN_DETECT_DISCONNECTION = "DETECT_DISCONNECTION";
        /// <summary>DETECT_CONNECTION_ERRORカラム名</summary>
        public const string PROFILE_CMN_DETECT_CONNECTION_ERROR = "DETECT_CONNECTION_ERROR";
        /// <summary>PULSE_TESTカラム名</summary>
        public const string PROFILE_CMN_PULSE_TEST = "PULSE_TEST";
        /// <summary>PULSE_TEST_OFFカラム名</summary>
        public const string PROFILE_CMN_PULSE_TEST_OFF = "PULSE_TEST_OFF";
        /// <summary>PULSE_TEST_ONカラム名</summary>
        public const string PROFILE_CMN_PULSE_TEST_ON = "PULSE_TEST_ON";
        /// <summary>LOW_VOLTAGE_PULSE_TEST_ONカラム名</summary>
        public const string PROFILE_CMN_LOW_VOLTAGE_PULSE_TEST_ON = "LOW_VOLTAGE_PULSE_TEST_ON";
        /// <summary>SOERカラム名</summary>
        public const string PROFILE_CMN_SOER = "SOER";
        /// <summary>TRIP_SIGNALカラム名</summary>
        public const string PROFILE_CMN_TRIP_SIGNAL = "TRIP_SIGNAL";
        /// <summary>COMMANDカラム名</summary>
        public const string PROFILE_CMN_COMMAND = "COMMAND";

        /// <summary>現行(最新)版本のデータセットの構成情報</summary>
        public static readonly DataSetConfigurationVersion CurrentDataSetConfigurationVersion = new DataSetConfigurationVersion(1, 7, 0, "");

        /// <summary>
        /// SIO Profileの共通テーブルのカラム一覧
        /// </summary>
        public static readonly IList<string> SIO_PROFILE_COLUMN_LIST = new List<string>()
        {
            PROFILE_CMN_IO_PROFILE_ID,
            PROFILE_CMN_FILE_ID,
            PROFILE_CMN_IO_PROFILE_LAST_MODIFIED_TOKEN,
            PROFILE_CMN_PROFILE_NAME,
            PROFILE_CMN_IO_TYPE,
            PROFILE_CMN_PROFILE_COMMENT,
            PROFILE_CMN_IOM_TYPE,
            PROFILE_CMN_IOM_CATEGORY,
            PROFILE_CMN_SIGNAL_TYPE,
            PROFILE_CMN_SIGNAL_TYPE_IS,
            PROFILE_CMN_SIGNAL_CONVERSION,
            PROFILE_CMN_LOWER_RANGE_LIMIT,
            PROFILE_CMN_UPPER_RANGE_LIMIT,
            PROFILE_CMN_ENGINEERING_UNIT,
            PROFILE_CMN_WIRE_TYPE,
            PROFILE_CMN_DEVICE_OFF_ON_VARIABLE_NAME,
            PROFILE_CMN_RESET_ID,
            PROFILE_CMN_INPUT_PROCESSING_FAULT,
            PROFILE_CMN_INPUT_VALUE_FAULT,
            PROFILE_CMN_INPUT_PROCESS_TRANSMITTER_FAULT,
            PROFILE_CMN_DETECT_IOP_HIGH,
            PROFILE_CMN_DETECT_IOP_LOW,
            PROFILE_CMN_IOP_HIGH_LIMIT,
            PROFILE_CMN_IOP_LOW_LIMIT,
            PROFILE_CMN_DETECT_TRANSMITTER_FAULT_HIGH,
            PROFILE_CMN_DETECT_TRANSMITTER_FAULT_LOW,
            PROFILE_CMN_THRESHOLD_TRANSMITTER_FAULT_H,
            PROFILE_CMN_THRESHOLD_TRANSMITTER_FAULT_L,
            PROFILE_CMN_FIELD_POWER_DIAGNOSIS,
            PROFILE_CMN_REF_JUNCTION_COMPENSATION,
            PROFILE_CMN_BURNOUT,
            PROFILE_CMN_OFF_DELAY_OF_IOP_TRNS,
            PROFILE_CMN_AIO_DI_SHUTOFF_SWITCH,
            PROFILE_CMN_OUTPUT_SHUTOFF_SWITCH,
            PROFILE_CMN_OUTPUT_PROCESSING_FAULT,
            PROFILE_CMN_OUTPUT_VALUE_FAULT,
            PROFILE_CMN_TIGHT_SHUT_FULL_OPEN,
            PROFILE_CMN_TIGHT_SHUT_VALUE,
            PROFILE_CMN_FULL_OPEN_VALUE,
            PROFILE_CMN_DETECT_SHORT_CIRCUIT,
            PROFILE_CMN_DETECT_DISCONNECTION,
            PROFILE_CMN_DETECT_CONNECTION_ERROR,
            PROFILE_CMN_PULSE_TEST,
            PROFILE_CMN_PULSE_TEST_OFF,
            PROFILE_CMN_PULSE_TEST_ON,
            PROFILE_CMN_LOW_VOLTAGE_PULSE_TEST_ON,
            PROFILE_CMN_SOER,
            PROFILE_CMN_TRIP_SIGNAL,
            PROFILE_CMN_COMMAND
        };

        /// <summary>テーブル名をキーにしたカラム一覧情報</summary>
        [DataMember]
        public Dictionary<string, IList<ColumnInfo>> mappingTableName2ColumnInfo
        {
            // Keyed by the two table-name constants; each value lists that table's columns with
            // their .NET types, in the order CreateTable2Column adds them.
            get;
            // The private setter means only the constructor here, or a serializer, can replace the
            // dictionary, though callers can still change its contents.
            private set;
        }

        /// <summary>カラム名をキーにしたテーブル名一覧情報</summary>
        [DataMember]
        public Dictionary<string, IList<string>> mappingColumn2TableName
        {
            // Reverse lookup from column name to the tables that hold it; many keys share one list
            // instance, so changing the list behind one key changes it for every key that shares
            // it.
            get;
            private set;
        }

        /// <summary>取得対象テーブルのスキーマ定義情報</summary>
        [DataMember]
        public Dictionary<string, TableSchemaConfig> dicTabelSchemaList
        {
            // GetRootTable indexes this with PROFILE_TBL_CMN directly, so that entry must exist or
            // the lookup throws KeyNotFoundException.
            get;
            private set;
        }

        /// <summary>テーブル間のリレーション一覧情報</summary>
        [DataMember]
        public IList<TableRelationConfiguration> mappingRelation
        {
            // Holds exactly one relation after construction, the FILE_ID join built in
            // CreateRelation.
            get;
            private set;
        }

        /// <summary>
        /// カラム名をキーにしたカラム情報一覧
        /// </summary>
        public Dictionary<string, ColumnInfo> mappingColumn2ColumnInfoForDB
        {
            // Any read throws NotSupportedException, so code working through
            // IDataSetConfigurationHolder must not read this property on this holder; it carries
            // no DataMember and is not serialized.
            get { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Same as the DB variant above: reading this throws NotSupportedException and it is not
        /// part of the data contract.
        /// </summary>
        public Dictionary<string, ColumnInfo> mappingColumn2ColumnInfoForCollection
        {
            get { throw new NotSupportedException(); }
        }

        /// <summary>XML型ファイルから抽出する場合確認するバージョン情報</summary>
        [DataMember]
        public DataSetConfigurationVersion Version
        {
            // Set in the constructor to the static CurrentDataSetConfigurationVersion, built from
            // 1, 7, 0, so every instance refers to the same version object.
            get;
            private set;
        }

        /// <summary>XML型ファイルから検索対象とするデータが格納している列の情報一覧</summary>
        [DataMember]
        public IList<ColumnInfo> mappingXmlFileColumnInfo
        {
            // Holds a single entry, IO_PROFILE_ID as string, so only that column is taken from XML
            // files.
            get;
            private set;
        }

        /// <summary>RDB／XML型ファイルのデータをマージした場合のカラム情報一覧</summary>
        [DataMember]
        public IList<ColumnInfo> mappingMergedColumnInfo
        {
            // Holds a single entry, the repository relative path as string, added when RDB and XML
            // data are merged.
            get;
            private set;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DataSetConfigurationHolderForSIOProfile()
        {
            // All six collections are created before any Create method runs, because those methods
            // write into them with Add or the indexer and would throw NullReferenceException on a
            // null collection.
            mappingTableName2ColumnInfo = new Dictionary<string, IList<ColumnInfo>>();
            mappingColumn2TableName = new Dictionary<string, IList<string>>();
            dicTabelSchemaList = new Dictionary<string, TableSchemaConfig>();
            mappingRelation = new List<TableRelationConfiguration>();
            mappingXmlFileColumnInfo = new List<ColumnInfo>();
            mappingMergedColumnInfo = new List<ColumnInfo>();

            // Assigns the shared static instance rather than a new one, so every holder reports
            // the same current version.
            this.Version = DataSetConfigurationHolderForSIOProfile.CurrentDataSetConfigurationVersion;
            // The Create calls can run in any order, since each fills only its own collection and
            // reads none of the others.
            CreateTable2Column();
            // Builds the column-to-tables lookup; its keys mirror the columns registered in the
            // previous step.
            CreateColumm2Table();
            // Builds the primary-key and not-null lists that GetRootTable and
            // GetPrimaryKeyNameList read.
            CreateTableSchemaConfig();
            CreateRelation();
            // The XML and merged column lists are filled last, with one entry each.
            CreateXmlFileColumn();
            CreateMergedColumn();
        }

        /// <summary>
        /// 指定カラムが主キーに含まれる場合、SIO Profileの共通テーブルの名称を取得する
        /// </summary>
        /// <returns>
        /// SIO Profileの共通テーブルの名称
        /// </returns>
        public string GetRootTable(string ColumnInPramaryKeys)
        {
            // Only the common table's primary keys are searched; despite its name, pkTableName
            // holds a column name. With the schema built here that list is just IO_PROFILE_ID, so
            // "IO_PROFILE_ID" returns "ENG_SIO_PROFILE".
            foreach (string pkTableName in this.dicTabelSchemaList[PROFILE_TBL_CMN].PrimaryKeyList)
            {
                // Plain string equality, so the match is ordinal and case-sensitive;
                // "io_profile_id" does not match, and a null argument matches nothing.
                if (pkTableName == ColumnInPramaryKeys)
                {
                    // The result is always the common table, never the file-index table, even
                    // though it also has a primary key.
                    return DataSetConfigurationHolderForSIOProfile.PROFILE_TBL_CMN;
                }
            }

            // Reached for any column that is not a common-table key; for example, "FILE_ID" ends
            // here, because the file-index table's keys are never checked.
            throw new NotFoundException();
        }

        /// <summary>
        /// Returns the constant "ENG_SIO_PROFILE_FILEINDEX", the table that ties FILE_ID to change
        /// set and repository path.
        /// </summary>
        public string GetFileIndexTableName()
        {
            return PROFILE_TBL_FILEINDEX;
        }

        /// <summary>
        /// Returns the constant "ENG_SIO_PROFILE", the table holding one row per IO profile.
        /// </summary>
        public string GetCommonTableName()
        {
            return PROFILE_TBL_CMN;
        }

        /// <summary>
        /// Returns the primary-key list stored in dicTabelSchemaList for the named table; for
        /// "ENG_SIO_PROFILE" that is a one-item list with IO_PROFILE_ID.
        /// </summary>
        public IList<string> GetPrimaryKeyNameList(string tableName)
        {
            // An empty string is rejected the same way as null, both with ArgumentNullException.
            if (String.IsNullOrEmpty(tableName))
            {
                throw new ArgumentNullException("tableName");
            }
            TableSchemaConfig tsc;
            // TryGetValue avoids the dictionary's own exception so the message can name the
            // missing table; only the two table constants are registered.
            if (this.dicTabelSchemaList.TryGetValue(tableName, out tsc) == false)
            {
                throw new KeyNotFoundException("Not found table. TableName=" + tableName);
            }

            // Returns the PrimaryKeyList held by the TableSchemaConfig built in
            // CreateTableSchemaConfig.
            return tsc.PrimaryKeyList;
        }

        public string GetName()
        {
            // Returns the Name constant, which equals this class's name.
            return DataSetConfigurationHolderForSIOProfile.Name;
        }

        /// <summary>
        /// テーブル名をキーにしたカラム一覧情報の情報を作成し、
        /// <see cref="DataSetConfigurationHolderForSIOProfile.mappingTableName2ColumnInfo"/> をセットする。
        /// </summary>
        private void CreateTable2Column()
        {
            // The file-index table has three columns, all typed as string: file id, repository
            // relative path and change set id.
            List<ColumnInfo> fileInfoColumn = new List<ColumnInfo>();
            fileInfoColumn.Add(new ColumnInfo(PROFILE_FIT_FILE_ID, typeof(string)));
            fileInfoColumn.Add(new ColumnInfo(PROFILE_FIT_RPR_COLUMN, typeof(string)));
            fileInfoColumn.Add(new ColumnInfo(PROFILE_FIT_CHANGE_SET_ID_COLUMN, typeof(string)));
            // Writing through the indexer replaces any existing entry instead of throwing, as Add
            // would on a duplicate key.
            this.mappingTableName2ColumnInfo[PROFILE_TBL_FILEINDEX] = fileInfoColumn;

            // Same 49 columns, in the same order, as the static SIO_PROFILE_COLUMN_LIST; a column
            // added here is absent from that list unless it is added there too.
            List<ColumnInfo> profileColumn = new List<ColumnInfo>();
            profileColumn.Add(new ColumnInfo(PROFILE_CMN_IO_PROFILE_ID, typeof(string)));
            profileColumn.Add(new ColumnInfo(PROFILE_CMN_FILE_ID, typeof(string)));
            profileColumn.Add(new ColumnInfo(PROFILE_CMN_IO_PROFILE_LAST_MODIFIED_TOKEN, typeof(string)));
            profileColumn.Add(new ColumnInfo(PROFILE_CMN_PROFILE_NAME, typeof(string)));
            profileColumn.Add(new ColumnInfo(PROFILE_CMN_IO_TYPE, typeof(string)));
            profileColumn.Add(new ColumnInfo(PROFILE_CMN_PROFILE_COMMENT, typeof(string)));
            profileColumn.Add(new ColumnInfo(PROFILE_CMN_IOM_TYPE, typeof(string)));
            profileColumn.Add(new ColumnInfo(PROFILE_CMN_IOM_CATEGORY, typeof(string)));
            profileColumn.Add(new ColumnInfo(PROFILE_CMN_SIGNAL_TYPE, typeof(string)));
            profileColumn.Add(new ColumnInfo(PROFILE_CMN_SIGNAL_TYPE_IS, typeof(string)));
            profileColumn.Add(new ColumnInfo(PROFILE_CMN_SIGNAL_CONVERSION, typeof(string)));
            profileColumn.Add(new ColumnInfo(PROFILE_CMN_LOWER_RANGE_LIMIT, typeof(string)));
            profileColumn.Add(new ColumnInfo(PROFILE_CMN_UPPER_RANGE_LIMIT, typeof(string)));
            profileColumn.Add(new ColumnInfo(PROFILE_CMN_ENGINEERING_UNIT, typeof(string)));
            profileColumn.Add(new ColumnInfo(PROFILE_CMN_WIRE_TYPE, typeof(string)));
            profileColumn.Add(new ColumnInfo(PROFILE_CMN_DEVICE_OFF_ON_VARIABLE_NAME, typeof(string)));
            // RESET_ID is one of only two int columns in the common table; the other is
            // OFF_DELAY_OF_IOP_TRNS.
            profileColumn.Add(new ColumnInfo(PROFILE_CMN_RESET_ID, typeof(int)));
            profileColumn.Add(new ColumnInfo(PROFILE_CMN_INPUT_PROCESSING_FAULT, typeof(string)));
            profileColumn.Add(new ColumnInfo(PROFILE_CMN_INPUT_VALUE_FAULT, typeof(string)));
            profileColumn.Add(new ColumnInfo(PROFILE_CMN_INPUT_PROCESS_TRANSMITTER_FAULT, typeof(string)));
            profileColumn.Add(new ColumnInfo(PROFILE_CMN_DETECT_IOP_HIGH, typeof(string)));
            profileColumn.Add(new ColumnInfo(PROFILE_CMN_DETECT_IOP_LOW, typeof(string)));
            // Limit and threshold columns such as this one are typed as string, not numeric, so no
            // numeric conversion is implied by this mapping.
            profileColumn.Add(new ColumnInfo(PROFILE_CMN_IOP_HIGH_LIMIT, typeof(string)));
            profileColumn.Add(new ColumnInfo(PROFILE_CMN_IOP_LOW_LIMIT, typeof(string)));
            profileColumn.Add(new ColumnInfo(PROFILE_CMN_DETECT_TRANSMITTER_FAULT_HIGH, typeof(string)));
            profileColumn.Add(new ColumnInfo(PROFILE_CMN_DETECT_TRANSMITTER_FAULT_LOW, typeof(string)));
            profileColumn.Add(new ColumnInfo(PROFILE_CMN_THRESHOLD_TRANSMITTER_FAULT_H, typeof(string)));
            profileColumn.Add(new ColumnInfo(PROFILE_CMN_THRESHOLD_TRANSMITTER_FAULT_L, typeof(string)));
            profileColumn.Add(new ColumnInfo(PROFILE_CMN_FIELD_POWER_DIAGNOSIS, typeof(string)));
            profileColumn.Add(new ColumnInfo(PROFILE_CMN_REF_JUNCTION_COMPENSATION, typeof(string)));
            profileColumn.Add(new ColumnInfo(PROFILE_CMN_BURNOUT, typeof(string)));
            // Second and last int column; every other common-table column is string.
            profileColumn.Add(new ColumnInfo(PROFILE_CMN_OFF_DELAY_OF_IOP_TRNS, typeof(int)));
            profileColumn.Add(new ColumnInfo(PROFILE_CMN_AIO_DI_SHUTOFF_SWITCH, typeof(string)));
            profileColumn.Add(new ColumnInfo(PROFILE_CMN_OUTPUT_SHUTOFF_SWITCH, typeof(string)));
            profileColumn.Add(new ColumnInfo(PROFILE_CMN_OUTPUT_PROCESSING_FAULT, typeof(string)));
            profileColumn.Add(new ColumnInfo(PROFILE_CMN_OUTPUT_VALUE_FAULT, typeof(string)));
            profileColumn.Add(new ColumnInfo(PROFILE_CMN_TIGHT_SHUT_FULL_OPEN, typeof(string)));
            profileColumn.Add(new ColumnInfo(PROFILE_CMN_TIGHT_SHUT_VALUE, typeof(string)));
            profileColumn.Add(new ColumnInfo(PROFILE_CMN_FULL_OPEN_VALUE, typeof(string)));
            profileColumn.Add(new ColumnInfo(PROFILE_CMN_DETECT_SHORT_CIRCUIT, typeof(string)));
            profileColumn.Add(new ColumnInfo(PROFILE_CMN_DETECT_DISCONNECTION, typeof(string)));
            profileColumn.Add(new ColumnInfo(PROFILE_CMN_DETECT_CONNECTION_ERROR, typeof(string)));
            profileColumn.Add(new ColumnInfo(PROFILE_CMN_PULSE_TEST, typeof(string)));
            profileColumn.Add(new ColumnInfo(PROFILE_CMN_PULSE_TEST_OFF, typeof(string)));
            profileColumn.Add(new ColumnInfo(PROFILE_CMN_PULSE_TEST_ON, typeof(string)));
            profileColumn.Add(new ColumnInfo(PROFILE_CMN_LOW_VOLTAGE_PULSE_TEST_ON, typeof(string)));
            profileColumn.Add(new ColumnInfo(PROFILE_CMN_SOER, typeof(string)));
            profileColumn.Add(new ColumnInfo(PROFILE_CMN_TRIP_SIGNAL, typeof(string)));
            profileColumn.Add(new ColumnInfo(PROFILE_CMN_COMMAND, typeof(string)));
            // After this, mappingTableName2ColumnInfo has exactly two keys, the file-index table
            // and the common table.
            this.mappingTableName2ColumnInfo[PROFILE_TBL_CMN] = profileColumn;
        }

        /// <summary>
        /// カラム名をキーにしたテーブル情報一覧情報の情報を作成し、
        /// <see cref="DataSetConfigurationHolderForSIOProfile.mappingColumn2TableName"/> をセットする。
        /// </summary>
        private void CreateColumm2Table()
        {
            // Three table lists are built once and reused as values for many keys, so keys with
            // the same tables share one list instance.
            List<string> fileInfoTableName = new List<string> { PROFILE_TBL_FILEINDEX };
            // The list for columns in both tables; the FILE_ID join in CreateRelation needs the
            // file id in both.
            List<string> allTableName = new List<string> { PROFILE_TBL_FILEINDEX, PROFILE_TBL_CMN };
            List<string> profileTableName = new List<string> { PROFILE_TBL_CMN };
            // The file id column name comes from EngineeredRDBInfo here, while the line assigning
            // PROFILE_CMN_FILE_ID uses this class's constant; if the two names are equal, the
            // later write replaces the entry with the same list and nothing throws.
            this.mappingColumn2TableName[EngineeredRDBInfo.Column.FileId.Name] = allTableName;
            // Repository path and change set id map only to the file-index table, so a query on
            // them must go through that table.
            this.mappingColumn2TableName[EngineeredRDBInfo.Column.RepositoryRelativePath.Name] = fileInfoTableName;
            this.mappingColumn2TableName[EngineeredRDBInfo.Column.ChangeSetId.Name] = fileInfoTableName;
            // From here on every common-table column maps to the single shared profileTableName
            // list.
            this.mappingColumn2TableName[PROFILE_CMN_IO_PROFILE_ID] = profileTableName;
            // FILE_ID is the only column from this class's constants that maps to both tables.
            this.mappingColumn2TableName[PROFILE_CMN_FILE_ID] = allTableName;
            this.mappingColumn2TableName[PROFILE_CMN_IO_PROFILE_LAST_MODIFIED_TOKEN] = profileTableName;
            this.mappingColumn2TableName[PROFILE_CMN_PROFILE_NAME] = profileTableName;
            this.mappingColumn2TableName[PROFILE_CMN_IO_TYPE] = profileTableName;
            this.mappingColumn2TableName[PROFILE_CMN_PROFILE_COMMENT] = profileTableName;
            this.mappingColumn2TableName[PROFILE_CMN_IOM_TYPE] = profileTableName;
            this.mappingColumn2TableName[PROFILE_CMN_IOM_CATEGORY] = profileTableName;
            this.mappingColumn2TableName[PROFILE_CMN_SIGNAL_TYPE] = profileTableName;
            this.mappingColumn2TableName[PROFILE_CMN_SIGNAL_TYPE_IS] = profileTableName;
            this.mappingColumn2TableName[PROFILE_CMN_SIGNAL_CONVERSION] = profileTableName;
            this.mappingColumn2TableName[PROFILE_CMN_LOWER_RANGE_LIMIT] = profileTableName;
            this.mappingColumn2TableName[PROFILE_CMN_UPPER_RANGE_LIMIT] = profileTableName;
            this.mappingColumn2TableName[PROFILE_CMN_ENGINEERING_UNIT] = profileTableName;
            this.mappingColumn2TableName[PROFILE_CMN_WIRE_TYPE] = profileTableName;
            this.mappingColumn2TableName[PROFILE_CMN_DEVICE_OFF_ON_VARIABLE_NAME] = profileTableName;
            // RESET_ID maps to the common table like the string columns; the column-to-table map
            // carries no types.
            this.mappingColumn2TableName[PROFILE_CMN_RESET_ID] = profileTableName;
            this.mappingColumn2TableName[PROFILE_CMN_INPUT_PROCESSING_FAULT] = profileTableName;
            this.mappingColumn2TableName[PROFILE_CMN_INPUT_VALUE_FAULT] = profileTableName;
            this.mappingColumn2TableName[PROFILE_CMN_INPUT_PROCESS_TRANSMITTER_FAULT] = profileTableName;
            this.mappingColumn2TableName[PROFILE_CMN_DETECT_IOP_HIGH] = profileTableName;
            this.mappingColumn2TableName[PROFILE_CMN_DETECT_IOP_LOW] = profileTableName;
            this.mappingColumn2TableName[PROFILE_CMN_IOP_HIGH_LIMIT] = profileTableName;
            this.mappingColumn2TableName[PROFILE_CMN_IOP_LOW_LIMIT] = profileTableName;
            this.mappingColumn2TableName[PROFILE_CMN_DETECT_TRANSMITTER_FAULT_HIGH] = profileTableName;
            this.mappingColumn2TableName[PROFILE_CMN_DETECT_TRANSMITTER_FAULT_LOW] = profileTableName;
            this.mappingColumn2TableName[PROFILE_CMN_THRESHOLD_TRANSMITTER_FAULT_H] = profileTableName;
            this.mappingColumn2TableName[PROFILE_CMN_THRESHOLD_TRANSMITTER_FAULT_L] = profileTableName;
            this.mappingColumn2TableName[PROFILE_CMN_FIELD_POWER_DIAGNOSIS] = profileTableName;
            this.mappingColumn2TableName[PROFILE_CMN_REF_JUNCTION_COMPENSATION] = profileTableName;
            this.mappingColumn2TableName[PROFILE_CMN_BURNOUT] = profileTableName;
            // OFF_DELAY_OF_IOP_TRNS, the other int column, also maps only to the common table.
            this.mappingColumn2TableName[PROFILE_CMN_OFF_DELAY_OF_IOP_TRNS] = profileTableName;
            this.mappingColumn2TableName[PROFILE_CMN_AIO_DI_SHUTOFF_SWITCH] = profileTableName;
            this.mappingColumn2TableName[PROFILE_CMN_OUTPUT_SHUTOFF_SWITCH] = profileTableName;
            this.mappingColumn2TableName[PROFILE_CMN_OUTPUT_PROCESSING_FAULT] = profileTableName;
            this.mappingColumn2TableName[PROFILE_CMN_OUTPUT_VALUE_FAULT] = profileTableName;
            this.mappingColumn2TableName[PROFILE_CMN_TIGHT_SHUT_FULL_OPEN] = profileTableName;
            this.mappingColumn2TableName[PROFILE_CMN_TIGHT_SHUT_VALUE] = profileTableName;
            this.mappingColumn2TableName[PROFILE_CMN_FULL_OPEN_VALUE] = profileTableName;
            this.mappingColumn2TableName[PROFILE_CMN_DETECT_SHORT_CIRCUIT] = profileTableName;
            this.mappingColumn2TableName[PROFILE_CMN_DETECT_DISCONNECTION] = profileTableName;
            this.mappingColumn2TableName[PROFILE_CMN_DETECT_CONNECTION_ERROR] = profileTableName;
            this.mappingColumn2TableName[PROFILE_CMN_PULSE_TEST] = profileTableName;
            this.mappingColumn2TableName[PROFILE_CMN_PULSE_TEST_OFF] = profileTableName;
            this.mappingColumn2TableName[PROFILE_CMN_PULSE_TEST_ON] = profileTableName;
            this.mappingColumn2TableName[PROFILE_CMN_LOW_VOLTAGE_PULSE_TEST_ON] = profileTableName;
            this.mappingColumn2TableName[PROFILE_CMN_SOER] = profileTableName;
            this.mappingColumn2TableName[PROFILE_CMN_TRIP_SIGNAL] = profileTableName;
            // The keys set here cover every common-table column registered in CreateTable2Column
            // plus the two columns found only in the file-index table.
            this.mappingColumn2TableName[PROFILE_CMN_COMMAND] = profileTableName;
        }

        /// <summary>
        /// テーブルスキーマ定義情報の情報を作成し、
        /// <see cref="DataSetConfigurationHolderForSIOProfile.dicTabelSchemaList"/> をセットする。
        /// </summary>
        private void CreateTableSchemaConfig()
        {
            // The file-index table's primary key is its file id column alone, so each file id
            // identifies one file-index row.
            List<string> fileInfoPkColumnNames = new List<string> { EngineeredRDBInfo.Column.FileId.Name };
            // An empty not-null list: no file-index column beyond the key is declared non-null.
            List<string> fileInfoNotNullColumnNames = new List<string> { };
            this.dicTabelSchemaList[PROFILE_TBL_FILEINDEX] = new TableSchemaConfig(fileInfoPkColumnNames, fileInfoNotNullColumnNames);

            // Despite its name, this is the common table's primary-key list, only IO_PROFILE_ID;
            // GetRootTable searches this list.
            List<string> profileColumnNames = new List<string> {DataSetConfigurationHolderForSIOProfile.PROFILE_CMN_IO_PROFILE_ID };
            // In the common table, the file id and PROFILE_NAME are declared non-null, but neither
            // is part of the primary key.
            List<string> profileNotNullColumnNames = new List<string> { EngineeredRDBInfo.Column.FileId.Name, DataSetConfigurationHolderForSIOProfile.PROFILE_CMN_PROFILE_NAME };
            // Indexer writes here too, so rebuilding replaces each table's schema instead of
            // throwing on the existing key.
            this.dicTabelSchemaList[PROFILE_TBL_CMN] = new TableSchemaConfig(profileColumnNames, profileNotNullColumnNames);
        }

        /// <summary>
        /// テーブル間のリレーション情報を作成し、
        /// <see cref="DataSetConfigurationHolderForSIOProfile.mappingRelation"/> をセットする。
        /// </summary>
        private void CreateRelation()
        {
            // The single relation, named "Rel1", joins the file-index table to the common table on
            // the file id column, passing the file-index table first and the common table second.
            this.mappingRelation.Add(new TableRelationConfiguration("Rel1", PROFILE_TBL_FILEINDEX, EngineeredRDBInfo.Column.FileId.Name, PROFILE_TBL_CMN, EngineeredRDBInfo.Column.FileId.Name));
        }

        /// <summary>
        /// XMLファイルに格納しているデータのカラム情報を作成する。
        /// </summary>
        /// <remarks>
        /// ※XMLファイルに格納している情報をstring型として取得する想定。
        /// </remarks>
        private void CreateXmlFileColumn()
        {
            // Only IO_PROFILE_ID is read from the XML file, typed as string as the remarks above
            // expect for all XML data.
            this.mappingXmlFileColumnInfo.Add(new ColumnInfo(PROFILE_CMN_IO_PROFILE_ID, typeof(string)));
        }

        /// <summary>
        /// マージしたカラム情報を作成する。
        /// </summary>
        private void CreateMergedColumn()
        {
            // The merged view adds the repository relative path, a column found only in the
            // file-index table according to mappingColumn2TableName.
            this.mappingMergedColumnInfo.Add(new ColumnInfo(EngineeredRDBInfo.Column.RepositoryRelativePath.Name, typeof(string)));
        }
    }
}
