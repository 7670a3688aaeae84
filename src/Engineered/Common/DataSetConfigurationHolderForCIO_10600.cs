/*
 * Builds and holds a fixed, serializable description of a nine-table data set: each table's
 * columns and value types, which tables each column name appears in, each table's primary key, the
 * links between tables, and the CommunicationDataType each table belongs to. The constructor
 * creates empty containers and then calls the private Fill methods in a set order, because the
 * last two maps are derived from maps filled earlier. After construction the public methods only
 * read these maps. They answer which table a key column roots, a table's primary key, which data
 * type a table maps to and back, and which non-key columns belong to each data type. Column-name
 * strings are the shared keys across every map, so two constants with the same string value stand
 * for one column.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.CommData;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{
    /// <summary>
    /// Both attribute sets are applied, so instances can be written by DataContractSerializer
    /// through the DataMember members or by serializers that honour [Serializable] through all
    /// fields. Neither path runs the constructor when reading an instance back, so a deserialized
    /// holder carries whatever maps and Version were stored rather than freshly built ones.
    /// </summary>
    [DataContract]
    [Serializable]
    public class DataSetConfigurationHolderForCIO_10600 : IDataSetConfigurationHolderForCIO, IDataSetConfigurationHolder
    {
        /// <summary>
        /// Value returned by GetName; unlike the class name it has no _10600 suffix.
        /// </summary>
        public const String Name = "DataSetConfigurationHolderForCIO";
        /// <summary>
        /// The nine table-name constants from here to REF_DEVICE_PROFIBUS are the keys of
        /// mappingTableName2ColumnInfo and dicTabelSchemaList. Every one of them except
        /// ENG_FILEINDEX is also a key of tableName2CommunicationDataType.
        /// </summary>
        public const String ENG_FILEINDEX = "ENG_CIO_FILEINDEX";
        public const String ENG_PROGRAM = "ENG_CIO_PROGRAM";
        public const String ENG_COMMUNICATION = "ENG_CIO_COMMUNICATION";
        public const String ENG_CMN = "ENG_CIO_CMN";
        /// <summary>
        /// This value and REF_DEVICE_PROFIBUS are the two table strings without a CIO segment, so
        /// table names cannot be matched by a common pattern.
        /// </summary>
        public const String REF_DEVICE_ISA100 = "REF_DEVICE_ISA100";
        public const String ENG_DIO = "ENG_CIO_DIO";
        public const String REF_CMN = "REF_CIO_CMN";
        public const String REF_DEVICE_CMN = "REF_DEVICE_CIO_CMN";
        public const String REF_DEVICE_PROFIBUS = "REF_DEVICE_PROFIBUS";
        /// <summary>
        /// Column-name constants start here. The prefix only groups them by the table they were
        /// written for, and the string value decides identity. Several values repeat across
        /// prefixes; for example PGM_CLM_SIZE and COM_CLM_SIZE are both SIZE, so each such pair is
        /// one key in every column-keyed dictionary below.
        /// </summary>
        public const String CMN_CLM_FILE_ID = "FILE_ID";
        public const String CMN_CLM_REPOSITORY_RELATIVE_PATH = "REPOSITORY_RELATIVE_PATH";
        public const String CMN_CLM_CHANGE_SET_ID = "CHANGE_SET_ID";
        /// <summary>
        /// Columns of ENG_PROGRAM, whose primary key is PROGRAM_ID.
        /// </summary>
        public const String PGM_CLM_PROGRAM_ID = "PROGRAM_ID";
        public const String PGM_CLM_PROGRAM_GROUP = "PROGRAM_GROUP";
        public const String PGM_CLM_PROGRAM_PROTOCOL = "PROGRAM_PROTOCOL";
        public const String PGM_CLM_SIZE = "SIZE";
        public const String PGM_CLM_OFFSET = "OFFSET";
        public const String PGM_CLM_VP_PROJECT = "VP_PROJECT";
        public const String PGM_CLM_FCS = "FCS";
        public const String PGM_CLM_NODE_TYPE = "NODE_TYPE";
        public const String PGM_CLM_NODE = "NODE";
        public const String PGM_CLM_SLOT = "SLOT";
        public const String PGM_CLM_IOM_CATEGORY = "IOM_CATEGORY";
        public const String PGM_CLM_IOM_TYPE = "IOM_TYPE";
        public const String PGM_CLM_DUPLEX = "DUPLEX";
        public const String PGM_CLM_ELEMENT_TYPE = "ELEMENT_TYPE";
        public const String PGM_CLM_CONNECTION_DEVICE_TYPE = "CONNECTION_DEVICE_TYPE";
        public const String PGM_CLM_PID_GROUP = "PID_GROUP";
        /// <summary>
        /// Columns of ENG_COMMUNICATION, whose primary key is COMMUNICATION_ID. Apart from the IP
        /// address, device tag, tag comment, port, station number and high-speed columns, every
        /// value here repeats a program or signal column string.
        /// </summary>
        public const String COM_CLM_COMMUNICATION_ID = "COMMUNICATION_ID";
        public const String COM_CLM_PROGRAM_GROUP = "PROGRAM_GROUP";
        public const String COM_CLM_COMMUNICATION_GROUP = "COMMUNICATION_GROUP";
        public const String COM_CLM_SIZE = "SIZE";
        public const String COM_CLM_OFFSET = "OFFSET";
        public const String COM_CLM_VP_PROJECT = "VP_PROJECT";
        public const String COM_CLM_FCS = "FCS";
        public const String COM_CLM_NODE = "NODE";
        public const String COM_CLM_SLOT = "SLOT";
        public const String COM_CLM_IP_ADDRESS = "IP_ADDRESS";
        public const String COM_CLM_CONNECTION_DEVICE_TAG = "CONNECTION_DEVICE_TAG";
        public const String COM_CLM_CONNECTION_DEVICE_TAG_COMMENT = "CONNECTION_DEVICE_TAG_COMMENT";
        public const String COM_CLM_PORT = "PORT";
        public const String COM_CLM_STATION_NUMBER = "STATION_NUMBER";
        public const String COM_CLM_HIGH_SPEED = "HIGH_SPEED";
        public const String COM_CLM_PID_GROUP = "PID_GROUP";
        /// <summary>
        /// Signal columns, spread over ENG_CMN and the five other tables that are keyed by
        /// SIGNAL_ID; FillTable2Column shows which table each belongs to.
        /// </summary>
        public const String CIO_CLM_SIGNAL_ID = "SIGNAL_ID";
        public const String CIO_CLM_PID_TAG = "PID_TAG";
        public const String CIO_CLM_IO_TYPE = "IO_TYPE";
        public const String CIO_CLM_COMMENT = "COMMENT";
        public const String CIO_CLM_LOWER_RANGE_LIMIT = "LOWER_RANGE_LIMIT";
        public const String CIO_CLM_UPPER_RANGE_LIMIT = "UPPER_RANGE_LIMIT";
        public const String CIO_CLM_ENGINEERING_UNIT = "ENGINEERING_UNIT";
        public const String CIO_CLM_IO_TAG = "IO_TAG";
        public const String CIO_CLM_VP_PROJECT = "VP_PROJECT";
        public const String CIO_CLM_FCS = "FCS";
        public const String CIO_CLM_PROGRAM_GROUP = "PROGRAM_GROUP";
        public const String CIO_CLM_COMMUNICATION_GROUP = "COMMUNICATION_GROUP";
        public const String CIO_CLM_NODE_TYPE = "NODE_TYPE";
        public const String CIO_CLM_NODE = "NODE";
        public const String CIO_CLM_SLOT = "SLOT";
        public const String CIO_CLM_IOM_CATEGORY = "IOM_CATEGORY";
        public const String CIO_CLM_IOM_TYPE = "IOM_TYPE";
        public const String CIO_CLM_DATA_GROUP = "DATA_GROUP";
        public const String CIO_CLM_BIT_POSITION = "BIT_POSITION";
        public const String CIO_CLM_WORD_POSITION = "WORD_POSITION";
        public const String CIO_CLM_COM_DEVICE_ADDRESS = "COM_DEVICE_ADDRESS";
        public const String CIO_CLM_DATA_TYPE = "DATA_TYPE";
        public const String CIO_CLM_ELEMENT_SIZE = "ELEMENT_SIZE";
        public const String CIO_CLM_BIT_WORD_ORDER = "BIT_WORD_ORDER";
        public const String CIO_CLM_ELEMENT = "ELEMENT";
        public const String CIO_CLM_FIX_ELEMENT = "FIX_ELEMENT";
        public const String CIO_CLM_IO_GROUP = "IO_GROUP";
        public const String CIO_CLM_PID_GROUP = "PID_GROUP";
        public const String CIO_CLM_ISA100_TSAPID = "ISA100_TSAPID";
        public const String CIO_CLM_ISA100_OBJECT_NAME = "ISA100_OBJECT_NAME";
        public const String CIO_CLM_ISA100_PARAMETER_NAME1 = "ISA100_PARAMETER_NAME1";
        public const String CIO_CLM_ISA100_PARAMETER_NAME2 = "ISA100_PARAMETER_NAME2";
        public const String CIO_CLM_ISA100_GW_PORT = "ISA100_GW_PORT";
        public const String CIO_CLM_SWITCH_POSITION_LABEL = "SWITCH_POSITION_LABEL";
        public const String CIO_CLM_LABEL_FORMAT = "LABEL_FORMAT";
        public const String CIO_CLM_BUTTON_COLOR1 = "BUTTON_COLOR1";
        public const String CIO_CLM_BUTTON_COLOR2 = "BUTTON_COLOR2";
        public const String CIO_CLM_SECURITY_LEVEL = "SECURITY_LEVEL";
        public const String CIO_CLM_TAG_MARK = "TAG_MARK";
        public const String CIO_CLM_UPPER_WINDOW = "UPPER_WINDOW";
        public const String CIO_CLM_HELP_WINDOW = "HELP_WINDOW";
        public const String CIO_CLM_AREA = "AREA";
        public const String CIO_CLM_PID_SHEET = "PID_SHEET";
        public const String CIO_CLM_CONNECTION_DEVICE_TYPE = "CONNECTION_DEVICE_TYPE";
        public const String CIO_CLM_SIGNAL_INPUT_CONVERSION = "SIGNAL_INPUT_CONVERSION";
        public const String CIO_CLM_GAIN = "GAIN";
        public const String CIO_CLM_BIAS = "BIAS";
        public const String CIO_CLM_SIGNAL_DIRECTION = "SIGNAL_DIRECTION";
        public const String CIO_CLM_FUNCTION_BLOCK_TAG = "FUNCTION_BLOCK_TAG";
        public const String CIO_CLM_FUNCTION_BLOCK_TAG_COMMENT = "FUNCTION_BLOCK_TAG_COMMENT";
        public const String CIO_CLM_COMPONENT_ID = "COMPONENT_ID";
        public const String CIO_CLM_INTRINSIC_SAFE = "INTRINSIC_SAFE";
        public const String CIO_CLM_EXTERNALPOWER_TO_TRANSMITTER = "EXTERNALPOWER_TO_TRANSMITTER";
        public const String CIO_CLM_INSTRUMENT_TYPE = "INSTRUMENT_TYPE";
        public const String CIO_CLM_INSTRUMENT_TYPE_DESCRIPTION = "INSTRUMENT_TYPE_DESCRIPTION";
        public const String CIO_CLM_LOOP_NAME = "LOOP_NAME";
        public const String CIO_CLM_PANEL_NAME = "PANEL_NAME";
        public const String CIO_CLM_JUNCTION_BOX_NAME = "JUNCTION_BOX_NAME";
        /// <summary>
        /// UDC01 to UDC40 are forty string columns that only REF_CMN carries.
        /// </summary>
        public const String CIO_CLM_UDC01 = "UDC01";
        public const String CIO_CLM_UDC02 = "UDC02";
        public const String CIO_CLM_UDC03 = "UDC03";
        public const String CIO_CLM_UDC04 = "UDC04";
        public const String CIO_CLM_UDC05 = "UDC05";
        public const String CIO_CLM_UDC06 = "UDC06";
        public const String CIO_CLM_UDC07 = "UDC07";
        public const String CIO_CLM_UDC08 = "UDC08";
        public const String CIO_CLM_UDC09 = "UDC09";
        public const String CIO_CLM_UDC10 = "UDC10";
        public const String CIO_CLM_UDC11 = "UDC11";
        public const String CIO_CLM_UDC12 = "UDC12";
        public const String CIO_CLM_UDC13 = "UDC13";
        public const String CIO_CLM_UDC14 = "UDC14";
        public const String CIO_CLM_UDC15 = "UDC15";
        public const String CIO_CLM_UDC16 = "UDC16";
        public const String CIO_CLM_UDC17 = "UDC17";
        public const String CIO_CLM_UDC18 = "UDC18";
        public const String CIO_CLM_UDC19 = "UDC19";
        public const String CIO_CLM_UDC20 = "UDC20";
        public const String CIO_CLM_UDC21 = "UDC21";
        public const String CIO_CLM_UDC22 = "UDC22";
        public const String CIO_CLM_UDC23 = "UDC23";
        public const String CIO_CLM_UDC24 = "UDC24";
        public const String CIO_CLM_UDC25 = "UDC25";
        public const String CIO_CLM_UDC26 = "UDC26";
        public const String CIO_CLM_UDC27 = "UDC27";
        public const String CIO_CLM_UDC28 = "UDC28";
        public const String CIO_CLM_UDC29 = "UDC29";
        public const String CIO_CLM_UDC30 = "UDC30";
        public const String CIO_CLM_UDC31 = "UDC31";
        public const String CIO_CLM_UDC32 = "UDC32";
        public const String CIO_CLM_UDC33 = "UDC33";
        public const String CIO_CLM_UDC34 = "UDC34";
        public const String CIO_CLM_UDC35 = "UDC35";
        public const String CIO_CLM_UDC36 = "UDC36";
        public const String CIO_CLM_UDC37 = "UDC37";
        public const String CIO_CLM_UDC38 = "UDC38";
        public const String CIO_CLM_UDC39 = "UDC39";
        public const String CIO_CLM_UDC40 = "UDC40";
        /// <summary>
        /// The DEVICE_ columns from here to DEVICE_PARAMETER belong only to REF_DEVICE_CMN, and
        /// PROFIBUS_MODULE_TAG belongs only to REF_DEVICE_PROFIBUS.
        /// </summary>
        public const String CIO_CLM_DEVICE_COM_TYPE = "DEVICE_COM_TYPE";
        public const String CIO_CLM_DEVICE_TAG = "DEVICE_TAG";
        public const String CIO_CLM_DEVICE_TAG_COMMENT = "DEVICE_TAG_COMMENT";
        public const String CIO_CLM_DEVICE_ID = "DEVICE_ID";
        public const String CIO_CLM_DEVICE_ADDRESS = "DEVICE_ADDRESS";
        public const String CIO_CLM_DEVICE_MANUFACTURER_ID = "DEVICE_MANUFACTURER_ID";
        public const String CIO_CLM_DEVICE_TYPE_ID = "DEVICE_TYPE_ID";
        public const String CIO_CLM_DEVICE_REVISION = "DEVICE_REVISION";
        public const String CIO_CLM_DEVICE_ROUTE_INFO1 = "DEVICE_ROUTE_INFO1";
        public const String CIO_CLM_DEVICE_ROUTE_INFO2 = "DEVICE_ROUTE_INFO2";
        public const String CIO_CLM_DEVICE_LOCATION = "DEVICE_LOCATION";
        public const String CIO_CLM_DEVICE_PARAMETER = "DEVICE_PARAMETER";
        public const String CIO_CLM_PROFIBUS_MODULE_TAG = "PROFIBUS_MODULE_TAG";
        /// <summary>
        /// A single static instance that every newly constructed holder stores as its Version; a
        /// holder read back from serialized data keeps the version it was saved with instead.
        /// </summary>
        public static readonly DataSetConfigurationVersion CurrentDataSetConfigurationVersion = new DataSetConfigurationVersion(1, 6, 0);

        /// <summary>
        /// Maps each data type to a name-keyed map of its non-key columns, built by
        /// FillMappingColumnName2ColumnInfoForCollection. It is private and only handed out as
        /// copies through GetColumnName2ColumnDicForCollection.
        /// </summary>
        [DataMember(Name = "columnInfoDictionariesForCollection")]
        Dictionary<CommunicationDataType, Dictionary<String, ColumnInfo>> columnInfoDictionariesForCollection;

        /// <summary>
        /// Maps a table name to its ordered column list. The first entry of each list is the column
        /// that dicTabelSchemaList records as that table's primary key.
        /// </summary>
        [DataMember]
        public Dictionary<String, IList<ColumnInfo>> mappingTableName2ColumnInfo { get; private set; }

        /// <summary>
        /// Maps a column name to the tables that hold a column of that name. Several keys share one
        /// list instance, so changing such a list in place changes it for every key that holds it.
        /// </summary>
        [DataMember]
        public Dictionary<String, IList<String>> mappingColumn2TableName { get; private set; }

        /// <summary>
        /// Maps a table name to its TableSchemaConfig; GetRootTable and GetPrimaryKeyNameList read
        /// it.
        /// </summary>
        [DataMember()]
        public Dictionary<String, TableSchemaConfig> dicTabelSchemaList { get; private set; }

        /// <summary>
        /// Holds the thirteen table links in the order FillRelation adds them.
        /// </summary>
        [DataMember()]
        public IList<TableRelationConfiguration> mappingRelation { get; private set; }

        /// <summary>
        /// A flat column-name index over every table. A name found in several tables keeps a single
        /// ColumnInfo here, and GetPrimaryKeyColumnInfo reads its key columns from this map.
        /// </summary>
        [DataMember()]
        public Dictionary<String, ColumnInfo> mappingColumn2ColumnInfoForDB { get; private set; }

        [DataMember()]
        public Dictionary<String, ColumnInfo> mappingColumn2ColumnInfoForCollection { get; private set; }
        
        /// <summary>
        /// Maps a table name to the data type it belongs to. ENG_FILEINDEX has no entry, and all
        /// six signal tables map to SignalDefinitions.
        /// </summary>
        [DataMember()]
        Dictionary<String, CommunicationDataType> tableName2CommunicationDataType;
        /// <summary>
        /// Set once in the constructor from CurrentDataSetConfigurationVersion; the private setter
        /// keeps callers from changing it.
        /// </summary>
        [DataMember]
        public DataSetConfigurationVersion Version { get; private set; }


        /// <summary>
        /// Builds the whole schema eagerly, so every getter can assume all maps are complete once
        /// the constructor returns.
        /// </summary>
        public DataSetConfigurationHolderForCIO_10600()
        {
            // Every container is created before any Fill call, because each Fill method writes
            // through an indexer or Add and would throw NullReferenceException on a null map.
            this.mappingTableName2ColumnInfo = new Dictionary<string, IList<ColumnInfo>>();
            this.mappingColumn2TableName = new Dictionary<string, IList<string>>();
            this.dicTabelSchemaList = new Dictionary<string, TableSchemaConfig>();
            this.mappingRelation = new List<TableRelationConfiguration>();
            this.mappingColumn2ColumnInfoForDB = new Dictionary<string, ColumnInfo>();
            this.mappingColumn2ColumnInfoForCollection = new Dictionary<string, ColumnInfo>();
            // Only the outer map is created here; FillMappingColumnName2ColumnInfoForCollection
            // creates the inner dictionaries.
            this.columnInfoDictionariesForCollection = new Dictionary<CommunicationDataType, Dictionary<String, ColumnInfo>>();
            this.tableName2CommunicationDataType = new Dictionary<string, CommunicationDataType>();

            // Stamped before the Fill calls, none of which read it.
            this.Version = CurrentDataSetConfigurationVersion;

            // Must run first, because FillMappingColumnName2ColumnInfoForDB and
            // FillMappingColumnName2ColumnInfoForCollection both iterate the table-to-column lists
            // it builds.
            this.FillTable2Column();
            this.FillColumm2Table();
            this.FillTableSchemaConfig();
            this.FillRelation();
            // Must come before FillMappingColumnName2ColumnInfoForCollection. That method looks up
            // each table's data type with the indexer and would throw KeyNotFoundException for any
            // table not yet mapped.
            this.FillTableName2CommunicationDataType();
            this.FillMappingColumnName2ColumnInfoForDB();
            // Runs last because it needs both the column lists and the table-to-type map. It adds
            // with Add, so construction fails with ArgumentException if two tables of one data
            // type ever define the same non-key column name.
            this.FillMappingColumnName2ColumnInfoForCollection();
        }

        /// <summary>
        /// Maps a key column name to the table it roots by checking only the primary keys of
        /// ENG_PROGRAM, ENG_COMMUNICATION and ENG_CMN, in that order. For example, PROGRAM_ID
        /// returns ENG_PROGRAM, and SIGNAL_ID returns ENG_CMN even though five other tables also
        /// use SIGNAL_ID as their key.
        /// </summary>
        public String GetRootTable(String ColumnInPramaryKeys)
        {
            // only find out root table
            foreach (string pkColumnName in dicTabelSchemaList[ENG_PROGRAM].PrimaryKeyList)
            {
                // String == compares ordinally and is case-sensitive, so program_id does not
                // match.
                if (pkColumnName == ColumnInPramaryKeys)
                    return ENG_PROGRAM;
            }
            // Reached only when the name is not a program key; COMMUNICATION_ID returns from this
            // loop.
            foreach (string pkColumnName in dicTabelSchemaList[ENG_COMMUNICATION].PrimaryKeyList)
            {
                if (pkColumnName == ColumnInPramaryKeys)
                    return ENG_COMMUNICATION;
            }
            // Checked last; SIGNAL_ID lands here because neither earlier table uses it as a key.
            foreach (string pkColumnName in dicTabelSchemaList[ENG_CMN].PrimaryKeyList)
            {
                if (pkColumnName == ColumnInPramaryKeys)
                    return ENG_CMN;
            }
            // Any other name ends here with NotFoundException. That includes FILE_ID, the key of
            // ENG_FILEINDEX, and null, which equals no stored key.
            throw new NotFoundException();
        }

        /// <summary>
        /// Returns the table that FillRelation links to all eight other tables through FILE_ID.
        /// </summary>
        public String GetFileIndexTableName()
        {
            return ENG_FILEINDEX;
        }

        /// <summary>
        /// Returns ENG_CMN, the same table GetTableName gives for SignalDefinitions.
        /// </summary>
        public String GetCommonTableName()
        {
            return ENG_CMN;
        }

        /// <summary>
        /// Returns the PrimaryKeyList held by the table's TableSchemaConfig, as recorded by
        /// FillTableSchemaConfig for all nine tables.
        /// </summary>
        public IList<String> GetPrimaryKeyNameList(String tableName)
        {
            // An empty string is rejected with ArgumentNullException as well as null, so callers
            // see one exception type for both.
            if (String.IsNullOrEmpty(tableName))
            {
                throw new ArgumentNullException("tableName");
            }

            TableSchemaConfig tableSchema;
            // TryGetValue lets an unknown name surface as KeyNotFoundException with the table name
            // in its message, instead of the dictionary's own exception.
            if (!this.dicTabelSchemaList.TryGetValue(tableName, out tableSchema))
            {
                throw new KeyNotFoundException("Not found table. TableName=" + tableName);
            }

            return tableSchema.PrimaryKeyList;
        }

        public String GetName()
        {
            return Name;
        }

        /// <summary>
        /// Returns the ColumnInfo of the key column for each data type, taken from the flat DB
        /// index. That index holds one entry per name, so for SignalDefinitions the SIGNAL_ID entry
        /// is whichever signal table's instance was stored last.
        /// </summary>
        public ColumnInfo GetPrimaryKeyColumnInfo(CommunicationDataType type)
        {
            switch (type)
            {
                // The indexer lookups here cannot miss, because FillTable2Column puts each of
                // these three keys at the head of its table's list.
                case CommunicationDataType.ProgramDefinitions: return this.mappingColumn2ColumnInfoForDB[PGM_CLM_PROGRAM_ID];
                case CommunicationDataType.CommunicationDefinitions: return this.mappingColumn2ColumnInfoForDB[COM_CLM_COMMUNICATION_ID];
                case CommunicationDataType.SignalDefinitions: return this.mappingColumn2ColumnInfoForDB[CIO_CLM_SIGNAL_ID];
                // Any value outside the three handled cases, including an undefined numeric cast,
                // throws ArgumentOutOfRangeException.
                default: throw new ArgumentOutOfRangeException("type");
            }
        }


        /// <summary>
        /// Returns a new dictionary with the same entries as the stored map for the type, so
        /// callers can add or remove entries without changing the holder. For ProgramDefinitions it
        /// holds 15 columns: ENG_PROGRAM's 17 minus PROGRAM_ID and FILE_ID.
        /// </summary>
        public Dictionary<String, ColumnInfo> GetColumnName2ColumnDicForCollection(CommunicationDataType type)
        {
            // Only members returned by Enum.GetValues were added, so the indexer throws
            // KeyNotFoundException for a value that is not a declared member.
            return new Dictionary<String, ColumnInfo>(this.columnInfoDictionariesForCollection[type]);
        }


        /// <summary>
        /// Maps a table name to its data type. ENG_FILEINDEX and unknown names throw
        /// InvalidDataException rather than KeyNotFoundException, and a null name makes ContainsKey
        /// throw ArgumentNullException.
        /// </summary>
        public CommunicationDataType GetCommunicationDataType(String tableName)
        {
            if (!this.tableName2CommunicationDataType.ContainsKey(tableName))
            {
                throw new InvalidDataException("Not supported tableName in CommunicationData. Table Name=" + tableName);
            }

            return this.tableName2CommunicationDataType[tableName];
        }

        /// <summary>
        /// Static reverse of GetCommunicationDataType for the three root tables only.
        /// SignalDefinitions always gives ENG_CMN, never one of the five other tables that map to
        /// the same type.
        /// </summary>
        public static String GetTableName(CommunicationDataType type)
        {
            switch (type)
            {
                case CommunicationDataType.ProgramDefinitions: return DataSetConfigurationHolderForCIO_10600.ENG_PROGRAM;
                case CommunicationDataType.CommunicationDefinitions: return DataSetConfigurationHolderForCIO_10600.ENG_COMMUNICATION;
                // The round trip GetCommunicationDataType(GetTableName(t)) == t holds for these
                // three cases, but GetTableName(GetCommunicationDataType(REF_CMN)) yields ENG_CMN.
                case CommunicationDataType.SignalDefinitions: return DataSetConfigurationHolderForCIO_10600.ENG_CMN;
                default: throw new ArgumentOutOfRangeException("type");
            }
        }


        /// <summary>
        /// Defines every table's ordered column list with its .NET value type. The DB and
        /// collection maps are later filled from the ColumnInfo objects created here rather than
        /// building their own.
        /// </summary>
        private void FillTable2Column()
        {
            IList<ColumnInfo> fileIndexColumnInfoList = new List<ColumnInfo>();
            // Each table's key column is added first and marked //PK; FILE_ID is the second column
            // of every other table, which FillRelation links back to this one.
            fileIndexColumnInfoList.Add(new ColumnInfo(CMN_CLM_FILE_ID, typeof(String)));//PK
            fileIndexColumnInfoList.Add(new ColumnInfo(CMN_CLM_REPOSITORY_RELATIVE_PATH, typeof(String)));
            // CHANGE_SET_ID is the only Int64 column. The int columns are the sizes, offsets, node
            // and slot numbers, ports, station numbers and ELEMENT_SIZE; every other column is a
            // string.
            fileIndexColumnInfoList.Add(new ColumnInfo(CMN_CLM_CHANGE_SET_ID, typeof(Int64)));
            // Indexer assignment replaces any earlier list for the same table name without error.
            this.mappingTableName2ColumnInfo[ENG_FILEINDEX] = fileIndexColumnInfoList;

            IList<ColumnInfo> programColumnInfoList = new List<ColumnInfo>();
            programColumnInfoList.Add(new ColumnInfo(PGM_CLM_PROGRAM_ID, typeof(String)));//PK
            programColumnInfoList.Add(new ColumnInfo(CMN_CLM_FILE_ID, typeof(String)));
            programColumnInfoList.Add(new ColumnInfo(PGM_CLM_PROGRAM_GROUP, typeof(String)));
            programColumnInfoList.Add(new ColumnInfo(PGM_CLM_PROGRAM_PROTOCOL, typeof(String)));
            programColumnInfoList.Add(new ColumnInfo(PGM_CLM_SIZE, typeof(int)));
            programColumnInfoList.Add(new ColumnInfo(PGM_CLM_OFFSET, typeof(int)));
            programColumnInfoList.Add(new ColumnInfo(PGM_CLM_VP_PROJECT, typeof(String)));
            programColumnInfoList.Add(new ColumnInfo(PGM_CLM_FCS, typeof(String)));
            programColumnInfoList.Add(new ColumnInfo(PGM_CLM_NODE_TYPE, typeof(String)));
            programColumnInfoList.Add(new ColumnInfo(PGM_CLM_NODE, typeof(int)));
            programColumnInfoList.Add(new ColumnInfo(PGM_CLM_SLOT, typeof(int)));
            programColumnInfoList.Add(new ColumnInfo(PGM_CLM_IOM_CATEGORY, typeof(String)));
            programColumnInfoList.Add(new ColumnInfo(PGM_CLM_IOM_TYPE, typeof(String)));
            programColumnInfoList.Add(new ColumnInfo(PGM_CLM_DUPLEX, typeof(String)));
            programColumnInfoList.Add(new ColumnInfo(PGM_CLM_ELEMENT_TYPE, typeof(String)));
            programColumnInfoList.Add(new ColumnInfo(PGM_CLM_CONNECTION_DEVICE_TYPE, typeof(String)));
            programColumnInfoList.Add(new ColumnInfo(PGM_CLM_PID_GROUP, typeof(String)));
            this.mappingTableName2ColumnInfo[ENG_PROGRAM] = programColumnInfoList;

            IList<ColumnInfo> communicationColumnInfoList = new List<ColumnInfo>();
            communicationColumnInfoList.Add(new ColumnInfo(COM_CLM_COMMUNICATION_ID, typeof(String)));//PK
            communicationColumnInfoList.Add(new ColumnInfo(CMN_CLM_FILE_ID, typeof(String)));
            communicationColumnInfoList.Add(new ColumnInfo(COM_CLM_PROGRAM_GROUP, typeof(String)));
            communicationColumnInfoList.Add(new ColumnInfo(COM_CLM_COMMUNICATION_GROUP, typeof(String)));
            communicationColumnInfoList.Add(new ColumnInfo(COM_CLM_SIZE, typeof(int)));
            communicationColumnInfoList.Add(new ColumnInfo(COM_CLM_OFFSET, typeof(int)));
            communicationColumnInfoList.Add(new ColumnInfo(COM_CLM_VP_PROJECT, typeof(String)));
            communicationColumnInfoList.Add(new ColumnInfo(COM_CLM_FCS, typeof(String)));
            communicationColumnInfoList.Add(new ColumnInfo(COM_CLM_NODE, typeof(int)));
            communicationColumnInfoList.Add(new ColumnInfo(COM_CLM_SLOT, typeof(int)));
            communicationColumnInfoList.Add(new ColumnInfo(COM_CLM_IP_ADDRESS, typeof(String)));
            communicationColumnInfoList.Add(new ColumnInfo(COM_CLM_CONNECTION_DEVICE_TAG, typeof(String)));
            communicationColumnInfoList.Add(new ColumnInfo(COM_CLM_CONNECTION_DEVICE_TAG_COMMENT, typeof(String)));
            communicationColumnInfoList.Add(new ColumnInfo(COM_CLM_PORT, typeof(int)));
            communicationColumnInfoList.Add(new ColumnInfo(COM_CLM_STATION_NUMBER, typeof(int)));
            communicationColumnInfoList.Add(new ColumnInfo(COM_CLM_HIGH_SPEED, typeof(String)));
            communicationColumnInfoList.Add(new ColumnInfo(COM_CLM_PID_GROUP, typeof(String)));
            this.mappingTableName2ColumnInfo[ENG_COMMUNICATION] = communicationColumnInfoList;

            // ENG_CMN shares the group, project, FCS, node, slot, IOM and PID group names with the
            // program and communication tables. Each is built here with the same type as there, so
            // whichever instance survives in mappingColumn2ColumnInfoForDB has the same type.
            IList<ColumnInfo> cmnColumnInfoList = new List<ColumnInfo>();
            cmnColumnInfoList.Add(new ColumnInfo(CIO_CLM_SIGNAL_ID, typeof(String)));//PK
            cmnColumnInfoList.Add(new ColumnInfo(CMN_CLM_FILE_ID, typeof(String)));
            cmnColumnInfoList.Add(new ColumnInfo(CIO_CLM_PID_TAG, typeof(String)));
            cmnColumnInfoList.Add(new ColumnInfo(CIO_CLM_IO_TYPE, typeof(String)));
            cmnColumnInfoList.Add(new ColumnInfo(CIO_CLM_COMMENT, typeof(String)));
            // The range limits are typed as strings, not numbers.
            cmnColumnInfoList.Add(new ColumnInfo(CIO_CLM_LOWER_RANGE_LIMIT, typeof(String)));
            cmnColumnInfoList.Add(new ColumnInfo(CIO_CLM_UPPER_RANGE_LIMIT, typeof(String)));
            cmnColumnInfoList.Add(new ColumnInfo(CIO_CLM_ENGINEERING_UNIT, typeof(String)));
            cmnColumnInfoList.Add(new ColumnInfo(CIO_CLM_IO_TAG, typeof(String)));
            cmnColumnInfoList.Add(new ColumnInfo(CIO_CLM_VP_PROJECT, typeof(String)));
            cmnColumnInfoList.Add(new ColumnInfo(CIO_CLM_FCS, typeof(String)));
            cmnColumnInfoList.Add(new ColumnInfo(CIO_CLM_PROGRAM_GROUP, typeof(String)));
            cmnColumnInfoList.Add(new ColumnInfo(CIO_CLM_COMMUNICATION_GROUP, typeof(String)));
            cmnColumnInfoList.Add(new ColumnInfo(CIO_CLM_NODE_TYPE, typeof(String)));
            cmnColumnInfoList.Add(new ColumnInfo(CIO_CLM_NODE, typeof(int)));
            cmnColumnInfoList.Add(new ColumnInfo(CIO_CLM_SLOT, typeof(int)));
            cmnColumnInfoList.Add(new ColumnInfo(CIO_CLM_IOM_CATEGORY, typeof(String)));
            cmnColumnInfoList.Add(new ColumnInfo(CIO_CLM_IOM_TYPE, typeof(String)));
            cmnColumnInfoList.Add(new ColumnInfo(CIO_CLM_DATA_GROUP, typeof(String)));
            cmnColumnInfoList.Add(new ColumnInfo(CIO_CLM_BIT_POSITION, typeof(String)));
            cmnColumnInfoList.Add(new ColumnInfo(CIO_CLM_WORD_POSITION, typeof(String)));
            cmnColumnInfoList.Add(new ColumnInfo(CIO_CLM_COM_DEVICE_ADDRESS, typeof(String)));
            cmnColumnInfoList.Add(new ColumnInfo(CIO_CLM_DATA_TYPE, typeof(String)));
            cmnColumnInfoList.Add(new ColumnInfo(CIO_CLM_ELEMENT_SIZE, typeof(int)));
            cmnColumnInfoList.Add(new ColumnInfo(CIO_CLM_BIT_WORD_ORDER, typeof(String)));
            cmnColumnInfoList.Add(new ColumnInfo(CIO_CLM_ELEMENT, typeof(String)));
            cmnColumnInfoList.Add(new ColumnInfo(CIO_CLM_FIX_ELEMENT, typeof(String)));
            cmnColumnInfoList.Add(new ColumnInfo(CIO_CLM_IO_GROUP, typeof(String)));
            cmnColumnInfoList.Add(new ColumnInfo(CIO_CLM_PID_GROUP, typeof(String)));
            this.mappingTableName2ColumnInfo[ENG_CMN] = cmnColumnInfoList;


            // Each of the five tables from here to REF_DEVICE_PROFIBUS starts with SIGNAL_ID and
            // FILE_ID and then adds columns of its own. None of those other names repeats in
            // another signal table, which the Add calls in
            // FillMappingColumnName2ColumnInfoForCollection depend on.
            IList<ColumnInfo> deviceISA100ColumnInfoList = new List<ColumnInfo>();
            deviceISA100ColumnInfoList.Add(new ColumnInfo(CIO_CLM_SIGNAL_ID, typeof(String)));//PK
            deviceISA100ColumnInfoList.Add(new ColumnInfo(CMN_CLM_FILE_ID, typeof(String)));
            deviceISA100ColumnInfoList.Add(new ColumnInfo(CIO_CLM_ISA100_TSAPID, typeof(String)));
            deviceISA100ColumnInfoList.Add(new ColumnInfo(CIO_CLM_ISA100_OBJECT_NAME, typeof(String)));
            deviceISA100ColumnInfoList.Add(new ColumnInfo(CIO_CLM_ISA100_PARAMETER_NAME1, typeof(String)));
            deviceISA100ColumnInfoList.Add(new ColumnInfo(CIO_CLM_ISA100_PARAMETER_NAME2, typeof(String)));
            deviceISA100ColumnInfoList.Add(new ColumnInfo(CIO_CLM_ISA100_GW_PORT, typeof(String)));
            this.mappingTableName2ColumnInfo[REF_DEVICE_ISA100] = deviceISA100ColumnInfoList;

            IList<ColumnInfo> dioColumnInfoList = new List<ColumnInfo>();
            dioColumnInfoList.Add(new ColumnInfo(CIO_CLM_SIGNAL_ID, typeof(String)));//PK
            dioColumnInfoList.Add(new ColumnInfo(CMN_CLM_FILE_ID, typeof(String)));
            dioColumnInfoList.Add(new ColumnInfo(CIO_CLM_SWITCH_POSITION_LABEL, typeof(String)));
            dioColumnInfoList.Add(new ColumnInfo(CIO_CLM_LABEL_FORMAT, typeof(String)));
            dioColumnInfoList.Add(new ColumnInfo(CIO_CLM_BUTTON_COLOR1, typeof(String)));
            dioColumnInfoList.Add(new ColumnInfo(CIO_CLM_BUTTON_COLOR2, typeof(String)));
            dioColumnInfoList.Add(new ColumnInfo(CIO_CLM_SECURITY_LEVEL, typeof(String)));
            dioColumnInfoList.Add(new ColumnInfo(CIO_CLM_TAG_MARK, typeof(String)));
            dioColumnInfoList.Add(new ColumnInfo(CIO_CLM_UPPER_WINDOW, typeof(String)));
            dioColumnInfoList.Add(new ColumnInfo(CIO_CLM_HELP_WINDOW, typeof(String)));
            this.mappingTableName2ColumnInfo[ENG_DIO] = dioColumnInfoList;

            IList<ColumnInfo> reCMNColumnInfoList = new List<ColumnInfo>();
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_SIGNAL_ID, typeof(String)));//PK
            reCMNColumnInfoList.Add(new ColumnInfo(CMN_CLM_FILE_ID, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_AREA, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_PID_SHEET, typeof(String)));
            // CONNECTION_DEVICE_TYPE also exists in ENG_PROGRAM. Because the two tables belong to
            // different data types, the collection maps keep both, while the flat DB map keeps
            // one.
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_CONNECTION_DEVICE_TYPE, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_SIGNAL_INPUT_CONVERSION, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_GAIN, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_BIAS, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_SIGNAL_DIRECTION, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_FUNCTION_BLOCK_TAG, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_FUNCTION_BLOCK_TAG_COMMENT, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_COMPONENT_ID, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_INTRINSIC_SAFE, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_EXTERNALPOWER_TO_TRANSMITTER, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_INSTRUMENT_TYPE, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_INSTRUMENT_TYPE_DESCRIPTION, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_LOOP_NAME, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_PANEL_NAME, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_JUNCTION_BOX_NAME, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_UDC01, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_UDC02, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_UDC03, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_UDC04, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_UDC05, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_UDC06, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_UDC07, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_UDC08, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_UDC09, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_UDC10, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_UDC11, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_UDC12, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_UDC13, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_UDC14, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_UDC15, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_UDC16, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_UDC17, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_UDC18, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_UDC19, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_UDC20, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_UDC21, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_UDC22, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_UDC23, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_UDC24, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_UDC25, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_UDC26, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_UDC27, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_UDC28, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_UDC29, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_UDC30, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_UDC31, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_UDC32, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_UDC33, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_UDC34, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_UDC35, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_UDC36, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_UDC37, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_UDC38, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_UDC39, typeof(String)));
            reCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_UDC40, typeof(String)));
            this.mappingTableName2ColumnInfo[REF_CMN] = reCMNColumnInfoList;

            IList<ColumnInfo> deviceCMNColumnInfoList = new List<ColumnInfo>();
            deviceCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_SIGNAL_ID, typeof(String)));//PK
            deviceCMNColumnInfoList.Add(new ColumnInfo(CMN_CLM_FILE_ID, typeof(String)));
            deviceCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_DEVICE_COM_TYPE, typeof(String)));
            deviceCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_DEVICE_TAG, typeof(String)));
            deviceCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_DEVICE_TAG_COMMENT, typeof(String)));
            deviceCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_DEVICE_ID, typeof(String)));
            deviceCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_DEVICE_ADDRESS, typeof(String)));
            deviceCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_DEVICE_MANUFACTURER_ID, typeof(String)));
            deviceCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_DEVICE_TYPE_ID, typeof(String)));
            deviceCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_DEVICE_REVISION, typeof(String)));
            deviceCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_DEVICE_ROUTE_INFO1, typeof(String)));
            deviceCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_DEVICE_ROUTE_INFO2, typeof(String)));
            deviceCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_DEVICE_LOCATION, typeof(String)));
            deviceCMNColumnInfoList.Add(new ColumnInfo(CIO_CLM_DEVICE_PARAMETER, typeof(String)));
            this.mappingTableName2ColumnInfo[REF_DEVICE_CMN] = deviceCMNColumnInfoList;

            // The smallest table, with the two shared columns plus PROFIBUS_MODULE_TAG.
            IList<ColumnInfo> deviceProfibusColumnInfoList = new List<ColumnInfo>();
            deviceProfibusColumnInfoList.Add(new ColumnInfo(CIO_CLM_SIGNAL_ID, typeof(String)));//PK
            deviceProfibusColumnInfoList.Add(new ColumnInfo(CMN_CLM_FILE_ID, typeof(String)));
            deviceProfibusColumnInfoList.Add(new ColumnInfo(CIO_CLM_PROFIBUS_MODULE_TAG, typeof(String)));
            this.mappingTableName2ColumnInfo[REF_DEVICE_PROFIBUS] = deviceProfibusColumnInfoList;
        }

        /// <summary>
        /// Builds the reverse index from column name to the tables containing it. It is written by
        /// hand, not derived from the column lists, so it matches FillTable2Column only as long as
        /// both are edited together.
        /// </summary>
        private void FillColumm2Table()
        {
            // FILE_ID lists all nine tables, matching the FILE_ID column each of them carries.
            this.mappingColumn2TableName[CMN_CLM_FILE_ID] = new List<String>() { ENG_FILEINDEX, ENG_PROGRAM, ENG_COMMUNICATION, ENG_CMN, REF_DEVICE_ISA100, ENG_DIO, REF_CMN, REF_DEVICE_CMN, REF_DEVICE_PROFIBUS };
            // The key comes from a PGM_ constant, but PROGRAM_GROUP is also the COM_ and CIO_
            // column string, so this one entry covers all three tables; the same holds for the
            // next lines.
            this.mappingColumn2TableName[PGM_CLM_PROGRAM_GROUP] = new List<String>() { ENG_PROGRAM, ENG_COMMUNICATION, ENG_CMN};
            this.mappingColumn2TableName[PGM_CLM_VP_PROJECT] = new List<String>() { ENG_PROGRAM, ENG_COMMUNICATION, ENG_CMN};
            this.mappingColumn2TableName[PGM_CLM_FCS] = new List<String>() { ENG_PROGRAM, ENG_COMMUNICATION, ENG_CMN };
            this.mappingColumn2TableName[PGM_CLM_NODE] = new List<String>() { ENG_PROGRAM, ENG_COMMUNICATION, ENG_CMN };
            this.mappingColumn2TableName[PGM_CLM_SLOT] = new List<String>() { ENG_PROGRAM, ENG_COMMUNICATION, ENG_CMN };
            // SIZE and OFFSET appear only in the program and communication tables, not in ENG_CMN.
            this.mappingColumn2TableName[PGM_CLM_SIZE] = new List<String>() { ENG_PROGRAM, ENG_COMMUNICATION };
            this.mappingColumn2TableName[PGM_CLM_OFFSET] = new List<String>() { ENG_PROGRAM, ENG_COMMUNICATION };
            this.mappingColumn2TableName[PGM_CLM_NODE_TYPE] = new List<String>() { ENG_PROGRAM, ENG_CMN };
            this.mappingColumn2TableName[PGM_CLM_IOM_CATEGORY] = new List<String>() { ENG_PROGRAM, ENG_CMN };
            this.mappingColumn2TableName[PGM_CLM_IOM_TYPE] = new List<String>() { ENG_PROGRAM, ENG_CMN };
            // COMMUNICATION_GROUP is in the communication and signal tables but not in
            // ENG_PROGRAM.
            this.mappingColumn2TableName[COM_CLM_COMMUNICATION_GROUP] = new List<String>() { ENG_COMMUNICATION, ENG_CMN };
            // SIGNAL_ID lists the six signal tables and neither ENG_PROGRAM nor ENG_COMMUNICATION.
            this.mappingColumn2TableName[CIO_CLM_SIGNAL_ID] = new List<String>() { ENG_CMN, REF_DEVICE_ISA100, ENG_DIO, REF_CMN, REF_DEVICE_CMN, REF_DEVICE_PROFIBUS };
            this.mappingColumn2TableName[PGM_CLM_PID_GROUP] = new List<String>() { ENG_PROGRAM, ENG_COMMUNICATION, ENG_CMN };

            // One list instance is shared by both keys; every single-table group below uses the
            // same pattern.
            IList<String> fileIndexTable = new List<String>() { ENG_FILEINDEX };
            this.mappingColumn2TableName[CMN_CLM_REPOSITORY_RELATIVE_PATH] = fileIndexTable;
            this.mappingColumn2TableName[CMN_CLM_CHANGE_SET_ID] = fileIndexTable;

            IList<String> programTable = new List<String>() { ENG_PROGRAM };
            this.mappingColumn2TableName[PGM_CLM_PROGRAM_ID] = programTable;
            this.mappingColumn2TableName[PGM_CLM_PROGRAM_PROTOCOL] = programTable;
            this.mappingColumn2TableName[PGM_CLM_DUPLEX] = programTable;
            this.mappingColumn2TableName[PGM_CLM_ELEMENT_TYPE] = programTable;
            // Sets CONNECTION_DEVICE_TYPE to the program table only. The entry is later reassigned
            // through CIO_CLM_CONNECTION_DEVICE_TYPE to both ENG_PROGRAM and REF_CMN, and moving
            // that reassignment above this line would drop REF_CMN.
            this.mappingColumn2TableName[PGM_CLM_CONNECTION_DEVICE_TYPE] = programTable;

            IList<String> communicationTable = new List<String>() { ENG_COMMUNICATION };
            this.mappingColumn2TableName[COM_CLM_COMMUNICATION_ID] = communicationTable;
            this.mappingColumn2TableName[COM_CLM_IP_ADDRESS] = communicationTable;
            this.mappingColumn2TableName[COM_CLM_CONNECTION_DEVICE_TAG] = communicationTable;
            this.mappingColumn2TableName[COM_CLM_CONNECTION_DEVICE_TAG_COMMENT] = communicationTable;
            this.mappingColumn2TableName[COM_CLM_PORT] = communicationTable;
            this.mappingColumn2TableName[COM_CLM_STATION_NUMBER] = communicationTable;
            this.mappingColumn2TableName[COM_CLM_HIGH_SPEED] = communicationTable;

            IList<String> cmnTable = new List<String>() { ENG_CMN };
            this.mappingColumn2TableName[CIO_CLM_PID_TAG] = cmnTable;
            this.mappingColumn2TableName[CIO_CLM_IO_TYPE] = cmnTable;
            this.mappingColumn2TableName[CIO_CLM_COMMENT] = cmnTable;
            this.mappingColumn2TableName[CIO_CLM_LOWER_RANGE_LIMIT] = cmnTable;
            this.mappingColumn2TableName[CIO_CLM_UPPER_RANGE_LIMIT] = cmnTable;
            this.mappingColumn2TableName[CIO_CLM_ENGINEERING_UNIT] = cmnTable;
            this.mappingColumn2TableName[CIO_CLM_IO_TAG] = cmnTable;
            this.mappingColumn2TableName[CIO_CLM_DATA_GROUP] = cmnTable;
            this.mappingColumn2TableName[CIO_CLM_BIT_POSITION] = cmnTable;
            this.mappingColumn2TableName[CIO_CLM_WORD_POSITION] = cmnTable;
            this.mappingColumn2TableName[CIO_CLM_COM_DEVICE_ADDRESS] = cmnTable;
            this.mappingColumn2TableName[CIO_CLM_DATA_TYPE] = cmnTable;
            this.mappingColumn2TableName[CIO_CLM_ELEMENT_SIZE] = cmnTable;
            this.mappingColumn2TableName[CIO_CLM_BIT_WORD_ORDER] = cmnTable;
            this.mappingColumn2TableName[CIO_CLM_ELEMENT] = cmnTable;
            this.mappingColumn2TableName[CIO_CLM_FIX_ELEMENT] = cmnTable;
            this.mappingColumn2TableName[CIO_CLM_IO_GROUP] = cmnTable;

            IList<String> isa100Table = new List<String>() { REF_DEVICE_ISA100 };
            this.mappingColumn2TableName[CIO_CLM_ISA100_TSAPID] = isa100Table;
            this.mappingColumn2TableName[CIO_CLM_ISA100_OBJECT_NAME] = isa100Table;
            this.mappingColumn2TableName[CIO_CLM_ISA100_PARAMETER_NAME1] = isa100Table;
            this.mappingColumn2TableName[CIO_CLM_ISA100_PARAMETER_NAME2] = isa100Table;
            this.mappingColumn2TableName[CIO_CLM_ISA100_GW_PORT] = isa100Table;

            IList<String> dioTable = new List<String>() { ENG_DIO };
            this.mappingColumn2TableName[CIO_CLM_SWITCH_POSITION_LABEL] = dioTable;
            this.mappingColumn2TableName[CIO_CLM_LABEL_FORMAT] = dioTable;
            this.mappingColumn2TableName[CIO_CLM_BUTTON_COLOR1] = dioTable;
            this.mappingColumn2TableName[CIO_CLM_BUTTON_COLOR2] = dioTable;
            this.mappingColumn2TableName[CIO_CLM_SECURITY_LEVEL] = dioTable;
            this.mappingColumn2TableName[CIO_CLM_TAG_MARK] = dioTable;
            this.mappingColumn2TableName[CIO_CLM_UPPER_WINDOW] = dioTable;
            this.mappingColumn2TableName[CIO_CLM_HELP_WINDOW] = dioTable;

            IList<String> REcmnTable = new List<String>() { REF_CMN };
            this.mappingColumn2TableName[CIO_CLM_AREA] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_PID_SHEET] = REcmnTable;
            // Same key string as PGM_CLM_CONNECTION_DEVICE_TYPE, so this replaces the program-only
            // entry set earlier. It gets its own list because the column lives in two tables.
            this.mappingColumn2TableName[CIO_CLM_CONNECTION_DEVICE_TYPE] = new List<String>() { ENG_PROGRAM, REF_CMN };
            this.mappingColumn2TableName[CIO_CLM_SIGNAL_INPUT_CONVERSION] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_GAIN] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_BIAS] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_SIGNAL_DIRECTION] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_FUNCTION_BLOCK_TAG] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_FUNCTION_BLOCK_TAG_COMMENT] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_COMPONENT_ID] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_INTRINSIC_SAFE] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_EXTERNALPOWER_TO_TRANSMITTER] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_INSTRUMENT_TYPE] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_INSTRUMENT_TYPE_DESCRIPTION] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_LOOP_NAME] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_PANEL_NAME] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_JUNCTION_BOX_NAME] = REcmnTable;
            // UDC01 to UDC40 all point at the single REcmnTable instance.
            this.mappingColumn2TableName[CIO_CLM_UDC01] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_UDC02] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_UDC03] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_UDC04] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_UDC05] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_UDC06] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_UDC07] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_UDC08] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_UDC09] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_UDC10] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_UDC11] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_UDC12] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_UDC13] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_UDC14] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_UDC15] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_UDC16] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_UDC17] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_UDC18] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_UDC19] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_UDC20] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_UDC21] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_UDC22] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_UDC23] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_UDC24] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_UDC25] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_UDC26] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_UDC27] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_UDC28] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_UDC29] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_UDC30] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_UDC31] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_UDC32] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_UDC33] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_UDC34] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_UDC35] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_UDC36] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_UDC37] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_UDC38] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_UDC39] = REcmnTable;
            this.mappingColumn2TableName[CIO_CLM_UDC40] = REcmnTable;

            // Every device column shares one list naming REF_DEVICE_CMN.
            IList<String> deviceCMNTable = new List<String>() { REF_DEVICE_CMN };
            this.mappingColumn2TableName[CIO_CLM_DEVICE_COM_TYPE] = deviceCMNTable;
            this.mappingColumn2TableName[CIO_CLM_DEVICE_TAG] = deviceCMNTable;
            this.mappingColumn2TableName[CIO_CLM_DEVICE_TAG_COMMENT] = deviceCMNTable;
            this.mappingColumn2TableName[CIO_CLM_DEVICE_ID] = deviceCMNTable;
            this.mappingColumn2TableName[CIO_CLM_DEVICE_ADDRESS] = deviceCMNTable;
            this.mappingColumn2TableName[CIO_CLM_DEVICE_MANUFACTURER_ID] = deviceCMNTable;
            this.mappingColumn2TableName[CIO_CLM_DEVICE_TYPE_ID] = deviceCMNTable;
            this.mappingColumn2TableName[CIO_CLM_DEVICE_REVISION] = deviceCMNTable;
            this.mappingColumn2TableName[CIO_CLM_DEVICE_ROUTE_INFO1] = deviceCMNTable;
            this.mappingColumn2TableName[CIO_CLM_DEVICE_ROUTE_INFO2] = deviceCMNTable;
            this.mappingColumn2TableName[CIO_CLM_DEVICE_LOCATION] = deviceCMNTable;
            this.mappingColumn2TableName[CIO_CLM_DEVICE_PARAMETER] = deviceCMNTable;

            IList<String> deviceProfibusTable = new List<String>() { REF_DEVICE_PROFIBUS };
            this.mappingColumn2TableName[CIO_CLM_PROFIBUS_MODULE_TAG] = deviceProfibusTable;
        }

        /// <summary>
        /// Records for each table a primary key list and a second list, and passes both to
        /// TableSchemaConfig; each of the nine tables gets a one-column key.
        /// </summary>
        private void FillTableSchemaConfig()
        {
            {
                // ENG_FILEINDEX is the only table whose second list holds
                // REPOSITORY_RELATIVE_PATH; every other table passes FILE_ID there.
                IList<String> PK = new List<String>();
                IList<String> NPK = new List<String>();
                PK.Add(CMN_CLM_FILE_ID);
                NPK.Add(CMN_CLM_REPOSITORY_RELATIVE_PATH);
                this.dicTabelSchemaList[ENG_FILEINDEX] = new TableSchemaConfig(PK, NPK);
            }
            {
                // Each braced block scopes its own PK and FK variables, so every TableSchemaConfig
                // receives separate list instances.
                IList<String> PK = new List<String>();
                IList<String> FK = new List<String>();
                PK.Add(PGM_CLM_PROGRAM_ID);
                FK.Add(CMN_CLM_FILE_ID);
                this.dicTabelSchemaList[ENG_PROGRAM] = new TableSchemaConfig(PK, FK);
            }

            {
                IList<String> PK = new List<String>();
                IList<String> FK = new List<String>();
                PK.Add(COM_CLM_COMMUNICATION_ID);
                FK.Add(CMN_CLM_FILE_ID);
                this.dicTabelSchemaList[ENG_COMMUNICATION] = new TableSchemaConfig(PK, FK);
            }

            {
                // ENG_CMN and the five tables below all take SIGNAL_ID as their primary key,
                // though GetRootTable reports only ENG_CMN for that name.
                IList<String> PK = new List<String>();
                IList<String> FK = new List<String>();
                PK.Add(CIO_CLM_SIGNAL_ID);
                FK.Add(CMN_CLM_FILE_ID);
                this.dicTabelSchemaList[ENG_CMN] = new TableSchemaConfig(PK, FK);
            }

            {
                IList<String> PK = new List<String>();
                IList<String> FK = new List<String>();
                PK.Add(CIO_CLM_SIGNAL_ID);
                FK.Add(CMN_CLM_FILE_ID);
                this.dicTabelSchemaList[REF_DEVICE_ISA100] = new TableSchemaConfig(PK, FK);
            }

            {
                IList<String> PK = new List<String>();
                IList<String> FK = new List<String>();
                PK.Add(CIO_CLM_SIGNAL_ID);
                FK.Add(CMN_CLM_FILE_ID);
                this.dicTabelSchemaList[ENG_DIO] = new TableSchemaConfig(PK, FK);
            }

            {
                IList<String> PK = new List<String>();
                IList<String> FK = new List<String>();
                PK.Add(CIO_CLM_SIGNAL_ID);
                FK.Add(CMN_CLM_FILE_ID);
                this.dicTabelSchemaList[REF_CMN] = new TableSchemaConfig(PK, FK);
            }

            {
                IList<String> PK = new List<String>();
                IList<String> FK = new List<String>();
                PK.Add(CIO_CLM_SIGNAL_ID);
                FK.Add(CMN_CLM_FILE_ID);
                this.dicTabelSchemaList[REF_DEVICE_CMN] = new TableSchemaConfig(PK, FK);
            }

            {
                IList<String> PK = new List<String>();
                IList<String> FK = new List<String>();
                PK.Add(CIO_CLM_SIGNAL_ID);
                FK.Add(CMN_CLM_FILE_ID);
                this.dicTabelSchemaList[REF_DEVICE_PROFIBUS] = new TableSchemaConfig(PK, FK);
            }
        }

        /// <summary>
        /// Adds thirteen named links. Each link names one table and column first and a second table
        /// and column after it.
        /// </summary>
        private void FillRelation()
        {
            // Rel1 to Rel8 connect ENG_FILEINDEX's FILE_ID to the FILE_ID column of each of the
            // other eight tables.
            this.mappingRelation.Add(new TableRelationConfiguration("Rel1", ENG_FILEINDEX, CMN_CLM_FILE_ID, ENG_PROGRAM, CMN_CLM_FILE_ID));
            this.mappingRelation.Add(new TableRelationConfiguration("Rel2", ENG_FILEINDEX, CMN_CLM_FILE_ID, ENG_COMMUNICATION, CMN_CLM_FILE_ID));
            this.mappingRelation.Add(new TableRelationConfiguration("Rel3", ENG_FILEINDEX, CMN_CLM_FILE_ID, ENG_CMN, CMN_CLM_FILE_ID));
            this.mappingRelation.Add(new TableRelationConfiguration("Rel4", ENG_FILEINDEX, CMN_CLM_FILE_ID, REF_DEVICE_ISA100, CMN_CLM_FILE_ID));
            this.mappingRelation.Add(new TableRelationConfiguration("Rel5", ENG_FILEINDEX, CMN_CLM_FILE_ID, ENG_DIO, CMN_CLM_FILE_ID));
            this.mappingRelation.Add(new TableRelationConfiguration("Rel6", ENG_FILEINDEX, CMN_CLM_FILE_ID, REF_CMN, CMN_CLM_FILE_ID));
            this.mappingRelation.Add(new TableRelationConfiguration("Rel7", ENG_FILEINDEX, CMN_CLM_FILE_ID, REF_DEVICE_CMN, CMN_CLM_FILE_ID));
            this.mappingRelation.Add(new TableRelationConfiguration("Rel8", ENG_FILEINDEX, CMN_CLM_FILE_ID, REF_DEVICE_PROFIBUS, CMN_CLM_FILE_ID));

            // Rel9 to Rel13 connect ENG_CMN's SIGNAL_ID to the same column in the five other
            // signal tables, so ENG_PROGRAM and ENG_COMMUNICATION are linked only to the file
            // index.
            this.mappingRelation.Add(new TableRelationConfiguration("Rel9", ENG_CMN, CIO_CLM_SIGNAL_ID, REF_DEVICE_ISA100, CIO_CLM_SIGNAL_ID));
            this.mappingRelation.Add(new TableRelationConfiguration("Rel10", ENG_CMN, CIO_CLM_SIGNAL_ID, ENG_DIO, CIO_CLM_SIGNAL_ID));
            this.mappingRelation.Add(new TableRelationConfiguration("Rel11", ENG_CMN, CIO_CLM_SIGNAL_ID, REF_CMN, CIO_CLM_SIGNAL_ID));
            this.mappingRelation.Add(new TableRelationConfiguration("Rel12", ENG_CMN, CIO_CLM_SIGNAL_ID, REF_DEVICE_CMN, CIO_CLM_SIGNAL_ID));
            this.mappingRelation.Add(new TableRelationConfiguration("Rel13", ENG_CMN, CIO_CLM_SIGNAL_ID, REF_DEVICE_PROFIBUS, CIO_CLM_SIGNAL_ID));

        }

        /// <summary>
        /// Flattens all column lists into one name-keyed map. Names repeat across tables, FILE_ID
        /// for example in nine, so the indexer is used and the instance stored last replaces
        /// earlier ones instead of throwing; nine FILE_ID columns become one entry.
        /// </summary>
        private void FillMappingColumnName2ColumnInfoForDB()
        {
            foreach (String tableName in this.mappingTableName2ColumnInfo.Keys)
            {
                foreach (ColumnInfo columnInfo in this.mappingTableName2ColumnInfo[tableName])
                {
                    this.mappingColumn2ColumnInfoForDB[columnInfo.Name] = columnInfo;
                }
            }
        }

        /// <summary>
        /// Groups the non-key columns of every table except ENG_FILEINDEX by the data type of their
        /// table. For example, SignalDefinitions collects the columns of all six signal tables
        /// minus SIGNAL_ID and FILE_ID.
        /// </summary>
        private void FillMappingColumnName2ColumnInfoForCollection()
        {
            // An empty map is created for every declared member of CommunicationDataType, so even
            // a member that no table maps to yields an empty copy from
            // GetColumnName2ColumnDicForCollection.
            foreach(CommunicationDataType type in Enum.GetValues(typeof(CommunicationDataType))){
                columnInfoDictionariesForCollection.Add(type, new Dictionary<String, ColumnInfo>());
            }
            foreach (String tableName in this.mappingTableName2ColumnInfo.Keys)
            {
                // The file index has no data type, so it is skipped before the indexer lookup
                // below, which would otherwise throw KeyNotFoundException.
                if (tableName.Equals(ENG_FILEINDEX))
                {
                    continue;
                }
                CommunicationDataType comType = this.tableName2CommunicationDataType[tableName];
                foreach (ColumnInfo columnInfo in this.mappingTableName2ColumnInfo[tableName])
                {
                    // The four key and link columns are left out, so each per-type map holds only
                    // the remaining columns; PROGRAM_ID, COMMUNICATION_ID and SIGNAL_ID stay
                    // reachable through GetPrimaryKeyColumnInfo.
                    if (columnInfo.Name.Equals(CMN_CLM_FILE_ID) || columnInfo.Name.Equals(PGM_CLM_PROGRAM_ID) || columnInfo.Name.Equals(COM_CLM_COMMUNICATION_ID) || columnInfo.Name.Equals(CIO_CLM_SIGNAL_ID))
                    {
                        continue;
                    }
                    // Add throws ArgumentException on a duplicate name within one data type, so
                    // tables sharing a type must not share a non-key column name.
                    // ProgramDefinitions and CommunicationDefinitions each come from a single
                    // table, so they cannot collide.
                    columnInfoDictionariesForCollection[comType].Add(columnInfo.Name, columnInfo);
                }
            }
        }

        /// <summary>
        /// Assigns a data type to eight of the nine tables. ENG_FILEINDEX gets none, which is why
        /// GetCommunicationDataType rejects it and the collection fill skips it.
        /// </summary>
        private void FillTableName2CommunicationDataType()
        {
            // Add is used here, so listing a table twice would throw during construction.
            this.tableName2CommunicationDataType.Add(ENG_PROGRAM, CommunicationDataType.ProgramDefinitions);
            this.tableName2CommunicationDataType.Add(ENG_COMMUNICATION, CommunicationDataType.CommunicationDefinitions);
            // This entry and the five below map all six SIGNAL_ID-keyed tables to
            // SignalDefinitions.
            this.tableName2CommunicationDataType.Add(ENG_CMN, CommunicationDataType.SignalDefinitions);
            this.tableName2CommunicationDataType.Add(REF_DEVICE_ISA100, CommunicationDataType.SignalDefinitions);
            this.tableName2CommunicationDataType.Add(ENG_DIO, CommunicationDataType.SignalDefinitions);
            this.tableName2CommunicationDataType.Add(REF_CMN, CommunicationDataType.SignalDefinitions);
            this.tableName2CommunicationDataType.Add(REF_DEVICE_CMN, CommunicationDataType.SignalDefinitions);
            this.tableName2CommunicationDataType.Add(REF_DEVICE_PROFIBUS, CommunicationDataType.SignalDefinitions);
        }
    }
}
