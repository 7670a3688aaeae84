/*
 * Defines the layout of six IO module tables (a file index, the table ENG_IOM_CMN, a node table
 * and three module-specific tables) as string constants and six structures: each table's ordered
 * columns, the tables each column appears in, each table's key lists, nine table relations, and
 * two maps from column name to ColumnInfo. The constructor creates the empty containers and fills
 * them in a fixed order; the two column-name maps are derived from the table-to-columns map, so
 * they are filled after it. GetRootTable and GetPrimaryKeyNameList answer from the schema map,
 * while the name getters return constants. The data-contract members carry the whole layout
 * together with its Version.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{
    /// <summary>
    /// The process (non-safety) IO module tables: the same layout as <see cref="DataSetConfigurationHolderForSIOM"/>, under their own table names.
    ///
    /// Holds the table layout for one kind of I/O module database. It is built entirely in the
    /// constructor, and each instance carries its own copies of all mappings. The file index table
    /// sits at the top. The common table ENG_CMN is the parent of the other module tables.
    /// </summary>
    [Serializable]
    [DataContract]
    public class DataSetConfigurationHolderForIOM : IDataSetConfigurationHolder
    {
        /// <summary>
        /// GetName returns this text; it is not one of the table names below.
        /// </summary>
        public const string Name = "DataSetConfigurationHolderForIOM";
        /// <summary>
        /// The six table names; each table's ordered columns are set in FillTable2Column and its
        /// key lists in FillTableSchemaConfig.
        /// </summary>
        public const string ENG_FILEINDEX = "ENG_IOM_FILEINDEX";
        public const string ENG_CMN = "ENG_IOM_CMN";
        public const string ENG_NODE = "ENG_IOM_NODE";
        public const string ENG_ALR1X1 = "ENG_IOM_ALR1X1";
        public const string ENG_ALE111 = "ENG_IOM_ALE111";
        public const string ENG_PROFINET = "ENG_IOM_PROFINET";
        /// <summary>
        /// FILE_ID is a column of all six tables and IO_MODULE_ID of every table except the file
        /// index; both are String in each table, and the collection map leaves both out.
        /// </summary>
        public const string COMMON_FILE_ID = "FILE_ID";
        public const string COMMON_IO_MODULE_ID = "IO_MODULE_ID";

        /// <summary>
        /// Columns of the file index table only: a String path and an Int64 change set id.
        /// </summary>
        public const string ENG_FIX_REPOSITORY_RELATIVE_PATH = "REPOSITORY_RELATIVE_PATH";
        public const string ENG_FIX_CHANGE_SET_ID = "CHANGE_SET_ID";

        /// <summary>
        /// The 20 columns of ENG_IOM_CMN alone; with the two key columns the table has 22.
        /// </summary>
        public const string ENG_CMN_NODE = "NODE";
        public const string ENG_CMN_UNIT = "UNIT";
        public const string ENG_CMN_SLOT = "SLOT";
        public const string ENG_CMN_IOM_CATEGORY = "IOM_CATEGORY";
        public const string ENG_CMN_DEVICE = "DEVICE";
        public const string ENG_CMN_DUPLEX = "DUPLEX";
        public const string ENG_CMN_COMMENT = "COMMENT";
        public const string ENG_CMN_COMMAND = "COMMAND";
        public const string ENG_CMN_AUTDELEVT = "AUTDELEVT";
        public const string ENG_CMN_AUTDELTIME = "AUTDELTIME";
        public const string ENG_CMN_AUTDELNUMOFEVT = "AUTDELNUMOFEVT";
        public const string ENG_CMN_FILTER_TIME = "FILTER_TIME";
        public const string ENG_CMN_CNCTDEVICE = "CNCTDEVICE";
        public const string ENG_CMN_RS_PROJECT = "RS_PROJECT";
        public const string ENG_CMN_SCS = "SCS";
        public const string ENG_CMN_DEVICE_INDEX = "DEVICE_INDEX";
        public const string ENG_CMN_FG_DEVICE_RESET = "FG_DEVICE_RESET";
        public const string ENG_CMN_IOM_TYPE = "IOM_TYPE";
        public const string ENG_CMN_VP_PROJECT = "VP_PROJECT";
        public const string ENG_CMN_FCS = "FCS";

        /// <summary>
        /// Columns of ENG_IOM_NODE only; the list in FillTable2Column puts NCOMMANDLINE before
        /// NCOMPONENT, unlike the order here.
        /// </summary>
        public const string ENG_NOD_NCOMMENT = "NCOMMENT";
        public const string ENG_NOD_NCOMPONENT = "NCOMPONENT";
        public const string ENG_NOD_NCOMMANDLINE = "NCOMMANDLINE";
        public const string ENG_NOD_ESB_EXTENDS_NODE_BUS = "ESB_EXTENDS_NODE_BUS";
        public const string ENG_NOD_ESB_EXTENDS_TO = "ESB_EXTENDS_TO";
        public const string ENG_NOD_ESB_NIO_NODE_CONNECTION = "ESB_NIO_NODE_CONNECTION";
        public const string ENG_NOD_NODE_INTERFACE_UNIT = "NODE_INTERFACE_UNIT";
        public const string ENG_NOD_EXTERNAL_ALARM_INPUT = "EXTERNAL_ALARM_INPUT";
        public const string ENG_NOD_EXTERNAL_ALARM_NORMAL_VALUE = "EXTERNAL_ALARM_NORMAL_VALUE";

        /// <summary>
        /// Port 1 settings of ENG_IOM_ALR1X1; the port 2 block below repeats these 15 names with a
        /// _PORT2 suffix, and in both blocks the OPTION columns are String and the rest Int32.
        /// </summary>
        public const string ENG_ALR_BAUD_RATE_PORT1 = "BAUD_RATE_PORT1";
        public const string ENG_ALR_PARITY_PORT1 = "PARITY_PORT1";
        public const string ENG_ALR_DATA_BITS_PORT1 = "DATA_BITS_PORT1";
        public const string ENG_ALR_STOP_BITS_PORT1 = "STOP_BITS_PORT1";
        public const string ENG_ALR_RS_CONTROL_PORT1 = "RS_CONTROL_PORT1";
        public const string ENG_ALR_DR_CHECK_PORT1 = "DR_CHECK_PORT1";
        public const string ENG_ALR_CD_CHECK_PORT1 = "CD_CHECK_PORT1";
        public const string ENG_ALR_RESPONSE_TIMEOUT_PORT1 = "RESPONSE_TIMEOUT_PORT1";
        public const string ENG_ALR_RETRY_TIME_PORT1 = "RETRY_TIME_PORT1";
        public const string ENG_ALR_RECONNECT_INTERVAL_PORT1 = "RECONNECT_INTERVAL_PORT1";
        public const string ENG_ALR_OPTION1_PORT1 = "OPTION1_PORT1";
        public const string ENG_ALR_OPTION2_PORT1 = "OPTION2_PORT1";
        public const string ENG_ALR_OPTION3_PORT1 = "OPTION3_PORT1";
        public const string ENG_ALR_OPTION4_PORT1 = "OPTION4_PORT1";
        public const string ENG_ALR_WIRE_SETTING_PORT1 = "WIRE_SETTING_PORT1";

        public const string ENG_ALR_BAUD_RATE_PORT2 = "BAUD_RATE_PORT2";
        public const string ENG_ALR_PARITY_PORT2 = "PARITY_PORT2";
        public const string ENG_ALR_DATA_BITS_PORT2 = "DATA_BITS_PORT2";
        public const string ENG_ALR_STOP_BITS_PORT2 = "STOP_BITS_PORT2";
        public const string ENG_ALR_RS_CONTROL_PORT2 = "RS_CONTROL_PORT2";
        public const string ENG_ALR_DR_CHECK_PORT2 = "DR_CHECK_PORT2";
        public const string ENG_ALR_CD_CHECK_PORT2 = "CD_CHECK_PORT2";
        public const string ENG_ALR_RESPONSE_TIMEOUT_PORT2 = "RESPONSE_TIMEOUT_PORT2";
        public const string ENG_ALR_RETRY_TIME_PORT2 = "RETRY_TIME_PORT2";
        public const string ENG_ALR_RECONNECT_INTERVAL_PORT2 = "RECONNECT_INTERVAL_PORT2";
        public const string ENG_ALR_OPTION1_PORT2 = "OPTION1_PORT2";
        public const string ENG_ALR_OPTION2_PORT2 = "OPTION2_PORT2";
        public const string ENG_ALR_OPTION3_PORT2 = "OPTION3_PORT2";
        public const string ENG_ALR_OPTION4_PORT2 = "OPTION4_PORT2";
        public const string ENG_ALR_WIRE_SETTING_PORT2 = "WIRE_SETTING_PORT2";

        /// <summary>
        /// Six more ENG_IOM_ALR1X1 columns, all String, added after both port blocks, which brings
        /// the table to 38 columns.
        /// </summary>
        public const string ENG_ALR_CL_CHR_TIMER_PORT1 = "CL_CHR_TIMER_PORT1";
        public const string ENG_ALR_CHR_TIMER_PORT1 = "CHR_TIMER_PORT1";
        public const string ENG_ALR_STATION_NUMBER_PORT1 = "STATION_NUMBER_PORT1";

        public const string ENG_ALR_CL_CHR_TIMER_PORT2 = "CL_CHR_TIMER_PORT2";
        public const string ENG_ALR_CHR_TIMER_PORT2 = "CHR_TIMER_PORT2";
        public const string ENG_ALR_STATION_NUMBER_PORT2 = "STATION_NUMBER_PORT2";

        /// <summary>
        /// Columns of ENG_IOM_ALE111; the names carry no port suffix, so they stay distinct from
        /// the ALR1X1 ones, e.g. RESPONSE_TIMEOUT against RESPONSE_TIMEOUT_PORT1. PORT_NUMBER is
        /// String.
        /// </summary>
        public const string ENG_ALE_IP_ADDRESS = "IP_ADDRESS";
        public const string ENG_ALE_SUBNET_MASK = "SUBNET_MASK";
        public const string ENG_ALE_DEFAULT_GATEWAY = "DEFAULT_GATEWAY";
        public const string ENG_ALE_PAIRED_IP_ADDRESS = "PAIRED_IP_ADDRESS";
        public const string ENG_ALE_PAIRED_DEFAULT_GATEWAY = "PAIRED_DEFAULT_GATEWAY";
        public const string ENG_ALE_RESPONSE_TIMEOUT = "RESPONSE_TIMEOUT";
        public const string ENG_ALE_RETRY_NUM = "RETRY_NUM";
        public const string ENG_ALE_INTER_CHAR_TIMEOUT = "INTER_CHAR_TIMEOUT";
        public const string ENG_ALE_OPTION1 = "OPTION1";
        public const string ENG_ALE_OPTION2 = "OPTION2";
        public const string ENG_ALE_OPTION3 = "OPTION3";
        public const string ENG_ALE_OPTION4 = "OPTION4";
        public const string ENG_ALE_PORT_NUMBER = "PORT_NUMBER";

        /// <summary>
        /// The only column of ENG_IOM_PROFINET besides the two keys; Int32.
        /// </summary>
        public const string ENG_PROFINET_NO_RESPONSE_TIME_OF_YFGW410 = "NO_RESPONSE_TIME_OF_YFGW410";


        /// <summary>
        /// A single static instance: every holder built by the constructor refers to this same
        /// version object.
        /// </summary>
        public static readonly DataSetConfigurationVersion CurrentDataSetConfigurationVersion
            = new DataSetConfigurationVersion(1, 5, 10, "");

        public DataSetConfigurationHolderForIOM()
        {
            // The six containers must exist before the Fill methods run, since each method writes
            // into them by key.
            mappingTableName2ColumnInfo = new Dictionary<string, IList<ColumnInfo>>();
            mappingColumn2TableName = new Dictionary<string, IList<string>>();
            dicTabelSchemaList = new Dictionary<string, TableSchemaConfig>();
            mappingRelation = new List<TableRelationConfiguration>();
            mappingColumn2ColumnInfoForDB = new Dictionary<string, ColumnInfo>();
            mappingColumn2ColumnInfoForCollection = new Dictionary<string, ColumnInfo>();

            this.Version = CurrentDataSetConfigurationVersion;

            // FillTable2Column has to come first because both column-name-to-ColumnInfo maps at
            // the end are derived from the map it fills; FillColumm2Table, FillTableSchemaConfig
            // and FillRelation use only the constants.
            FillTable2Column();

            FillColumm2Table();

            FillTableSchemaConfig();

            FillRelation();

            FillMappingColumnName2ColumnInfoForDB();

            FillMappingColumnName2ColumnInfoForCollection();
        }

        /// <summary>
        /// Table name to its columns in the order added, e.g. ENG_IOM_PROFINET maps to
        /// IO_MODULE_ID, FILE_ID and its one Int32 column. The getter hands out the live
        /// dictionary, so a caller's changes alter this holder's layout.
        /// </summary>
        [DataMember]
        public Dictionary<string, IList<ColumnInfo>> mappingTableName2ColumnInfo { get; private set; }

        /// <summary>
        /// Column name to the tables holding it: FILE_ID lists six tables, IO_MODULE_ID five, and
        /// every other column one.
        /// </summary>
        [DataMember]
        public Dictionary<string, IList<string>> mappingColumn2TableName { get; private set; }

        /// <summary>
        /// Table name to its TableSchemaConfig, read by GetRootTable and GetPrimaryKeyNameList.
        /// </summary>
        [DataMember]
        public Dictionary<string, TableSchemaConfig> dicTabelSchemaList { get; private set; }

        /// <summary>
        /// The nine relations from FillRelation, in Rel1 to Rel9 order.
        /// </summary>
        [DataMember]
        public IList<TableRelationConfiguration> mappingRelation { get; private set; }

        /// <summary>
        /// All 83 distinct column names of the six tables, each mapped to a ColumnInfo.
        /// </summary>
        [DataMember]
        public Dictionary<string, ColumnInfo> mappingColumn2ColumnInfoForDB { get; private set; }

        /// <summary>
        /// The 79 column names of the five module tables, without the two key columns and without
        /// the file index table.
        /// </summary>
        [DataMember]
        public Dictionary<string, ColumnInfo> mappingColumn2ColumnInfoForCollection { get; private set; }

        /// <summary>
        /// Only ENG_IOM_CMN's primary key list is searched: "IO_MODULE_ID" returns ENG_IOM_CMN,
        /// while "FILE_ID", though it keys the file index table, throws NotFoundException like any
        /// other name.
        /// </summary>
        public string GetRootTable(string ColumnInPramaryKeys)
        {
            // The ENG_IOM_CMN entry is present after construction, since FillTableSchemaConfig
            // sets it.
            foreach (string primaryKeyName in dicTabelSchemaList[ENG_CMN].PrimaryKeyList)
            {
                if (primaryKeyName == ColumnInPramaryKeys)
                {
                    return ENG_CMN;
                }
            }
            throw new NotFoundException();
        }

        /// <summary>
        /// Set from CurrentDataSetConfigurationVersion in the constructor; a holder restored by
        /// DataContractSerializer takes it from the data, since that serializer does not run the
        /// constructor.
        /// </summary>
        [DataMember]
        public DataSetConfigurationVersion Version { get; private set; }

        public string GetFileIndexTableName()
        {
            // Returns the constant rather than a lookup, so it holds even if the public
            // dictionaries were changed.
            return ENG_FILEINDEX;
        }

        public string GetCommonTableName()
        {
            // Also a constant: ENG_IOM_CMN, the only table GetRootTable can return.
            return ENG_CMN;
        }

        public IList<string> GetPrimaryKeyNameList(string tableName)
        {
            // Null and empty names both throw ArgumentNullException, and a name not in
            // dicTabelSchemaList throws KeyNotFoundException; ENG_IOM_NODE, for example, gives a
            // list holding IO_MODULE_ID, and ENG_IOM_FILEINDEX one holding FILE_ID.
            if (string.IsNullOrEmpty(tableName))
            {
                throw new ArgumentNullException("tableName");
            }
            TableSchemaConfig tableSchemaConfig;
            if (!dicTabelSchemaList.TryGetValue(tableName, out tableSchemaConfig))
            {
                throw new KeyNotFoundException("Not found table. TableName=" + tableName);
            }
            // The list is the one held by the table's TableSchemaConfig; as built here, each holds
            // one name.
            return tableSchemaConfig.PrimaryKeyList;
        }

        public string GetName()
        {
            return Name;
        }

        private void FillTable2Column()
        {

            // Type.GetType resolves these core type names, so none of the column types here is
            // null; the order of each list is the order the table's columns are kept in.
            IList<ColumnInfo> listColFILEINDEX = new List<ColumnInfo>();
            listColFILEINDEX.Add(new ColumnInfo(COMMON_FILE_ID, Type.GetType("System.String")));
            listColFILEINDEX.Add(new ColumnInfo(ENG_FIX_REPOSITORY_RELATIVE_PATH, Type.GetType("System.String")));
            listColFILEINDEX.Add(new ColumnInfo(ENG_FIX_CHANGE_SET_ID, Type.GetType("System.Int64")));
            mappingTableName2ColumnInfo[ENG_FILEINDEX] = listColFILEINDEX;

            IList<ColumnInfo> listColCMN = new List<ColumnInfo>();
            // Module tables put IO_MODULE_ID first and FILE_ID second, while the file index table
            // starts with FILE_ID.
            listColCMN.Add(new ColumnInfo(COMMON_IO_MODULE_ID, Type.GetType("System.String")));
            listColCMN.Add(new ColumnInfo(COMMON_FILE_ID, Type.GetType("System.String")));
            listColCMN.Add(new ColumnInfo(ENG_CMN_NODE, Type.GetType("System.Int32")));
            listColCMN.Add(new ColumnInfo(ENG_CMN_UNIT, Type.GetType("System.Int32")));
            listColCMN.Add(new ColumnInfo(ENG_CMN_SLOT, Type.GetType("System.Int32")));
            listColCMN.Add(new ColumnInfo(ENG_CMN_IOM_CATEGORY, Type.GetType("System.String")));
            listColCMN.Add(new ColumnInfo(ENG_CMN_DEVICE, Type.GetType("System.String")));
            listColCMN.Add(new ColumnInfo(ENG_CMN_DUPLEX, Type.GetType("System.Int32")));
            listColCMN.Add(new ColumnInfo(ENG_CMN_COMMENT, Type.GetType("System.String")));
            listColCMN.Add(new ColumnInfo(ENG_CMN_COMMAND, Type.GetType("System.String")));
            listColCMN.Add(new ColumnInfo(ENG_CMN_AUTDELEVT, Type.GetType("System.Int32")));
            listColCMN.Add(new ColumnInfo(ENG_CMN_AUTDELTIME, Type.GetType("System.Int32")));
            listColCMN.Add(new ColumnInfo(ENG_CMN_AUTDELNUMOFEVT, Type.GetType("System.Int32")));
            listColCMN.Add(new ColumnInfo(ENG_CMN_FILTER_TIME, Type.GetType("System.Int32")));
            listColCMN.Add(new ColumnInfo(ENG_CMN_CNCTDEVICE, Type.GetType("System.String")));
            listColCMN.Add(new ColumnInfo(ENG_CMN_RS_PROJECT, Type.GetType("System.String")));
            listColCMN.Add(new ColumnInfo(ENG_CMN_SCS, Type.GetType("System.String")));
            listColCMN.Add(new ColumnInfo(ENG_CMN_DEVICE_INDEX, Type.GetType("System.Int32")));
            listColCMN.Add(new ColumnInfo(ENG_CMN_FG_DEVICE_RESET, Type.GetType("System.Int32")));
            // The module's type and VP project (the text file's header) and its FCS (the folder it
            // lies in), which IOMFileHandler and IOMPropertyFormatterBroker read and write.
            listColCMN.Add(new ColumnInfo(ENG_CMN_IOM_TYPE, Type.GetType("System.String")));
            listColCMN.Add(new ColumnInfo(ENG_CMN_VP_PROJECT, Type.GetType("System.String")));
            listColCMN.Add(new ColumnInfo(ENG_CMN_FCS, Type.GetType("System.String")));
            // Stored under the table name; assigning the same key again would replace the list,
            // not extend it.
            mappingTableName2ColumnInfo[ENG_CMN] = listColCMN;

            // Node table: 11 columns, being the two keys, seven String settings and two Int32
            // ones.
            IList<ColumnInfo> listColNode = new List<ColumnInfo>();
            listColNode.Add(new ColumnInfo(COMMON_IO_MODULE_ID, Type.GetType("System.String")));
            listColNode.Add(new ColumnInfo(COMMON_FILE_ID, Type.GetType("System.String")));
            listColNode.Add(new ColumnInfo(ENG_NOD_NCOMMENT, Type.GetType("System.String")));
            listColNode.Add(new ColumnInfo(ENG_NOD_NCOMMANDLINE, Type.GetType("System.String")));
            listColNode.Add(new ColumnInfo(ENG_NOD_NCOMPONENT, Type.GetType("System.String")));
            listColNode.Add(new ColumnInfo(ENG_NOD_ESB_EXTENDS_NODE_BUS, Type.GetType("System.String")));
            listColNode.Add(new ColumnInfo(ENG_NOD_ESB_EXTENDS_TO, Type.GetType("System.String")));
            listColNode.Add(new ColumnInfo(ENG_NOD_ESB_NIO_NODE_CONNECTION, Type.GetType("System.String")));
            listColNode.Add(new ColumnInfo(ENG_NOD_NODE_INTERFACE_UNIT, Type.GetType("System.String")));
            listColNode.Add(new ColumnInfo(ENG_NOD_EXTERNAL_ALARM_INPUT, Type.GetType("System.Int32")));
            listColNode.Add(new ColumnInfo(ENG_NOD_EXTERNAL_ALARM_NORMAL_VALUE, Type.GetType("System.Int32")));
            mappingTableName2ColumnInfo[ENG_NODE] = listColNode;

            // The 38 columns go in this order: the two keys, port 1's 15, port 2's 15, then the
            // six String timer and station number columns.
            IList<ColumnInfo> listColAlr1x1 = new List<ColumnInfo>();
            listColAlr1x1.Add(new ColumnInfo(COMMON_IO_MODULE_ID, Type.GetType("System.String")));
            listColAlr1x1.Add(new ColumnInfo(COMMON_FILE_ID, Type.GetType("System.String")));
            listColAlr1x1.Add(new ColumnInfo(ENG_ALR_BAUD_RATE_PORT1, Type.GetType("System.Int32")));
            listColAlr1x1.Add(new ColumnInfo(ENG_ALR_PARITY_PORT1, Type.GetType("System.Int32")));
            listColAlr1x1.Add(new ColumnInfo(ENG_ALR_DATA_BITS_PORT1, Type.GetType("System.Int32")));
            listColAlr1x1.Add(new ColumnInfo(ENG_ALR_STOP_BITS_PORT1, Type.GetType("System.Int32")));
            listColAlr1x1.Add(new ColumnInfo(ENG_ALR_RS_CONTROL_PORT1, Type.GetType("System.Int32")));
            listColAlr1x1.Add(new ColumnInfo(ENG_ALR_DR_CHECK_PORT1, Type.GetType("System.Int32")));
            listColAlr1x1.Add(new ColumnInfo(ENG_ALR_CD_CHECK_PORT1, Type.GetType("System.Int32")));
            listColAlr1x1.Add(new ColumnInfo(ENG_ALR_RESPONSE_TIMEOUT_PORT1, Type.GetType("System.Int32")));
            listColAlr1x1.Add(new ColumnInfo(ENG_ALR_RETRY_TIME_PORT1, Type.GetType("System.Int32")));
            listColAlr1x1.Add(new ColumnInfo(ENG_ALR_RECONNECT_INTERVAL_PORT1, Type.GetType("System.Int32")));
            listColAlr1x1.Add(new ColumnInfo(ENG_ALR_OPTION1_PORT1, Type.GetType("System.String")));
            listColAlr1x1.Add(new ColumnInfo(ENG_ALR_OPTION2_PORT1, Type.GetType("System.String")));
            listColAlr1x1.Add(new ColumnInfo(ENG_ALR_OPTION3_PORT1, Type.GetType("System.String")));
            listColAlr1x1.Add(new ColumnInfo(ENG_ALR_OPTION4_PORT1, Type.GetType("System.String")));
            listColAlr1x1.Add(new ColumnInfo(ENG_ALR_WIRE_SETTING_PORT1, Type.GetType("System.Int32")));
            listColAlr1x1.Add(new ColumnInfo(ENG_ALR_BAUD_RATE_PORT2, Type.GetType("System.Int32")));
            listColAlr1x1.Add(new ColumnInfo(ENG_ALR_PARITY_PORT2, Type.GetType("System.Int32")));
            listColAlr1x1.Add(new ColumnInfo(ENG_ALR_DATA_BITS_PORT2, Type.GetType("System.Int32")));
            listColAlr1x1.Add(new ColumnInfo(ENG_ALR_STOP_BITS_PORT2, Type.GetType("System.Int32")));
            listColAlr1x1.Add(new ColumnInfo(ENG_ALR_RS_CONTROL_PORT2, Type.GetType("System.Int32")));
            listColAlr1x1.Add(new ColumnInfo(ENG_ALR_DR_CHECK_PORT2, Type.GetType("System.Int32")));
            listColAlr1x1.Add(new ColumnInfo(ENG_ALR_CD_CHECK_PORT2, Type.GetType("System.Int32")));
            listColAlr1x1.Add(new ColumnInfo(ENG_ALR_RESPONSE_TIMEOUT_PORT2, Type.GetType("System.Int32")));
            listColAlr1x1.Add(new ColumnInfo(ENG_ALR_RETRY_TIME_PORT2, Type.GetType("System.Int32")));
            listColAlr1x1.Add(new ColumnInfo(ENG_ALR_RECONNECT_INTERVAL_PORT2, Type.GetType("System.Int32")));
            listColAlr1x1.Add(new ColumnInfo(ENG_ALR_OPTION1_PORT2, Type.GetType("System.String")));
            listColAlr1x1.Add(new ColumnInfo(ENG_ALR_OPTION2_PORT2, Type.GetType("System.String")));
            listColAlr1x1.Add(new ColumnInfo(ENG_ALR_OPTION3_PORT2, Type.GetType("System.String")));
            listColAlr1x1.Add(new ColumnInfo(ENG_ALR_OPTION4_PORT2, Type.GetType("System.String")));
            listColAlr1x1.Add(new ColumnInfo(ENG_ALR_WIRE_SETTING_PORT2, Type.GetType("System.Int32")));
            listColAlr1x1.Add(new ColumnInfo(ENG_ALR_CL_CHR_TIMER_PORT1, Type.GetType("System.String")));
            listColAlr1x1.Add(new ColumnInfo(ENG_ALR_CHR_TIMER_PORT1, Type.GetType("System.String")));
            listColAlr1x1.Add(new ColumnInfo(ENG_ALR_STATION_NUMBER_PORT1, Type.GetType("System.String")));
            listColAlr1x1.Add(new ColumnInfo(ENG_ALR_CL_CHR_TIMER_PORT2, Type.GetType("System.String")));
            listColAlr1x1.Add(new ColumnInfo(ENG_ALR_CHR_TIMER_PORT2, Type.GetType("System.String")));
            listColAlr1x1.Add(new ColumnInfo(ENG_ALR_STATION_NUMBER_PORT2, Type.GetType("System.String")));
            mappingTableName2ColumnInfo[ENG_ALR1X1] = listColAlr1x1;

            // 15 columns: the two keys, five String address columns, three Int32 columns, four
            // String options and a String PORT_NUMBER.
            IList<ColumnInfo> listColAle11 = new List<ColumnInfo>();
            listColAle11.Add(new ColumnInfo(COMMON_IO_MODULE_ID, Type.GetType("System.String")));
            listColAle11.Add(new ColumnInfo(COMMON_FILE_ID, Type.GetType("System.String")));
            listColAle11.Add(new ColumnInfo(ENG_ALE_IP_ADDRESS, Type.GetType("System.String")));
            listColAle11.Add(new ColumnInfo(ENG_ALE_SUBNET_MASK, Type.GetType("System.String")));
            listColAle11.Add(new ColumnInfo(ENG_ALE_DEFAULT_GATEWAY, Type.GetType("System.String")));
            listColAle11.Add(new ColumnInfo(ENG_ALE_PAIRED_IP_ADDRESS, Type.GetType("System.String")));
            listColAle11.Add(new ColumnInfo(ENG_ALE_PAIRED_DEFAULT_GATEWAY, Type.GetType("System.String")));
            listColAle11.Add(new ColumnInfo(ENG_ALE_RESPONSE_TIMEOUT, Type.GetType("System.Int32")));
            listColAle11.Add(new ColumnInfo(ENG_ALE_RETRY_NUM, Type.GetType("System.Int32")));
            listColAle11.Add(new ColumnInfo(ENG_ALE_INTER_CHAR_TIMEOUT, Type.GetType("System.Int32")));
            listColAle11.Add(new ColumnInfo(ENG_ALE_OPTION1, Type.GetType("System.String")));
            listColAle11.Add(new ColumnInfo(ENG_ALE_OPTION2, Type.GetType("System.String")));
            listColAle11.Add(new ColumnInfo(ENG_ALE_OPTION3, Type.GetType("System.String")));
            listColAle11.Add(new ColumnInfo(ENG_ALE_OPTION4, Type.GetType("System.String")));
            listColAle11.Add(new ColumnInfo(ENG_ALE_PORT_NUMBER, Type.GetType("System.String")));
            mappingTableName2ColumnInfo[ENG_ALE111] = listColAle11;

            // Three columns: the two keys and one Int32.
            IList<ColumnInfo> listColProfinet = new List<ColumnInfo>();
            listColProfinet.Add(new ColumnInfo(COMMON_IO_MODULE_ID, Type.GetType("System.String")));
            listColProfinet.Add(new ColumnInfo(COMMON_FILE_ID, Type.GetType("System.String")));
            listColProfinet.Add(new ColumnInfo(ENG_PROFINET_NO_RESPONSE_TIME_OF_YFGW410, Type.GetType("System.Int32")));
            // Six tables end up in the map, and each later Fill step that loops over it visits
            // exactly these.
            mappingTableName2ColumnInfo[ENG_PROFINET] = listColProfinet;


        }

        private void FillColumm2Table()
        {
            // FILE_ID and IO_MODULE_ID each get their own list naming every table they appear in,
            // in table order.
            mappingColumn2TableName[COMMON_FILE_ID] = new List<string>()
            {
                ENG_FILEINDEX,
                ENG_CMN,
                ENG_NODE,
                ENG_ALR1X1,
                ENG_ALE111,
                ENG_PROFINET
            };
            // IO_MODULE_ID leaves out the file index table, whose key is FILE_ID alone.
            mappingColumn2TableName[COMMON_IO_MODULE_ID] = new List<string>()
            {
                ENG_CMN,
                ENG_NODE,
                ENG_ALR1X1,
                ENG_ALE111,
                ENG_PROFINET
            };

            // From here on one list instance per table is shared by all of that table's own
            // columns, so changing the list through one key changes it for all of them.
            IList<string> listTableFILEINDEX = new List<string>() { ENG_FILEINDEX };
            mappingColumn2TableName[ENG_FIX_REPOSITORY_RELATIVE_PATH] = listTableFILEINDEX;
            mappingColumn2TableName[ENG_FIX_CHANGE_SET_ID] = listTableFILEINDEX;

            // ENG_IOM_CMN's 20 non-key columns, including the three listed last in
            // FillTable2Column.
            IList<string> listTableCMN = new List<string>() { ENG_CMN };
            mappingColumn2TableName[ENG_CMN_NODE] = listTableCMN;
            mappingColumn2TableName[ENG_CMN_UNIT] = listTableCMN;
            mappingColumn2TableName[ENG_CMN_SLOT] = listTableCMN;
            mappingColumn2TableName[ENG_CMN_IOM_CATEGORY] = listTableCMN;
            mappingColumn2TableName[ENG_CMN_DEVICE] = listTableCMN;
            mappingColumn2TableName[ENG_CMN_DUPLEX] = listTableCMN;
            mappingColumn2TableName[ENG_CMN_COMMENT] = listTableCMN;
            mappingColumn2TableName[ENG_CMN_COMMAND] = listTableCMN;
            mappingColumn2TableName[ENG_CMN_AUTDELEVT] = listTableCMN;
            mappingColumn2TableName[ENG_CMN_AUTDELTIME] = listTableCMN;
            mappingColumn2TableName[ENG_CMN_AUTDELNUMOFEVT] = listTableCMN;
            mappingColumn2TableName[ENG_CMN_FILTER_TIME] = listTableCMN;
            mappingColumn2TableName[ENG_CMN_CNCTDEVICE] = listTableCMN;
            mappingColumn2TableName[ENG_CMN_RS_PROJECT] = listTableCMN;
            mappingColumn2TableName[ENG_CMN_SCS] = listTableCMN;
            mappingColumn2TableName[ENG_CMN_DEVICE_INDEX] = listTableCMN;
            mappingColumn2TableName[ENG_CMN_FG_DEVICE_RESET] = listTableCMN;
            mappingColumn2TableName[ENG_CMN_IOM_TYPE] = listTableCMN;
            mappingColumn2TableName[ENG_CMN_VP_PROJECT] = listTableCMN;
            mappingColumn2TableName[ENG_CMN_FCS] = listTableCMN;

            // The nine node-only columns map to ENG_IOM_NODE alone.
            IList<string> listTableNode = new List<string>() { ENG_NODE };
            mappingColumn2TableName[ENG_NOD_NCOMMENT] = listTableNode;
            mappingColumn2TableName[ENG_NOD_NCOMPONENT] = listTableNode;
            mappingColumn2TableName[ENG_NOD_NCOMMANDLINE] = listTableNode;
            mappingColumn2TableName[ENG_NOD_ESB_EXTENDS_NODE_BUS] = listTableNode;
            mappingColumn2TableName[ENG_NOD_ESB_EXTENDS_TO] = listTableNode;
            mappingColumn2TableName[ENG_NOD_ESB_NIO_NODE_CONNECTION] = listTableNode;
            mappingColumn2TableName[ENG_NOD_NODE_INTERFACE_UNIT] = listTableNode;
            mappingColumn2TableName[ENG_NOD_EXTERNAL_ALARM_INPUT] = listTableNode;
            mappingColumn2TableName[ENG_NOD_EXTERNAL_ALARM_NORMAL_VALUE] = listTableNode;

            // All 36 non-key ALR1X1 columns share this one list.
            IList<string> listTableAlr1x1 = new List<string>() { ENG_ALR1X1 };
            mappingColumn2TableName[ENG_ALR_BAUD_RATE_PORT1] = listTableAlr1x1;
            mappingColumn2TableName[ENG_ALR_PARITY_PORT1] = listTableAlr1x1;
            mappingColumn2TableName[ENG_ALR_DATA_BITS_PORT1] = listTableAlr1x1;
            mappingColumn2TableName[ENG_ALR_STOP_BITS_PORT1] = listTableAlr1x1;
            mappingColumn2TableName[ENG_ALR_RS_CONTROL_PORT1] = listTableAlr1x1;
            mappingColumn2TableName[ENG_ALR_DR_CHECK_PORT1] = listTableAlr1x1;
            mappingColumn2TableName[ENG_ALR_CD_CHECK_PORT1] = listTableAlr1x1;
            mappingColumn2TableName[ENG_ALR_RESPONSE_TIMEOUT_PORT1] = listTableAlr1x1;
            mappingColumn2TableName[ENG_ALR_RETRY_TIME_PORT1] = listTableAlr1x1;
            mappingColumn2TableName[ENG_ALR_RECONNECT_INTERVAL_PORT1] = listTableAlr1x1;
            mappingColumn2TableName[ENG_ALR_OPTION1_PORT1] = listTableAlr1x1;
            mappingColumn2TableName[ENG_ALR_OPTION2_PORT1] = listTableAlr1x1;
            mappingColumn2TableName[ENG_ALR_OPTION3_PORT1] = listTableAlr1x1;
            mappingColumn2TableName[ENG_ALR_OPTION4_PORT1] = listTableAlr1x1;
            mappingColumn2TableName[ENG_ALR_WIRE_SETTING_PORT1] = listTableAlr1x1;
            mappingColumn2TableName[ENG_ALR_BAUD_RATE_PORT2] = listTableAlr1x1;
            mappingColumn2TableName[ENG_ALR_PARITY_PORT2] = listTableAlr1x1;
            mappingColumn2TableName[ENG_ALR_DATA_BITS_PORT2] = listTableAlr1x1;
            mappingColumn2TableName[ENG_ALR_STOP_BITS_PORT2] = listTableAlr1x1;
            mappingColumn2TableName[ENG_ALR_RS_CONTROL_PORT2] = listTableAlr1x1;
            mappingColumn2TableName[ENG_ALR_DR_CHECK_PORT2] = listTableAlr1x1;
            mappingColumn2TableName[ENG_ALR_CD_CHECK_PORT2] = listTableAlr1x1;
            mappingColumn2TableName[ENG_ALR_RESPONSE_TIMEOUT_PORT2] = listTableAlr1x1;
            mappingColumn2TableName[ENG_ALR_RETRY_TIME_PORT2] = listTableAlr1x1;
            mappingColumn2TableName[ENG_ALR_RECONNECT_INTERVAL_PORT2] = listTableAlr1x1;
            mappingColumn2TableName[ENG_ALR_OPTION1_PORT2] = listTableAlr1x1;
            mappingColumn2TableName[ENG_ALR_OPTION2_PORT2] = listTableAlr1x1;
            mappingColumn2TableName[ENG_ALR_OPTION3_PORT2] = listTableAlr1x1;
            mappingColumn2TableName[ENG_ALR_OPTION4_PORT2] = listTableAlr1x1;
            mappingColumn2TableName[ENG_ALR_WIRE_SETTING_PORT2] = listTableAlr1x1;
            mappingColumn2TableName[ENG_ALR_CL_CHR_TIMER_PORT1] = listTableAlr1x1;
            mappingColumn2TableName[ENG_ALR_CHR_TIMER_PORT1] = listTableAlr1x1;
            mappingColumn2TableName[ENG_ALR_STATION_NUMBER_PORT1] = listTableAlr1x1;
            mappingColumn2TableName[ENG_ALR_CL_CHR_TIMER_PORT2] = listTableAlr1x1;
            mappingColumn2TableName[ENG_ALR_CHR_TIMER_PORT2] = listTableAlr1x1;
            mappingColumn2TableName[ENG_ALR_STATION_NUMBER_PORT2] = listTableAlr1x1;

            // The 13 non-key ALE111 columns share this one list.
            IList<string> listTableAle111 = new List<string>() { ENG_ALE111 };
            mappingColumn2TableName[ENG_ALE_IP_ADDRESS] = listTableAle111;
            mappingColumn2TableName[ENG_ALE_SUBNET_MASK] = listTableAle111;
            mappingColumn2TableName[ENG_ALE_DEFAULT_GATEWAY] = listTableAle111;
            mappingColumn2TableName[ENG_ALE_PAIRED_IP_ADDRESS] = listTableAle111;
            mappingColumn2TableName[ENG_ALE_PAIRED_DEFAULT_GATEWAY] = listTableAle111;
            mappingColumn2TableName[ENG_ALE_RESPONSE_TIMEOUT] = listTableAle111;
            mappingColumn2TableName[ENG_ALE_RETRY_NUM] = listTableAle111;
            mappingColumn2TableName[ENG_ALE_INTER_CHAR_TIMEOUT] = listTableAle111;
            mappingColumn2TableName[ENG_ALE_OPTION1] = listTableAle111;
            mappingColumn2TableName[ENG_ALE_OPTION2] = listTableAle111;
            mappingColumn2TableName[ENG_ALE_OPTION3] = listTableAle111;
            mappingColumn2TableName[ENG_ALE_OPTION4] = listTableAle111;
            mappingColumn2TableName[ENG_ALE_PORT_NUMBER] = listTableAle111;

            // A single-column list, still its own instance like the others.
            IList<string> listTableProfinet = new List<string>() { ENG_PROFINET };
            mappingColumn2TableName[ENG_PROFINET_NO_RESPONSE_TIME_OF_YFGW410] = listTableProfinet;

        }

        private void FillTableSchemaConfig()
        {
            // Each table gets a one-item first list and a one-item second list for
            // TableSchemaConfig; for the file index table these are FILE_ID and the relative path.
            IList<string> listPrimaryTableFILEINDEX = new List<string>();
            IList<string> listForeignTableFILEINDEX = new List<string>();
            listPrimaryTableFILEINDEX.Add(COMMON_FILE_ID);
            listForeignTableFILEINDEX.Add(ENG_FIX_REPOSITORY_RELATIVE_PATH);
            // The file index table's primary key is FILE_ID, a name GetRootTable does not accept.
            dicTabelSchemaList[ENG_FILEINDEX]
                = new TableSchemaConfig(listPrimaryTableFILEINDEX, listForeignTableFILEINDEX);

            IList<string> listPrimaryTableCMN = new List<string>();
            IList<string> listForeignTableCMN = new List<string>();
            // Every module table repeats this pattern, with IO_MODULE_ID as primary key and
            // FILE_ID in the second list, using fresh lists per table rather than shared ones.
            listPrimaryTableCMN.Add(COMMON_IO_MODULE_ID);
            listForeignTableCMN.Add(COMMON_FILE_ID);
            dicTabelSchemaList[ENG_CMN]
                = new TableSchemaConfig(listPrimaryTableCMN, listForeignTableCMN);

            IList<string> listPrimaryTableNode = new List<string>();
            IList<string> listForeignTableNode = new List<string>();
            listPrimaryTableNode.Add(COMMON_IO_MODULE_ID);
            listForeignTableNode.Add(COMMON_FILE_ID);
            dicTabelSchemaList[ENG_NODE]
                = new TableSchemaConfig(listPrimaryTableNode, listForeignTableNode);

            IList<string> listPrimaryTableAlr1x1 = new List<string>();
            IList<string> listForeignTableAlr1x1 = new List<string>();
            listPrimaryTableAlr1x1.Add(COMMON_IO_MODULE_ID);
            listForeignTableAlr1x1.Add(COMMON_FILE_ID);
            dicTabelSchemaList[ENG_ALR1X1]
                = new TableSchemaConfig(listPrimaryTableAlr1x1, listForeignTableAlr1x1);

            IList<string> listPrimaryTableAle111 = new List<string>();
            IList<string> listForeignTableAle111 = new List<string>();
            listPrimaryTableAle111.Add(COMMON_IO_MODULE_ID);
            listForeignTableAle111.Add(COMMON_FILE_ID);
            dicTabelSchemaList[ENG_ALE111]
                = new TableSchemaConfig(listPrimaryTableAle111, listForeignTableAle111);

            IList<string> listPrimaryTableProfinet = new List<string>();
            IList<string> listForeignTableProfinet = new List<string>();
            listPrimaryTableProfinet.Add(COMMON_IO_MODULE_ID);
            listForeignTableProfinet.Add(COMMON_FILE_ID);
            // After this, dicTabelSchemaList holds the same six table names as
            // mappingTableName2ColumnInfo, so GetPrimaryKeyNameList accepts any of them.
            dicTabelSchemaList[ENG_PROFINET]
                = new TableSchemaConfig(listPrimaryTableProfinet, listForeignTableProfinet);
        }

        private void FillRelation()
        {
            // Each relation gives a name, then the file index side's table and column, then the
            // other side's table and column. Rel1 to Rel5 join FILE_ID of the file index to
            // FILE_ID of each of the five module tables.
            mappingRelation.Add(new TableRelationConfiguration("Rel1", ENG_FILEINDEX, COMMON_FILE_ID, ENG_CMN, COMMON_FILE_ID));
            mappingRelation.Add(new TableRelationConfiguration("Rel2", ENG_FILEINDEX, COMMON_FILE_ID, ENG_NODE, COMMON_FILE_ID));
            mappingRelation.Add(new TableRelationConfiguration("Rel3", ENG_FILEINDEX, COMMON_FILE_ID, ENG_ALR1X1, COMMON_FILE_ID));
            mappingRelation.Add(new TableRelationConfiguration("Rel4", ENG_FILEINDEX, COMMON_FILE_ID, ENG_ALE111, COMMON_FILE_ID));
            mappingRelation.Add(new TableRelationConfiguration("Rel5", ENG_FILEINDEX, COMMON_FILE_ID, ENG_PROFINET, COMMON_FILE_ID));
            // Rel6 to Rel9 join ENG_IOM_CMN's IO_MODULE_ID to the same column of the four other
            // module tables.
            mappingRelation.Add(new TableRelationConfiguration("Rel6", ENG_CMN, COMMON_IO_MODULE_ID, ENG_NODE, COMMON_IO_MODULE_ID));
            mappingRelation.Add(new TableRelationConfiguration("Rel7", ENG_CMN, COMMON_IO_MODULE_ID, ENG_ALR1X1, COMMON_IO_MODULE_ID));
            mappingRelation.Add(new TableRelationConfiguration("Rel8", ENG_CMN, COMMON_IO_MODULE_ID, ENG_ALE111, COMMON_IO_MODULE_ID));
            // Nine relations in all, and none joins the file index table through IO_MODULE_ID.
            mappingRelation.Add(new TableRelationConfiguration("Rel9", ENG_CMN, COMMON_IO_MODULE_ID, ENG_PROFINET, COMMON_IO_MODULE_ID));
        }

        private void FillMappingColumnName2ColumnInfoForDB()
        {
            // FILE_ID and IO_MODULE_ID occur in several tables, so later tables overwrite their
            // entries; whichever ColumnInfo is kept has the same name and String type. The 92
            // column entries give 83 keys.
            foreach (string tableName in mappingTableName2ColumnInfo.Keys)
            {
                foreach (ColumnInfo column in mappingTableName2ColumnInfo[tableName])
                {
                    // Keyed by name alone: a column of the same name in another table replaces the
                    // earlier entry here rather than sitting beside it.
                    mappingColumn2ColumnInfoForDB[column.Name] = column;
                }
            }
        }

        private void FillMappingColumnName2ColumnInfoForCollection()
        {
            foreach (string tableName in mappingTableName2ColumnInfo.Keys)
            {
                // The file index table is skipped whole, so its relative path and change set
                // columns never reach this map.
                if(!tableName.Equals(ENG_FILEINDEX))
                {
                    foreach (ColumnInfo column in mappingTableName2ColumnInfo[tableName])
                    {
                        // Key columns are dropped too, which leaves 20 + 9 + 36 + 13 + 1 = 79
                        // entries, each the same ColumnInfo object as in the DB map.
                        if (!column.Name.Equals(COMMON_IO_MODULE_ID) && !column.Name.Equals(COMMON_FILE_ID))
                        {
                            // An index write, so a later table's ColumnInfo would replace an
                            // earlier one of the same name.
                            mappingColumn2ColumnInfoForCollection[column.Name] = column;
                        }
                    }
                }
            }
        }
    }
}
