/*
 * Defines the fixed layout of eight signal I/O tables and publishes it through a set of lookup
 * maps that each instance builds once. The constructor creates the six collections empty and then
 * runs six fill steps. The per-table ordered column lists are filled first. Then come the
 * column-to-table lists, the per-table key lists and thirteen table relations. Last come two flat
 * name-to-ColumnInfo maps, which are derived from the per-table lists and so must follow them. The
 * string constants are the only keys shared by all of these maps, and the public getters answer
 * table-name and key questions from them, throwing when a table or key is not present.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{
    /// <summary>
    /// The process (non-safety) IO tables: the same layout as <see cref="DataSetConfigurationHolderForSIO"/>, under their own table names.
    ///
    /// Holds the fixed layout of the signal I/O tables: the typed columns of each table, which
    /// tables carry each column, the key columns per table, the parent/child relations between
    /// tables, two flat column-name lookups, and the layout version. Every lookup is built once in
    /// the constructor from the constants below. The string constants are the shared keys between
    /// all of these maps, so renaming one changes the key everywhere at once.
    /// </summary>
    [DataContract]
    [Serializable]
    public class DataSetConfigurationHolderForPIO : IDataSetConfigurationHolder
    {
        /// <summary>
        /// STRUCTURE OF MAPPING COLUMN 2 TABLE CONNECTOR :
        /// ENG_PIO_FILEINDEX :
        ///  - FILE_ID
        ///  - REPOSITORY_RELATIVE_PATH
        ///  - CHANGE_SET_ID
        /// 
        ///  ENG_PIO_CMN :
        ///  - SIGNAL_ID
        ///  - FILE_ID
        ///  - PID_TAG
        ///  - IO_TYPE
        ///  - COMMENT
        ///  - LOWER_RANGE_LIMIT
        ///  - UPPER_RANGE_LIMIT
        ///  - ENGINEERING_UNIT
        ///  - IO_TAG
        ///  - IO_TAG_IN_CAPITALS
        ///  - PID_GROUP
        ///  - VARIABLE_GROUP
        ///  - SCALE_LOW_LIMIT
        ///  - SCALE_HIGH_LIMIT
        ///  - SCALE_ENG_UNIT
        ///  - PROTECT
        ///  - IO_PROFILE_ID
        ///  - IO_PROFILE_LAST_MODIFIED_TOKEN
        ///  
        ///  ENG_PIO_ASN :
        ///  - SIGNAL_ID
        ///  - FILE_ID
        ///  - NODE_TYPE
        ///  - NODE
        ///  - UNIT
        ///  - SLOT
        ///  - TERMINAL
        ///  - RS_PROJECT
        ///  - SCS
        ///  
        ///  REF_PIO_CMN :
        ///  - SIGNAL_ID
        ///  - FILE_ID
        ///  - AREA
        ///  - PID_SHEET
        ///  - IOM_CATEGORY
        ///  - IOM_TYPE
        ///  - DUPLEX
        ///  - SIGNAL_CONVERSION
        ///  - COMPONENT_ID
        ///  - INTRINSIC_SAFE
        ///  - EXTERNALPOWER_TO_TRANSMITTER
        ///  - INSTRUMENT_TYPE
        ///  - INSTRUMENT_TYPE_DESCRIPTION
        ///  - LOOP_NAME
        ///  - PANEL_NAME
        ///  - JUNCTION_BOX_NAME
        ///  - UDC01
        ///  - UDC02
        ///  - UDC03
        ///  - UDC04
        ///  - UDC05
        ///  - UDC06
        ///  - UDC07
        ///  - UDC08
        ///  - UDC09
        ///  - UDC10
        ///  - UDC11
        ///  - UDC12
        ///  - UDC13
        ///  - UDC14
        ///  - UDC15
        ///  - UDC16
        ///  - UDC17
        ///  - UDC18
        ///  - UDC19
        ///  - UDC20
        ///  - UDC21
        ///  - UDC22
        ///  - UDC23
        ///  - UDC24
        ///  - UDC25
        ///  - UDC26
        ///  - UDC27
        ///  - UDC28
        ///  - UDC29
        ///  - UDC30
        ///  - UDC31
        ///  - UDC32
        ///  - UDC33
        ///  - UDC34
        ///  - UDC35
        ///  - UDC36
        ///  - UDC37
        ///  - UDC38
        ///  - UDC39
        ///  - UDC40
        ///  
        ///  ENG_PIO_DETAIL :
        ///  - SIGNAL_ID
        ///  - FILE_ID
        ///  - SIGNAL_TYPE
        ///  - SIGNAL_TYPE_IS
        ///  - IOP_LOW_LIMIT
        ///  - IOP_HIGH_LIMIT
        ///  - OUTPUT_PROCESSING_FAULT
        ///  - OUTPUT_VALUE_FAULT
        ///  - COMMAND
        ///  - WIRE_TYPE
        ///  - BURNOUT
        ///  - DETECT_DISCONNECTION
        ///  - DETECT_SHORT_CIRCUIT
        ///  - INPUT_PROCESSING_FAULT
        ///  - INPUT_VALUE_FAULT
        ///  - INPUT_PROCESS_TRANSMITTER_FAULT
        ///  - DETECT_IOP_HIGH
        ///  - DETECT_IOP_LOW
        ///  - DETECT_TRANSMITTER_FAULT_HIGH
        ///  - DETECT_TRANSMITTER_FAULT_LOW
        ///  - THRESHOLD_TRANSMITTER_FAULT_H
        ///  - THRESHOLD_TRANSMITTER_FAULT_L
        ///  - FIELD_POWER_DIAGNOSIS
        ///  - REF_JUNCTION_COMPENSATION
        ///  - DEVICE_OFF_ON_VARIABLE_NAME
        ///  - AIO_DI_SHUTOFF_SWITCH
        ///  - OUTPUT_SHUTOFF_SWITCH
        ///  - TIGHT_SHUT_FULL_OPEN
        ///  - TIGHT_SHUT_VALUE
        ///  - FULL_OPEN_VALUE
        ///  - DETECT_CONNECTION_ERROR
        ///  - PULSE_TEST
        ///  - PULSE_TEST_OFF
        ///  - PULSE_TEST_ON
        ///  - LOW_VOLTAGE_PULSE_TEST_ON
        ///  - SOER
        ///  - TRIP_SIGNAL
        ///  - RESET_ID
        ///  - OFF_DELAY_OF_IOP_TRNS
        ///  
        ///  REF_DEVICE_PIO_CMN :
        ///  - SIGNAL_ID
        ///  - FILE_ID
        ///  - DEVICE_COM_TYPE
        ///  - DEVICE_TAG
        ///  - DEVICE_TAG_COMMENT
        ///  - DEVICE_ID
        ///  - DEVICE_ADDRESS
        ///  - DEVICE_MANUFACTURER_ID
        ///  - DEVICE_TYPE_ID
        ///  - DEVICE_REVISION
        ///  - DEVICE_ROUTE_INFO1
        ///  - DEVICE_ROUTE_INFO2
        ///  - DEVICE_LOCATION
        ///  - DEVICE_PARAMETER
        ///  
        /// REF_FMV_PIO_STATUS :
        ///  - SIGNAL_ID
        ///  - FILE_ID
        ///  - FMV_STATUS
        ///  - FMV_STATUS_UPDATE_TIME
        ///  - FMV_STATUS_LEFT_IOM
        ///  - FMV_STATUS_RIGHT_IOM
        ///  - FMV_RESULT_FIELD_DEVICE
        ///  - FMV_CHANNEL_CONF_UPDATED_TIME
        ///  - FMV_OVERWRITE_STATUS
        ///  
        /// REF_PIO_DETAIL2 :
        ///  - SIGNAL_ID
        ///  - FILE_ID
        ///  - TYPICAL
        ///  - HH_SETPOINT
        ///  - H_SETPOINT
        ///  - L_SETPOINT
        ///  - LL_SETPOINT
        ///  - HYSTERESIS
        ///  - MOS_GROUP
        ///  - FUP_GROUP
        ///  - SOE_ID
        ///  - FAULT_1
        ///  - FAULT_2
        ///  - FAULT_3
        ///  - FAULT_1_ID
        ///  - FAULT_2_ID
        ///  - FAULT_3_ID
        ///  - TAG_HIGH_LIMIT
        ///  - TAG_LOW_LIMIT
        ///  - TAG_SECURITY_LEVEL
        ///  - SWITCH_POSITION_LABEL
        ///  - TAG_MARK
        ///  - ALARM_LEVEL
        ///  - UPPER_WINDOW
        ///  - UPPER_EQUIPMENT_NAME
        /// </summary>
        public const String Name = "DataSetConfigurationHolderForPIO";

        /// <summary>
        /// Table names. Each one is a key in mappingTableName2ColumnInfo and dicTabelSchemaList.
        /// Each also appears in the lists stored in mappingColumn2TableName and as an endpoint in
        /// mappingRelation, so one edit here renames the table in all four places at once.
        /// </summary>
        public const String ENG_FILEINDEX = "ENG_PIO_FILEINDEX";
        public const String ENG_CMN = "ENG_PIO_CMN";
        public const String ENG_ASN = "ENG_PIO_ASN";
        public const String REF_CMN = "REF_PIO_CMN";
        public const String ENG_DETAIL = "ENG_PIO_DETAIL";
        public const String REF_DEVICE_CMN = "REF_DEVICE_PIO_CMN";
        public const String REF_FMV_STATUS = "REF_FMV_PIO_STATUS";
        public const String REF_DETAIL2 = "REF_PIO_DETAIL2";

        /// <summary>
        /// FILE_ID is the only column carried by all eight tables, and SIGNAL_ID is carried by all
        /// of them but ENG_PIO_FILEINDEX. These two are the only names written more than once into
        /// the DB flat map, and both are left out of the collection flat map.
        /// </summary>
        public const String COMMON_FILE_ID = "FILE_ID";
        public const String COMMON_SIGNAL_ID = "SIGNAL_ID";
        /// <summary>
        /// Columns of ENG_PIO_FILEINDEX only. CHANGE_SET_ID is given type Int64 in
        /// FillTable2Column, the only Int64 column in the whole layout.
        /// </summary>
        public const String ENG_FIX_REPOSITORY_RELATIVE_PATH = "REPOSITORY_RELATIVE_PATH";
        public const String ENG_FIX_CHANGE_SET_ID = "CHANGE_SET_ID";

        /// <summary>
        /// ENG_PIO_CMN columns. The prefix groups the constants, but the column text itself has no
        /// table part. The flat maps and mappingColumn2TableName are keyed by that bare text, so a
        /// name reused in a second table would collide there, except for FILE_ID and SIGNAL_ID.
        /// </summary>
        public const String ENG_CMN_PID_TAG = "PID_TAG";
        public const String ENG_CMN_IO_TYPE = "IO_TYPE";
        public const String ENG_CMN_COMMENT = "COMMENT";
        public const String ENG_CMN_LOWER_RANGE_LIMIT = "LOWER_RANGE_LIMIT";
        public const String ENG_CMN_UPPER_RANGE_LIMIT = "UPPER_RANGE_LIMIT";
        public const String ENG_CMN_ENGINEERING_UNIT = "ENGINEERING_UNIT";
        public const String ENG_CMN_IO_TAG = "IO_TAG";
        public const String ENG_CMN_IO_TAG_IN_CAPITALS = "IO_TAG_IN_CAPITALS";
        public const String ENG_CMN_PID_GROUP = "PID_GROUP";
        public const String ENG_CMN_VARIABLE_GROUP = "VARIABLE_GROUP";
        public const String ENG_CMN_SCALE_LOW_LIMIT = "SCALE_LOW_LIMIT";
        public const String ENG_CMN_SCALE_HIGH_LIMIT = "SCALE_HIGH_LIMIT";
        public const String ENG_CMN_SCALE_ENG_UNIT = "SCALE_ENG_UNIT";
        public const String ENG_CMN_PROTECT = "PROTECT";
        public const String ENG_CMN_IO_PROFILE_ID = "IO_PROFILE_ID";
        public const String ENG_CMN_IO_PROFILE_LAST_MODIFIED_TOKEN = "IO_PROFILE_LAST_MODIFIED_TOKEN";

        /// <summary>
        /// ENG_PIO_ASN columns. NODE, UNIT and SLOT are typed Int32 in FillTable2Column, and the
        /// other four are String.
        /// </summary>
        public const String ENG_ASN_NODE_TYPE = "NODE_TYPE";
        public const String ENG_ASN_NODE = "NODE";
        public const String ENG_ASN_UNIT = "UNIT";
        public const String ENG_ASN_SLOT = "SLOT";
        public const String ENG_ASN_TERMINAL = "TERMINAL";
        public const String ENG_ASN_RS_PROJECT = "RS_PROJECT";
        public const String ENG_ASN_SCS = "SCS";

        /// <summary>
        /// REF_PIO_CMN columns: fourteen named ones, then forty numbered UDC columns, all typed
        /// String.
        /// </summary>
        public const String REF_CMN_AREA = "AREA";
        public const String REF_CMN_PID_SHEET = "PID_SHEET";
        public const String REF_CMN_IOM_CATEGORY = "IOM_CATEGORY";
        public const String REF_CMN_IOM_TYPE = "IOM_TYPE";
        public const String REF_CMN_DUPLEX = "DUPLEX";
        public const String REF_CMN_SIGNAL_CONVERSION = "SIGNAL_CONVERSION";
        public const String REF_CMN_COMPONENT_ID = "COMPONENT_ID";
        public const String REF_CMN_INTRINSIC_SAFE = "INTRINSIC_SAFE";
        public const String REF_CMN_EXTERNALPOWER_TO_TRANSMITTER = "EXTERNALPOWER_TO_TRANSMITTER";
        public const String REF_CMN_INSTRUMENT_TYPE = "INSTRUMENT_TYPE";
        public const String REF_CMN_INSTRUMENT_TYPE_DESCRIPTION = "INSTRUMENT_TYPE_DESCRIPTION";
        public const String REF_CMN_LOOP_NAME = "LOOP_NAME";
        public const String REF_CMN_PANEL_NAME = "PANEL_NAME";
        public const String REF_CMN_JUNCTION_BOX_NAME = "JUNCTION_BOX_NAME";
        /// <summary>
        /// UDC01 to UDC40 run without gaps. No loop generates them, so each one needs its own
        /// constant, its own Add in FillTable2Column and its own entry in FillColumm2Table.
        /// </summary>
        public const String REF_CMN_UDC01 = "UDC01";
        public const String REF_CMN_UDC02 = "UDC02";
        public const String REF_CMN_UDC03 = "UDC03";
        public const String REF_CMN_UDC04 = "UDC04";
        public const String REF_CMN_UDC05 = "UDC05";
        public const String REF_CMN_UDC06 = "UDC06";
        public const String REF_CMN_UDC07 = "UDC07";
        public const String REF_CMN_UDC08 = "UDC08";
        public const String REF_CMN_UDC09 = "UDC09";
        public const String REF_CMN_UDC10 = "UDC10";
        public const String REF_CMN_UDC11 = "UDC11";
        public const String REF_CMN_UDC12 = "UDC12";
        public const String REF_CMN_UDC13 = "UDC13";
        public const String REF_CMN_UDC14 = "UDC14";
        public const String REF_CMN_UDC15 = "UDC15";
        public const String REF_CMN_UDC16 = "UDC16";
        public const String REF_CMN_UDC17 = "UDC17";
        public const String REF_CMN_UDC18 = "UDC18";
        public const String REF_CMN_UDC19 = "UDC19";
        public const String REF_CMN_UDC20 = "UDC20";
        public const String REF_CMN_UDC21 = "UDC21";
        public const String REF_CMN_UDC22 = "UDC22";
        public const String REF_CMN_UDC23 = "UDC23";
        public const String REF_CMN_UDC24 = "UDC24";
        public const String REF_CMN_UDC25 = "UDC25";
        public const String REF_CMN_UDC26 = "UDC26";
        public const String REF_CMN_UDC27 = "UDC27";
        public const String REF_CMN_UDC28 = "UDC28";
        public const String REF_CMN_UDC29 = "UDC29";
        public const String REF_CMN_UDC30 = "UDC30";
        public const String REF_CMN_UDC31 = "UDC31";
        public const String REF_CMN_UDC32 = "UDC32";
        public const String REF_CMN_UDC33 = "UDC33";
        public const String REF_CMN_UDC34 = "UDC34";
        public const String REF_CMN_UDC35 = "UDC35";
        public const String REF_CMN_UDC36 = "UDC36";
        public const String REF_CMN_UDC37 = "UDC37";
        public const String REF_CMN_UDC38 = "UDC38";
        public const String REF_CMN_UDC39 = "UDC39";
        public const String REF_CMN_UDC40 = "UDC40";

        /// <summary>
        /// ENG_PIO_DETAIL columns. Of these, only RESET_ID and OFF_DELAY_OF_IOP_TRNS are typed
        /// Int32.
        /// </summary>
        public const String ENG_DTL_SIGNAL_TYPE = "SIGNAL_TYPE";
        public const String ENG_DTL_SIGNAL_TYPE_IS = "SIGNAL_TYPE_IS";
        public const String ENG_DTL_IOP_LOW_LIMIT = "IOP_LOW_LIMIT";
        public const String ENG_DTL_IOP_HIGH_LIMIT = "IOP_HIGH_LIMIT";
        public const String ENG_DTL_OUTPUT_PROCESSING_FAULT = "OUTPUT_PROCESSING_FAULT";
        public const String ENG_DTL_OUTPUT_VALUE_FAULT = "OUTPUT_VALUE_FAULT";
        public const String ENG_DTL_COMMAND = "COMMAND";
        public const String ENG_DTL_WIRE_TYPE = "WIRE_TYPE";
        public const String ENG_DTL_BURNOUT = "BURNOUT";
        public const String ENG_DTL_DETECT_DISCONNECTION = "DETECT_DISCONNECTION";
        public const String ENG_DTL_DETECT_SHORT_CIRCUIT = "DETECT_SHORT_CIRCUIT";
        public const String ENG_DTL_INPUT_PROCESSING_FAULT = "INPUT_PROCESSING_FAULT";
        public const String ENG_DTL_INPUT_VALUE_FAULT = "INPUT_VALUE_FAULT";
        public const String ENG_DTL_INPUT_PROCESS_TRANSMITTER_FAULT = "INPUT_PROCESS_TRANSMITTER_FAULT";
        public const String ENG_DTL_DETECT_IOP_HIGH = "DETECT_IOP_HIGH";
        public const String ENG_DTL_DETECT_IOP_LOW = "DETECT_IOP_LOW";
        public const String ENG_DTL_DETECT_TRANSMITTER_FAULT_HIGH = "DETECT_TRANSMITTER_FAULT_HIGH";
        public const String ENG_DTL_DETECT_TRANSMITTER_FAULT_LOW = "DETECT_TRANSMITTER_FAULT_LOW";
        public const String ENG_DTL_THRESHOLD_TRANSMITTER_FAULT_H = "THRESHOLD_TRANSMITTER_FAULT_H";
        public const String ENG_DTL_THRESHOLD_TRANSMITTER_FAULT_L = "THRESHOLD_TRANSMITTER_FAULT_L";
        public const String ENG_DTL_FIELD_POWER_DIAGNOSIS = "FIELD_POWER_DIAGNOSIS";
        public const String ENG_DTL_REF_JUNCTION_COMPENSATION = "REF_JUNCTION_COMPENSATION";
        public const String ENG_DTL_DEVICE_OFF_ON_VARIABLE_NAME = "DEVICE_OFF_ON_VARIABLE_NAME";
        public const String ENG_DTL_AIO_DI_SHUTOFF_SWITCH = "AIO_DI_SHUTOFF_SWITCH";
        public const String ENG_DTL_OUTPUT_SHUTOFF_SWITCH = "OUTPUT_SHUTOFF_SWITCH";

        /// <summary>
        /// Obsolete with the error flag set to true, so any code that names this constant fails to
        /// compile. It is not placed in any of the maps built below, and ENG_PIO_DETAIL has no
        /// column with this text.
        /// </summary>
        [System.Obsolete("removed", true)]
        public const String ENG_DTL_OUTPUT_VALUE_DETECTING_ERROR = "OUTPUT_VALUE_DETECTING_ERROR";


        public const String ENG_DTL_TIGHT_SHUT_FULL_OPEN = "TIGHT_SHUT_FULL_OPEN";
        public const String ENG_DTL_TIGHT_SHUT_VALUE = "TIGHT_SHUT_VALUE";
        public const String ENG_DTL_FULL_OPEN_VALUE = "FULL_OPEN_VALUE";
        public const String ENG_DTL_DETECT_CONNECTION_ERROR = "DETECT_CONNECTION_ERROR";
        public const String ENG_DTL_PULSE_TEST = "PULSE_TEST";
        public const String ENG_DTL_PULSE_TEST_OFF = "PULSE_TEST_OFF";
        public const String ENG_DTL_PULSE_TEST_ON = "PULSE_TEST_ON";
        /// <summary>
        /// Also an ENG_PIO_DETAIL column, as FillTable2Column and FillColumm2Table both show, even
        /// though its constant has no DTL segment.
        /// </summary>
        public const String ENG_LOW_VOLTAGE_PULSE_TEST_ON = "LOW_VOLTAGE_PULSE_TEST_ON";
        public const String ENG_DTL_SOER = "SOER";
        public const String ENG_DTL_TRIP_SIGNAL = "TRIP_SIGNAL";
        public const String ENG_DTL_RESET_ID = "RESET_ID";
        public const String ENG_DTL_OFF_DELAY_OF_IOP_TRNS = "OFF_DELAY_OF_IOP_TRNS";

        /// <summary>
        /// REF_DEVICE_PIO_CMN columns, all typed String.
        /// </summary>
        public const String REF_DVC_DEVICE_COM_TYPE = "DEVICE_COM_TYPE";
        public const String REF_DVC_DEVICE_TAG = "DEVICE_TAG";
        public const String REF_DVC_DEVICE_TAG_COMMENT = "DEVICE_TAG_COMMENT";
        public const String REF_DVC_DEVICE_ID = "DEVICE_ID";
        public const String REF_DVC_DEVICE_ADDRESS = "DEVICE_ADDRESS";
        public const String REF_DVC_DEVICE_MANUFACTURER_ID = "DEVICE_MANUFACTURER_ID";
        public const String REF_DVC_DEVICE_TYPE_ID = "DEVICE_TYPE_ID";
        public const String REF_DVC_DEVICE_REVISION = "DEVICE_REVISION";
        public const String REF_DVC_DEVICE_ROUTE_INFO1 = "DEVICE_ROUTE_INFO1";
        public const String REF_DVC_DEVICE_ROUTE_INFO2 = "DEVICE_ROUTE_INFO2";
        public const String REF_DVC_DEVICE_LOCATION = "DEVICE_LOCATION";
        public const String REF_DVC_DEVICE_PARAMETER = "DEVICE_PARAMETER";

        /// <summary>
        /// REF_FMV_PIO_STATUS columns. All are typed String in FillTable2Column, including the two
        /// update-time columns.
        /// </summary>
        public const String REF_FMV_STATUS_FMV_STATUS = "FMV_STATUS";
        public const String REF_FMV_STATUS_FMV_STATUS_UPDATE_TIME = "FMV_STATUS_UPDATE_TIME";
        public const String REF_FMV_STATUS_FMV_STATUS_LEFT_IOM = "FMV_STATUS_LEFT_IOM";
        public const String REF_FMV_STATUS_FMV_STATUS_RIGHT_IOM = "FMV_STATUS_RIGHT_IOM";
        public const String REF_FMV_STATUS_FMV_RESULT_FIELD_DEVICE = "FMV_RESULT_FIELD_DEVICE";
        public const String REF_FMV_STATUS_FMV_CHANNEL_CONF_UPDATED_TIME = "FMV_CHANNEL_CONF_UPDATED_TIME";
        public const String REF_FMV_STATUS_FMV_OVERWRITE_STATUS = "FMV_OVERWRITE_STATUS";

        /// <summary>
        /// REF_PIO_DETAIL2 columns. TAG_SECURITY_LEVEL, TAG_MARK and ALARM_LEVEL are Int32, while
        /// the setpoint, limit and fault columns are String.
        /// </summary>
        public const String REF_DTL2_TYPICAL = "TYPICAL";
        public const String REF_DTL2_HH_SETPOINT = "HH_SETPOINT";
        public const String REF_DTL2_H_SETPOINT = "H_SETPOINT";
        public const String REF_DTL2_L_SETPOINT = "L_SETPOINT";
        public const String REF_DTL2_LL_SETPOINT = "LL_SETPOINT";
        public const String REF_DTL2_HYSTERESIS = "HYSTERESIS";
        public const String REF_DTL2_MOS_GROUP = "MOS_GROUP";
        public const String REF_DTL2_FUP_GROUP = "FUP_GROUP";
        public const String REF_DTL2_SOE_ID = "SOE_ID";
        public const String REF_DTL2_FAULT_1 = "FAULT_1";
        public const String REF_DTL2_FAULT_2 = "FAULT_2";
        public const String REF_DTL2_FAULT_3 = "FAULT_3";
        public const String REF_DTL2_FAULT_1_ID = "FAULT_1_ID";
        public const String REF_DTL2_FAULT_2_ID = "FAULT_2_ID";
        public const String REF_DTL2_FAULT_3_ID = "FAULT_3_ID";
        public const String REF_DTL2_TAG_HIGH_LIMIT = "TAG_HIGH_LIMIT";
        public const String REF_DTL2_TAG_LOW_LIMIT = "TAG_LOW_LIMIT";
        public const String REF_DTL2_TAG_SECURITY_LEVEL = "TAG_SECURITY_LEVEL";
        public const String REF_DTL2_SWITCH_POSITION_LABEL = "SWITCH_POSITION_LABEL";
        public const String REF_DTL2_TAG_MARK = "TAG_MARK";
        public const String REF_DTL2_ALARM_LEVEL = "ALARM_LEVEL";
        public const String REF_DTL2_UPPER_WINDOW = "UPPER_WINDOW";
        public const String REF_DTL2_UPPER_EQUIPMENT_NAME = "UPPER_EQUIPMENT_NAME";

        /// <summary>
        /// Maps each table name to that table's ordered ColumnInfo list, in the order of the Add
        /// calls in FillTable2Column. Every table except ENG_PIO_FILEINDEX starts with SIGNAL_ID at
        /// index 0 and FILE_ID at index 1. Both flat maps are derived from this map, so it must be
        /// filled first.
        /// </summary>
        [DataMember]
        public Dictionary<String, IList<ColumnInfo>> mappingTableName2ColumnInfo { get; private set; }

        /// <summary>
        /// Maps each column name to the tables that carry it. Apart from the two shared key
        /// columns, all columns of one table point at a single shared list instance. Adding a table
        /// to the list found under one column therefore changes the answer for every column of that
        /// table.
        /// </summary>
        [DataMember]
        public Dictionary<String, IList<String>> mappingColumn2TableName { get; private set; }

        /// <summary>
        /// Maps each table name to its TableSchemaConfig. GetRootTable and GetPrimaryKeyNameList
        /// read PrimaryKeyList from the entries held here.
        /// </summary>
        [DataMember]
        public Dictionary<String, TableSchemaConfig> dicTabelSchemaList { get; private set; }

        /// <summary>
        /// The thirteen relations in Add order. List position does not follow the number in each
        /// relation's name, as FillRelation shows.
        /// </summary>
        [DataMember]
        public IList<TableRelationConfiguration> mappingRelation { get; private set; }

        /// <summary>
        /// Maps every column name of all eight tables, 160 in all, to one ColumnInfo. For FILE_ID
        /// and SIGNAL_ID each table built its own instance, and the entry keeps the instance from
        /// whichever table the fill loop reached last.
        /// </summary>
        [DataMember]
        public Dictionary<String, ColumnInfo> mappingColumn2ColumnInfoForDB { get; private set; }

        /// <summary>
        /// Same idea as the DB map, but without any ENG_PIO_FILEINDEX column and without the
        /// FILE_ID and SIGNAL_ID keys. That leaves 156 names, each carried by exactly one table, so
        /// each value is that table's own instance.
        /// </summary>
        [DataMember]
        public Dictionary<String, ColumnInfo> mappingColumn2ColumnInfoForCollection { get; private set; }

        /// <summary>
        /// The constructor sets this to CurrentDataSetConfigurationVersion. A deserialized instance
        /// instead holds whatever version was serialized, because data-contract and binary
        /// deserialization do not run the constructor.
        /// </summary>
        [DataMember]
        public DataSetConfigurationVersion Version { get; private set; }

        /// <summary>
        /// One static instance, referenced by every holder the constructor builds. The readonly
        /// modifier fixes which object is referenced, not what that object contains.
        /// </summary>
        public static readonly DataSetConfigurationVersion CurrentDataSetConfigurationVersion =
            new DataSetConfigurationVersion(1, 7, 0, "");

        /// <summary>
        /// Allocations must come before the fill steps, which write into these collections; calling
        /// any fill step first would throw NullReferenceException.
        /// </summary>
        public DataSetConfigurationHolderForPIO()
        {
            // A deserialized instance skips this constructor, so its maps are exactly what was
            // serialized and the fill steps below never run for it.
            this.mappingTableName2ColumnInfo = new Dictionary<string, IList<ColumnInfo>>();
            this.mappingColumn2TableName = new Dictionary<string, IList<string>>();
            this.dicTabelSchemaList = new Dictionary<string, TableSchemaConfig>();
            this.mappingRelation = new List<TableRelationConfiguration>();
            this.mappingColumn2ColumnInfoForDB = new Dictionary<string, ColumnInfo>();
            this.mappingColumn2ColumnInfoForCollection = new Dictionary<string, ColumnInfo>();

            // Version is assigned before the fill steps, but none of them read it, so its position
            // among these statements does not matter.
            this.Version = CurrentDataSetConfigurationVersion;

            // FillTable2Column must run before the last two steps, because they enumerate the map
            // it fills. The three steps between them read no map, so their order relative to each
            // other is free.
            this.FillTable2Column();
            this.FillColumm2Table();
            this.FillTableSchemaConfig();
            this.FillRelation();
            // If these two ran before FillTable2Column, they would find no tables and both flat
            // maps would stay empty.
            this.FillMappingColumnName2ColumnInfoForDB();
            this.FillMappingColumnName2ColumnInfoForCollection();
        }

        /// <summary>
        /// Checks only ENG_PIO_CMN's PrimaryKeyList. If the given name is in it, the method returns
        /// ENG_PIO_CMN; otherwise it throws NotFoundException, so no other table name is ever
        /// returned. For ENG_PIO_CMN, FillTableSchemaConfig passes SIGNAL_ID in one list and
        /// FILE_ID in the other. Which of the two names this method accepts depends on which list
        /// TableSchemaConfig exposes as PrimaryKeyList.
        /// </summary>
        public String GetRootTable(String ColumnInPramaryKeys)
        {
            // Indexing with ENG_CMN throws KeyNotFoundException rather than NotFoundException if
            // that entry is ever missing from dicTabelSchemaList, for example after removal
            // through the public property.
            foreach (String element in this.dicTabelSchemaList[ENG_CMN].PrimaryKeyList)
            {
                // String == compares by value and ordinally, so "file_id" in lower case does not
                // match "FILE_ID". A null argument matches no element here and falls through to
                // the throw.
                if (element == ColumnInPramaryKeys)
                {
                    return ENG_CMN;
                }
            }

            // Reached for any name not in ENG_PIO_CMN's key list, null included.
            throw new NotFoundException();
        }

        /// <summary>
        /// Returns the constant directly rather than looking in a map, so the answer stays the same
        /// even if the maps have been changed.
        /// </summary>
        public String GetFileIndexTableName()
        {
            return ENG_FILEINDEX;
        }

        /// <summary>
        /// Returns the constant "ENG_PIO_CMN", the same table GetRootTable returns.
        /// </summary>
        public String GetCommonTableName()
        {
            return ENG_CMN;
        }

        /// <summary>
        /// Returns the Name constant, whose text matches the class name.
        /// </summary>
        public String GetName()
        {
            return Name;
        }

        /// <summary>
        /// Looks up a table's key columns in dicTabelSchemaList. The argument must equal one of the
        /// eight table-name constants exactly, with the same case.
        /// </summary>
        public IList<String> GetPrimaryKeyNameList(String tableName)
        {
            // An empty string is also rejected, and it raises ArgumentNullException rather than
            // ArgumentException.
            if (String.IsNullOrEmpty(tableName))
            {
                throw new ArgumentNullException("tableName");
            }

            TableSchemaConfig tableSchema;
            // TryGetValue lets the thrown exception carry the table name. The dictionary uses the
            // default ordinal string comparer, so a name that differs only in case, such as
            // "eng_pio_asn", is reported as not found.
            if (!this.dicTabelSchemaList.TryGetValue(tableName, out tableSchema))
            {
                throw new KeyNotFoundException("Not found table. TableName=" + tableName);
            }

            // Returns whatever list TableSchemaConfig exposes as PrimaryKeyList for this table, as
            // built in FillTableSchemaConfig.
            return tableSchema.PrimaryKeyList;
        }

        /// <summary>
        /// Builds each table's ordered, typed column list and stores it under the table-name
        /// constant. Storing by indexer replaces an earlier entry under the same name instead of
        /// throwing. The locals are named after the table text, not the constants. For example,
        /// REF_PIO_DEVICE_CMN is stored under REF_DEVICE_CMN, whose value is "REF_DEVICE_PIO_CMN".
        /// </summary>
        private void FillTable2Column()
        {
            IList<ColumnInfo> ENG_PIO_FILEINDEX = new List<ColumnInfo>();
            ENG_PIO_FILEINDEX.Add(new ColumnInfo(COMMON_FILE_ID, typeof(String)));
            ENG_PIO_FILEINDEX.Add(new ColumnInfo(ENG_FIX_REPOSITORY_RELATIVE_PATH, typeof(String)));
            // CHANGE_SET_ID is Int64, while FILE_ID and REPOSITORY_RELATIVE_PATH are String.
            ENG_PIO_FILEINDEX.Add(new ColumnInfo(ENG_FIX_CHANGE_SET_ID, typeof(Int64)));
            // ENG_PIO_FILEINDEX is the only table without SIGNAL_ID. Its three entries end up in
            // the DB flat map only.
            this.mappingTableName2ColumnInfo[ENG_FILEINDEX] = ENG_PIO_FILEINDEX;

            IList<ColumnInfo> ENG_PIO_CMN = new List<ColumnInfo>();
            ENG_PIO_CMN.Add(new ColumnInfo(COMMON_SIGNAL_ID, typeof(String)));
            ENG_PIO_CMN.Add(new ColumnInfo(COMMON_FILE_ID, typeof(String)));
            ENG_PIO_CMN.Add(new ColumnInfo(ENG_CMN_PID_TAG, typeof(String)));
            ENG_PIO_CMN.Add(new ColumnInfo(ENG_CMN_IO_TYPE, typeof(String)));
            ENG_PIO_CMN.Add(new ColumnInfo(ENG_CMN_COMMENT, typeof(String)));
            ENG_PIO_CMN.Add(new ColumnInfo(ENG_CMN_LOWER_RANGE_LIMIT, typeof(String)));
            ENG_PIO_CMN.Add(new ColumnInfo(ENG_CMN_UPPER_RANGE_LIMIT, typeof(String)));
            ENG_PIO_CMN.Add(new ColumnInfo(ENG_CMN_ENGINEERING_UNIT, typeof(String)));
            // The IO_TAG_IN_CAPITALS entry is created before IO_TAG because the IO_TAG ColumnInfo
            // takes it as a constructor argument. The same instance is then added to the list, so
            // the IO_TAG entry, this table's list and both flat maps all refer to one ColumnInfo
            // object.
            ColumnInfo ioTag = new ColumnInfo(ENG_CMN_IO_TAG_IN_CAPITALS, typeof(String));
            ENG_PIO_CMN.Add(new ColumnInfo(ENG_CMN_IO_TAG, typeof(String), ioTag));
            ENG_PIO_CMN.Add(ioTag);
            ENG_PIO_CMN.Add(new ColumnInfo(ENG_CMN_PID_GROUP, typeof(String)));
            ENG_PIO_CMN.Add(new ColumnInfo(ENG_CMN_VARIABLE_GROUP, typeof(String)));
            ENG_PIO_CMN.Add(new ColumnInfo(ENG_CMN_SCALE_LOW_LIMIT, typeof(String)));
            ENG_PIO_CMN.Add(new ColumnInfo(ENG_CMN_SCALE_HIGH_LIMIT, typeof(String)));
            ENG_PIO_CMN.Add(new ColumnInfo(ENG_CMN_SCALE_ENG_UNIT, typeof(String)));
            ENG_PIO_CMN.Add(new ColumnInfo(ENG_CMN_PROTECT, typeof(String)));
            ENG_PIO_CMN.Add(new ColumnInfo(ENG_CMN_IO_PROFILE_ID, typeof(String)));
            ENG_PIO_CMN.Add(new ColumnInfo(ENG_CMN_IO_PROFILE_LAST_MODIFIED_TOKEN, typeof(String)));
            // ENG_PIO_CMN ends with 18 entries: the two key columns plus sixteen of its own.
            this.mappingTableName2ColumnInfo[ENG_CMN] = ENG_PIO_CMN;

            IList<ColumnInfo> ENG_PIO_ASN = new List<ColumnInfo>();
            ENG_PIO_ASN.Add(new ColumnInfo(COMMON_SIGNAL_ID, typeof(String)));
            ENG_PIO_ASN.Add(new ColumnInfo(COMMON_FILE_ID, typeof(String)));
            ENG_PIO_ASN.Add(new ColumnInfo(ENG_ASN_NODE_TYPE, typeof(String)));
            // NODE, UNIT and SLOT are Int32, while NODE_TYPE, TERMINAL, RS_PROJECT and SCS stay
            // String.
            ENG_PIO_ASN.Add(new ColumnInfo(ENG_ASN_NODE, typeof(Int32)));
            ENG_PIO_ASN.Add(new ColumnInfo(ENG_ASN_UNIT, typeof(Int32)));
            ENG_PIO_ASN.Add(new ColumnInfo(ENG_ASN_SLOT, typeof(Int32)));
            ENG_PIO_ASN.Add(new ColumnInfo(ENG_ASN_TERMINAL, typeof(String)));
            ENG_PIO_ASN.Add(new ColumnInfo(ENG_ASN_RS_PROJECT, typeof(String)));
            ENG_PIO_ASN.Add(new ColumnInfo(ENG_ASN_SCS, typeof(String)));
            // ENG_PIO_ASN ends with 9 entries.
            this.mappingTableName2ColumnInfo[ENG_ASN] = ENG_PIO_ASN;

            IList<ColumnInfo> REF_PIO_CMN = new List<ColumnInfo>();
            REF_PIO_CMN.Add(new ColumnInfo(COMMON_SIGNAL_ID, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(COMMON_FILE_ID, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_AREA, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_PID_SHEET, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_IOM_CATEGORY, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_IOM_TYPE, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_DUPLEX, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_SIGNAL_CONVERSION, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_COMPONENT_ID, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_INTRINSIC_SAFE, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_EXTERNALPOWER_TO_TRANSMITTER, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_INSTRUMENT_TYPE, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_INSTRUMENT_TYPE_DESCRIPTION, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_LOOP_NAME, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_PANEL_NAME, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_JUNCTION_BOX_NAME, typeof(String)));
            // The UDC columns are added in numeric order after the fourteen named columns.
            // Counting from zero, UDCn sits at index n + 15, so UDC01 is at 16 and UDC40 at 55.
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_UDC01, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_UDC02, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_UDC03, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_UDC04, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_UDC05, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_UDC06, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_UDC07, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_UDC08, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_UDC09, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_UDC10, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_UDC11, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_UDC12, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_UDC13, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_UDC14, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_UDC15, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_UDC16, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_UDC17, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_UDC18, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_UDC19, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_UDC20, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_UDC21, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_UDC22, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_UDC23, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_UDC24, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_UDC25, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_UDC26, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_UDC27, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_UDC28, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_UDC29, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_UDC30, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_UDC31, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_UDC32, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_UDC33, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_UDC34, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_UDC35, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_UDC36, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_UDC37, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_UDC38, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_UDC39, typeof(String)));
            REF_PIO_CMN.Add(new ColumnInfo(REF_CMN_UDC40, typeof(String)));
            // REF_PIO_CMN ends with 56 entries: the two key columns, fourteen named columns and
            // forty UDC columns.
            this.mappingTableName2ColumnInfo[REF_CMN] = REF_PIO_CMN;

            IList<ColumnInfo> ENG_PIO_DETAIL = new List<ColumnInfo>();
            ENG_PIO_DETAIL.Add(new ColumnInfo(COMMON_SIGNAL_ID, typeof(String)));
            ENG_PIO_DETAIL.Add(new ColumnInfo(COMMON_FILE_ID, typeof(String)));
            ENG_PIO_DETAIL.Add(new ColumnInfo(ENG_DTL_SIGNAL_TYPE, typeof(String)));
            ENG_PIO_DETAIL.Add(new ColumnInfo(ENG_DTL_SIGNAL_TYPE_IS, typeof(String)));
            ENG_PIO_DETAIL.Add(new ColumnInfo(ENG_DTL_IOP_LOW_LIMIT, typeof(String)));
            ENG_PIO_DETAIL.Add(new ColumnInfo(ENG_DTL_IOP_HIGH_LIMIT, typeof(String)));
            ENG_PIO_DETAIL.Add(new ColumnInfo(ENG_DTL_OUTPUT_PROCESSING_FAULT, typeof(String)));
            ENG_PIO_DETAIL.Add(new ColumnInfo(ENG_DTL_OUTPUT_VALUE_FAULT, typeof(String)));
            ENG_PIO_DETAIL.Add(new ColumnInfo(ENG_DTL_COMMAND, typeof(String)));
            ENG_PIO_DETAIL.Add(new ColumnInfo(ENG_DTL_WIRE_TYPE, typeof(String)));
            ENG_PIO_DETAIL.Add(new ColumnInfo(ENG_DTL_BURNOUT, typeof(String)));
            ENG_PIO_DETAIL.Add(new ColumnInfo(ENG_DTL_DETECT_DISCONNECTION, typeof(String)));
            ENG_PIO_DETAIL.Add(new ColumnInfo(ENG_DTL_DETECT_SHORT_CIRCUIT, typeof(String)));
            ENG_PIO_DETAIL.Add(new ColumnInfo(ENG_DTL_INPUT_PROCESSING_FAULT, typeof(String)));
            ENG_PIO_DETAIL.Add(new ColumnInfo(ENG_DTL_INPUT_VALUE_FAULT, typeof(String)));
            ENG_PIO_DETAIL.Add(new ColumnInfo(ENG_DTL_INPUT_PROCESS_TRANSMITTER_FAULT, typeof(String)));
            ENG_PIO_DETAIL.Add(new ColumnInfo(ENG_DTL_DETECT_IOP_HIGH, typeof(String)));
            ENG_PIO_DETAIL.Add(new ColumnInfo(ENG_DTL_DETECT_IOP_LOW, typeof(String)));
            ENG_PIO_DETAIL.Add(new ColumnInfo(ENG_DTL_DETECT_TRANSMITTER_FAULT_HIGH, typeof(String)));
            ENG_PIO_DETAIL.Add(new ColumnInfo(ENG_DTL_DETECT_TRANSMITTER_FAULT_LOW, typeof(String)));
            ENG_PIO_DETAIL.Add(new ColumnInfo(ENG_DTL_THRESHOLD_TRANSMITTER_FAULT_H, typeof(String)));
            ENG_PIO_DETAIL.Add(new ColumnInfo(ENG_DTL_THRESHOLD_TRANSMITTER_FAULT_L, typeof(String)));
            ENG_PIO_DETAIL.Add(new ColumnInfo(ENG_DTL_FIELD_POWER_DIAGNOSIS, typeof(String)));
            ENG_PIO_DETAIL.Add(new ColumnInfo(ENG_DTL_REF_JUNCTION_COMPENSATION, typeof(String)));
            ENG_PIO_DETAIL.Add(new ColumnInfo(ENG_DTL_DEVICE_OFF_ON_VARIABLE_NAME, typeof(String)));
            ENG_PIO_DETAIL.Add(new ColumnInfo(ENG_DTL_AIO_DI_SHUTOFF_SWITCH, typeof(String)));
            ENG_PIO_DETAIL.Add(new ColumnInfo(ENG_DTL_OUTPUT_SHUTOFF_SWITCH, typeof(String)));
            ENG_PIO_DETAIL.Add(new ColumnInfo(ENG_DTL_TIGHT_SHUT_FULL_OPEN, typeof(String)));
            ENG_PIO_DETAIL.Add(new ColumnInfo(ENG_DTL_TIGHT_SHUT_VALUE, typeof(String)));
            ENG_PIO_DETAIL.Add(new ColumnInfo(ENG_DTL_FULL_OPEN_VALUE, typeof(String)));
            ENG_PIO_DETAIL.Add(new ColumnInfo(ENG_DTL_DETECT_CONNECTION_ERROR, typeof(String)));
            ENG_PIO_DETAIL.Add(new ColumnInfo(ENG_DTL_PULSE_TEST, typeof(String)));
            ENG_PIO_DETAIL.Add(new ColumnInfo(ENG_DTL_PULSE_TEST_OFF, typeof(String)));
            ENG_PIO_DETAIL.Add(new ColumnInfo(ENG_DTL_PULSE_TEST_ON, typeof(String)));
            // In this list LOW_VOLTAGE_PULSE_TEST_ON follows PULSE_TEST_ON. FillColumm2Table
            // writes those two in the other order, which has no effect there because that map is
            // keyed by name.
            ENG_PIO_DETAIL.Add(new ColumnInfo(ENG_LOW_VOLTAGE_PULSE_TEST_ON, typeof(String)));
            ENG_PIO_DETAIL.Add(new ColumnInfo(ENG_DTL_SOER, typeof(String)));
            ENG_PIO_DETAIL.Add(new ColumnInfo(ENG_DTL_TRIP_SIGNAL, typeof(String)));
            // RESET_ID and OFF_DELAY_OF_IOP_TRNS are Int32, the only non-String columns of
            // ENG_PIO_DETAIL. The table ends with 39 entries.
            ENG_PIO_DETAIL.Add(new ColumnInfo(ENG_DTL_RESET_ID, typeof(Int32)));
            ENG_PIO_DETAIL.Add(new ColumnInfo(ENG_DTL_OFF_DELAY_OF_IOP_TRNS, typeof(Int32)));
            this.mappingTableName2ColumnInfo[ENG_DETAIL] = ENG_PIO_DETAIL;

            IList<ColumnInfo> REF_PIO_DEVICE_CMN = new List<ColumnInfo>();
            REF_PIO_DEVICE_CMN.Add(new ColumnInfo(COMMON_SIGNAL_ID, typeof(String)));
            REF_PIO_DEVICE_CMN.Add(new ColumnInfo(COMMON_FILE_ID, typeof(String)));
            REF_PIO_DEVICE_CMN.Add(new ColumnInfo(REF_DVC_DEVICE_COM_TYPE, typeof(String)));
            REF_PIO_DEVICE_CMN.Add(new ColumnInfo(REF_DVC_DEVICE_TAG, typeof(String)));
            REF_PIO_DEVICE_CMN.Add(new ColumnInfo(REF_DVC_DEVICE_TAG_COMMENT, typeof(String)));
            REF_PIO_DEVICE_CMN.Add(new ColumnInfo(REF_DVC_DEVICE_ID, typeof(String)));
            REF_PIO_DEVICE_CMN.Add(new ColumnInfo(REF_DVC_DEVICE_ADDRESS, typeof(String)));
            REF_PIO_DEVICE_CMN.Add(new ColumnInfo(REF_DVC_DEVICE_MANUFACTURER_ID, typeof(String)));
            REF_PIO_DEVICE_CMN.Add(new ColumnInfo(REF_DVC_DEVICE_TYPE_ID, typeof(String)));
            REF_PIO_DEVICE_CMN.Add(new ColumnInfo(REF_DVC_DEVICE_REVISION, typeof(String)));
            REF_PIO_DEVICE_CMN.Add(new ColumnInfo(REF_DVC_DEVICE_ROUTE_INFO1, typeof(String)));
            REF_PIO_DEVICE_CMN.Add(new ColumnInfo(REF_DVC_DEVICE_ROUTE_INFO2, typeof(String)));
            REF_PIO_DEVICE_CMN.Add(new ColumnInfo(REF_DVC_DEVICE_LOCATION, typeof(String)));
            REF_PIO_DEVICE_CMN.Add(new ColumnInfo(REF_DVC_DEVICE_PARAMETER, typeof(String)));
            // REF_DEVICE_PIO_CMN ends with 14 entries, all String.
            this.mappingTableName2ColumnInfo[REF_DEVICE_CMN] = REF_PIO_DEVICE_CMN;

            IList<ColumnInfo> REF_FMV_PIO_STATUS = new List<ColumnInfo>();
            REF_FMV_PIO_STATUS.Add(new ColumnInfo(COMMON_SIGNAL_ID, typeof(String)));
            REF_FMV_PIO_STATUS.Add(new ColumnInfo(COMMON_FILE_ID, typeof(String)));
            REF_FMV_PIO_STATUS.Add(new ColumnInfo(REF_FMV_STATUS_FMV_STATUS, typeof(String)));
            REF_FMV_PIO_STATUS.Add(new ColumnInfo(REF_FMV_STATUS_FMV_STATUS_UPDATE_TIME, typeof(String)));
            REF_FMV_PIO_STATUS.Add(new ColumnInfo(REF_FMV_STATUS_FMV_STATUS_LEFT_IOM, typeof(String)));
            REF_FMV_PIO_STATUS.Add(new ColumnInfo(REF_FMV_STATUS_FMV_STATUS_RIGHT_IOM, typeof(String)));
            REF_FMV_PIO_STATUS.Add(new ColumnInfo(REF_FMV_STATUS_FMV_RESULT_FIELD_DEVICE, typeof(String)));
            REF_FMV_PIO_STATUS.Add(new ColumnInfo(REF_FMV_STATUS_FMV_CHANNEL_CONF_UPDATED_TIME, typeof(String)));
            REF_FMV_PIO_STATUS.Add(new ColumnInfo(REF_FMV_STATUS_FMV_OVERWRITE_STATUS, typeof(String)));
            // REF_FMV_PIO_STATUS ends with 9 entries, all String.
            this.mappingTableName2ColumnInfo[REF_FMV_STATUS] = REF_FMV_PIO_STATUS;

            IList<ColumnInfo> REF_PIO_DETAIL2 = new List<ColumnInfo>();
            REF_PIO_DETAIL2.Add(new ColumnInfo(COMMON_SIGNAL_ID, typeof(String)));
            REF_PIO_DETAIL2.Add(new ColumnInfo(COMMON_FILE_ID, typeof(String)));
            REF_PIO_DETAIL2.Add(new ColumnInfo(REF_DTL2_TYPICAL, typeof(String)));
            REF_PIO_DETAIL2.Add(new ColumnInfo(REF_DTL2_HH_SETPOINT, typeof(String)));
            REF_PIO_DETAIL2.Add(new ColumnInfo(REF_DTL2_H_SETPOINT, typeof(String)));
            REF_PIO_DETAIL2.Add(new ColumnInfo(REF_DTL2_L_SETPOINT, typeof(String)));
            REF_PIO_DETAIL2.Add(new ColumnInfo(REF_DTL2_LL_SETPOINT, typeof(String)));
            REF_PIO_DETAIL2.Add(new ColumnInfo(REF_DTL2_HYSTERESIS, typeof(String)));
            REF_PIO_DETAIL2.Add(new ColumnInfo(REF_DTL2_MOS_GROUP, typeof(String)));
            REF_PIO_DETAIL2.Add(new ColumnInfo(REF_DTL2_FUP_GROUP, typeof(String)));
            REF_PIO_DETAIL2.Add(new ColumnInfo(REF_DTL2_SOE_ID, typeof(String)));
            REF_PIO_DETAIL2.Add(new ColumnInfo(REF_DTL2_FAULT_1, typeof(String)));
            REF_PIO_DETAIL2.Add(new ColumnInfo(REF_DTL2_FAULT_2, typeof(String)));
            REF_PIO_DETAIL2.Add(new ColumnInfo(REF_DTL2_FAULT_3, typeof(String)));
            REF_PIO_DETAIL2.Add(new ColumnInfo(REF_DTL2_FAULT_1_ID, typeof(String)));
            REF_PIO_DETAIL2.Add(new ColumnInfo(REF_DTL2_FAULT_2_ID, typeof(String)));
            REF_PIO_DETAIL2.Add(new ColumnInfo(REF_DTL2_FAULT_3_ID, typeof(String)));
            REF_PIO_DETAIL2.Add(new ColumnInfo(REF_DTL2_TAG_HIGH_LIMIT, typeof(String)));
            REF_PIO_DETAIL2.Add(new ColumnInfo(REF_DTL2_TAG_LOW_LIMIT, typeof(String)));
            // TAG_SECURITY_LEVEL is Int32 even though the TAG_HIGH_LIMIT and TAG_LOW_LIMIT columns
            // just above it are String.
            REF_PIO_DETAIL2.Add(new ColumnInfo(REF_DTL2_TAG_SECURITY_LEVEL, typeof(Int32)));
            REF_PIO_DETAIL2.Add(new ColumnInfo(REF_DTL2_SWITCH_POSITION_LABEL, typeof(String)));
            REF_PIO_DETAIL2.Add(new ColumnInfo(REF_DTL2_TAG_MARK, typeof(Int32)));
            REF_PIO_DETAIL2.Add(new ColumnInfo(REF_DTL2_ALARM_LEVEL, typeof(Int32)));
            REF_PIO_DETAIL2.Add(new ColumnInfo(REF_DTL2_UPPER_WINDOW, typeof(String)));
            REF_PIO_DETAIL2.Add(new ColumnInfo(REF_DTL2_UPPER_EQUIPMENT_NAME, typeof(String)));
            // REF_PIO_DETAIL2 is the last table inserted, with 25 entries.
            this.mappingTableName2ColumnInfo[REF_DETAIL2] = REF_PIO_DETAIL2;
        }

        /// <summary>
        /// Records, for each column name, which tables carry it. The entries must match the column
        /// lists in FillTable2Column: a column added there but not here would be missing from this
        /// lookup, and the two are kept in step by hand in this file.
        /// </summary>
        private void FillColumm2Table()
        {
            // FILE_ID lists all eight tables, in the same order they are inserted by
            // FillTable2Column.
            this.mappingColumn2TableName[COMMON_FILE_ID] = new List<String>() { ENG_FILEINDEX, ENG_CMN, ENG_ASN, REF_CMN, ENG_DETAIL, REF_DEVICE_CMN, REF_FMV_STATUS, REF_DETAIL2 };
            // SIGNAL_ID lists seven tables, leaving out ENG_PIO_FILEINDEX to match its column
            // list.
            this.mappingColumn2TableName[COMMON_SIGNAL_ID] = new List<String>() { ENG_CMN, ENG_ASN, REF_CMN, ENG_DETAIL, REF_DEVICE_CMN, REF_FMV_STATUS, REF_DETAIL2 };

            // Both ENG_PIO_FILEINDEX-only columns share this one list instance. Every block below
            // follows the same pattern, with one list per table.
            IList<string> fileIndex = new List<string>() { ENG_FILEINDEX };
            this.mappingColumn2TableName[ENG_FIX_REPOSITORY_RELATIVE_PATH] = fileIndex;
            this.mappingColumn2TableName[ENG_FIX_CHANGE_SET_ID] = fileIndex;

            // This one list is shared by all sixteen ENG_PIO_CMN-only columns.
            IList<string> engSioCmn = new List<string>() { ENG_CMN };
            this.mappingColumn2TableName[ENG_CMN_PID_TAG] = engSioCmn;
            this.mappingColumn2TableName[ENG_CMN_IO_TYPE] = engSioCmn;
            this.mappingColumn2TableName[ENG_CMN_COMMENT] = engSioCmn;
            this.mappingColumn2TableName[ENG_CMN_LOWER_RANGE_LIMIT] = engSioCmn;
            this.mappingColumn2TableName[ENG_CMN_UPPER_RANGE_LIMIT] = engSioCmn;
            this.mappingColumn2TableName[ENG_CMN_ENGINEERING_UNIT] = engSioCmn;
            this.mappingColumn2TableName[ENG_CMN_IO_TAG] = engSioCmn;
            this.mappingColumn2TableName[ENG_CMN_IO_TAG_IN_CAPITALS] = engSioCmn;
            this.mappingColumn2TableName[ENG_CMN_PID_GROUP] = engSioCmn;
            this.mappingColumn2TableName[ENG_CMN_VARIABLE_GROUP] = engSioCmn;
            this.mappingColumn2TableName[ENG_CMN_SCALE_LOW_LIMIT] = engSioCmn;
            this.mappingColumn2TableName[ENG_CMN_SCALE_HIGH_LIMIT] = engSioCmn;
            this.mappingColumn2TableName[ENG_CMN_SCALE_ENG_UNIT] = engSioCmn;
            this.mappingColumn2TableName[ENG_CMN_PROTECT] = engSioCmn;
            this.mappingColumn2TableName[ENG_CMN_IO_PROFILE_ID] = engSioCmn;
            this.mappingColumn2TableName[ENG_CMN_IO_PROFILE_LAST_MODIFIED_TOKEN] = engSioCmn;

            // This list is shared by the seven ENG_PIO_ASN-only columns.
            IList<string> engAsnCmn = new List<string>() { ENG_ASN };
            this.mappingColumn2TableName[ENG_ASN_NODE_TYPE] = engAsnCmn;
            this.mappingColumn2TableName[ENG_ASN_NODE] = engAsnCmn;
            this.mappingColumn2TableName[ENG_ASN_UNIT] = engAsnCmn;
            this.mappingColumn2TableName[ENG_ASN_SLOT] = engAsnCmn;
            this.mappingColumn2TableName[ENG_ASN_TERMINAL] = engAsnCmn;
            this.mappingColumn2TableName[ENG_ASN_RS_PROJECT] = engAsnCmn;
            this.mappingColumn2TableName[ENG_ASN_SCS] = engAsnCmn;

            // This list is shared by fifty-four columns: fourteen named ones and forty UDC
            // columns.
            IList<string> refSioCmn = new List<string>() { REF_CMN };
            this.mappingColumn2TableName[REF_CMN_AREA] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_PID_SHEET] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_IOM_CATEGORY] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_IOM_TYPE] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_DUPLEX] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_SIGNAL_CONVERSION] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_COMPONENT_ID] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_INTRINSIC_SAFE] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_EXTERNALPOWER_TO_TRANSMITTER] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_INSTRUMENT_TYPE] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_INSTRUMENT_TYPE_DESCRIPTION] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_LOOP_NAME] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_PANEL_NAME] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_JUNCTION_BOX_NAME] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_UDC01] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_UDC02] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_UDC03] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_UDC04] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_UDC05] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_UDC06] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_UDC07] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_UDC08] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_UDC09] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_UDC10] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_UDC11] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_UDC12] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_UDC13] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_UDC14] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_UDC15] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_UDC16] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_UDC17] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_UDC18] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_UDC19] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_UDC20] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_UDC21] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_UDC22] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_UDC23] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_UDC24] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_UDC25] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_UDC26] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_UDC27] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_UDC28] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_UDC29] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_UDC30] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_UDC31] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_UDC32] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_UDC33] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_UDC34] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_UDC35] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_UDC36] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_UDC37] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_UDC38] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_UDC39] = refSioCmn;
            this.mappingColumn2TableName[REF_CMN_UDC40] = refSioCmn;


            // This list is shared by the thirty-seven ENG_PIO_DETAIL-only columns.
            IList<string> engSioDetail = new List<string>() { ENG_DETAIL };
            this.mappingColumn2TableName[ENG_DTL_SIGNAL_TYPE] = engSioDetail;
            this.mappingColumn2TableName[ENG_DTL_SIGNAL_TYPE_IS] = engSioDetail;
            this.mappingColumn2TableName[ENG_DTL_IOP_LOW_LIMIT] = engSioDetail;
            this.mappingColumn2TableName[ENG_DTL_IOP_HIGH_LIMIT] = engSioDetail;
            this.mappingColumn2TableName[ENG_DTL_OUTPUT_PROCESSING_FAULT] = engSioDetail;
            this.mappingColumn2TableName[ENG_DTL_OUTPUT_VALUE_FAULT] = engSioDetail;
            this.mappingColumn2TableName[ENG_DTL_COMMAND] = engSioDetail;
            this.mappingColumn2TableName[ENG_DTL_WIRE_TYPE] = engSioDetail;
            this.mappingColumn2TableName[ENG_DTL_BURNOUT] = engSioDetail;
            this.mappingColumn2TableName[ENG_DTL_DETECT_DISCONNECTION] = engSioDetail;
            this.mappingColumn2TableName[ENG_DTL_DETECT_SHORT_CIRCUIT] = engSioDetail;
            this.mappingColumn2TableName[ENG_DTL_INPUT_PROCESSING_FAULT] = engSioDetail;
            this.mappingColumn2TableName[ENG_DTL_INPUT_VALUE_FAULT] = engSioDetail;
            this.mappingColumn2TableName[ENG_DTL_INPUT_PROCESS_TRANSMITTER_FAULT] = engSioDetail;
            this.mappingColumn2TableName[ENG_DTL_DETECT_IOP_HIGH] = engSioDetail;
            this.mappingColumn2TableName[ENG_DTL_DETECT_IOP_LOW] = engSioDetail;
            this.mappingColumn2TableName[ENG_DTL_DETECT_TRANSMITTER_FAULT_HIGH] = engSioDetail;
            this.mappingColumn2TableName[ENG_DTL_DETECT_TRANSMITTER_FAULT_LOW] = engSioDetail;
            this.mappingColumn2TableName[ENG_DTL_THRESHOLD_TRANSMITTER_FAULT_H] = engSioDetail;
            this.mappingColumn2TableName[ENG_DTL_THRESHOLD_TRANSMITTER_FAULT_L] = engSioDetail;
            this.mappingColumn2TableName[ENG_DTL_FIELD_POWER_DIAGNOSIS] = engSioDetail;
            this.mappingColumn2TableName[ENG_DTL_REF_JUNCTION_COMPENSATION] = engSioDetail;
            this.mappingColumn2TableName[ENG_DTL_DEVICE_OFF_ON_VARIABLE_NAME] = engSioDetail;
            this.mappingColumn2TableName[ENG_DTL_AIO_DI_SHUTOFF_SWITCH] = engSioDetail;
            this.mappingColumn2TableName[ENG_DTL_OUTPUT_SHUTOFF_SWITCH] = engSioDetail;
            this.mappingColumn2TableName[ENG_DTL_TIGHT_SHUT_FULL_OPEN] = engSioDetail;
            this.mappingColumn2TableName[ENG_DTL_TIGHT_SHUT_VALUE] = engSioDetail;
            this.mappingColumn2TableName[ENG_DTL_FULL_OPEN_VALUE] = engSioDetail;
            this.mappingColumn2TableName[ENG_DTL_DETECT_CONNECTION_ERROR] = engSioDetail;
            this.mappingColumn2TableName[ENG_DTL_PULSE_TEST] = engSioDetail;
            this.mappingColumn2TableName[ENG_DTL_PULSE_TEST_OFF] = engSioDetail;
            this.mappingColumn2TableName[ENG_LOW_VOLTAGE_PULSE_TEST_ON] = engSioDetail;
            this.mappingColumn2TableName[ENG_DTL_PULSE_TEST_ON] = engSioDetail;
            this.mappingColumn2TableName[ENG_DTL_SOER] = engSioDetail;
            this.mappingColumn2TableName[ENG_DTL_TRIP_SIGNAL] = engSioDetail;
            this.mappingColumn2TableName[ENG_DTL_RESET_ID] = engSioDetail;
            this.mappingColumn2TableName[ENG_DTL_OFF_DELAY_OF_IOP_TRNS] = engSioDetail;

            // This list is shared by the twelve REF_DEVICE_PIO_CMN-only columns.
            IList<string> refDevice = new List<string>() { REF_DEVICE_CMN };
            this.mappingColumn2TableName[REF_DVC_DEVICE_COM_TYPE] = refDevice;
            this.mappingColumn2TableName[REF_DVC_DEVICE_TAG] = refDevice;
            this.mappingColumn2TableName[REF_DVC_DEVICE_TAG_COMMENT] = refDevice;
            this.mappingColumn2TableName[REF_DVC_DEVICE_ID] = refDevice;
            this.mappingColumn2TableName[REF_DVC_DEVICE_ADDRESS] = refDevice;
            this.mappingColumn2TableName[REF_DVC_DEVICE_MANUFACTURER_ID] = refDevice;
            this.mappingColumn2TableName[REF_DVC_DEVICE_TYPE_ID] = refDevice;
            this.mappingColumn2TableName[REF_DVC_DEVICE_REVISION] = refDevice;
            this.mappingColumn2TableName[REF_DVC_DEVICE_ROUTE_INFO1] = refDevice;
            this.mappingColumn2TableName[REF_DVC_DEVICE_ROUTE_INFO2] = refDevice;
            this.mappingColumn2TableName[REF_DVC_DEVICE_LOCATION] = refDevice;
            this.mappingColumn2TableName[REF_DVC_DEVICE_PARAMETER] = refDevice;

            // This list is shared by the seven REF_FMV_PIO_STATUS-only columns.
            IList<string> refFmvSioStatus = new List<string>() { REF_FMV_STATUS };
            this.mappingColumn2TableName[REF_FMV_STATUS_FMV_STATUS] = refFmvSioStatus;
            this.mappingColumn2TableName[REF_FMV_STATUS_FMV_STATUS_UPDATE_TIME] = refFmvSioStatus;
            this.mappingColumn2TableName[REF_FMV_STATUS_FMV_STATUS_LEFT_IOM] = refFmvSioStatus;
            this.mappingColumn2TableName[REF_FMV_STATUS_FMV_STATUS_RIGHT_IOM] = refFmvSioStatus;
            this.mappingColumn2TableName[REF_FMV_STATUS_FMV_RESULT_FIELD_DEVICE] = refFmvSioStatus;
            this.mappingColumn2TableName[REF_FMV_STATUS_FMV_CHANNEL_CONF_UPDATED_TIME] = refFmvSioStatus;
            this.mappingColumn2TableName[REF_FMV_STATUS_FMV_OVERWRITE_STATUS] = refFmvSioStatus;

            // This list is shared by the twenty-three REF_PIO_DETAIL2-only columns. In total this
            // method writes 160 keys, the same set of names as the DB flat map.
            IList<string> refDtl2 = new List<string>() { REF_DETAIL2 };
            this.mappingColumn2TableName[REF_DTL2_TYPICAL] = refDtl2;
            this.mappingColumn2TableName[REF_DTL2_HH_SETPOINT] = refDtl2;
            this.mappingColumn2TableName[REF_DTL2_H_SETPOINT] = refDtl2;
            this.mappingColumn2TableName[REF_DTL2_L_SETPOINT] = refDtl2;
            this.mappingColumn2TableName[REF_DTL2_LL_SETPOINT] = refDtl2;
            this.mappingColumn2TableName[REF_DTL2_HYSTERESIS] = refDtl2;
            this.mappingColumn2TableName[REF_DTL2_MOS_GROUP] = refDtl2;
            this.mappingColumn2TableName[REF_DTL2_FUP_GROUP] = refDtl2;
            this.mappingColumn2TableName[REF_DTL2_SOE_ID] = refDtl2;
            this.mappingColumn2TableName[REF_DTL2_FAULT_1] = refDtl2;
            this.mappingColumn2TableName[REF_DTL2_FAULT_2] = refDtl2;
            this.mappingColumn2TableName[REF_DTL2_FAULT_3] = refDtl2;
            this.mappingColumn2TableName[REF_DTL2_FAULT_1_ID] = refDtl2;
            this.mappingColumn2TableName[REF_DTL2_FAULT_2_ID] = refDtl2;
            this.mappingColumn2TableName[REF_DTL2_FAULT_3_ID] = refDtl2;
            this.mappingColumn2TableName[REF_DTL2_TAG_HIGH_LIMIT] = refDtl2;
            this.mappingColumn2TableName[REF_DTL2_TAG_LOW_LIMIT] = refDtl2;
            this.mappingColumn2TableName[REF_DTL2_TAG_SECURITY_LEVEL] = refDtl2;
            this.mappingColumn2TableName[REF_DTL2_SWITCH_POSITION_LABEL] = refDtl2;
            this.mappingColumn2TableName[REF_DTL2_TAG_MARK] = refDtl2;
            this.mappingColumn2TableName[REF_DTL2_ALARM_LEVEL] = refDtl2;
            this.mappingColumn2TableName[REF_DTL2_UPPER_WINDOW] = refDtl2;
            this.mappingColumn2TableName[REF_DTL2_UPPER_EQUIPMENT_NAME] = refDtl2;
        }

        /// <summary>
        /// Gives each table a TableSchemaConfig built from two new one-element lists. For the seven
        /// signal tables, the first list holds SIGNAL_ID and the second holds FILE_ID. For
        /// ENG_PIO_FILEINDEX, the first holds FILE_ID and the second REPOSITORY_RELATIVE_PATH, and
        /// CHANGE_SET_ID appears in neither. The getters see only the list TableSchemaConfig
        /// exposes as PrimaryKeyList.
        /// </summary>
        private void FillTableSchemaConfig()
        {
            IList<String> engSioFileIndexColList = new List<String>();
            IList<String> engSioFileIndexPkColList = new List<String>();
            engSioFileIndexColList.Add(COMMON_FILE_ID);
            // Here the second argument holds REPOSITORY_RELATIVE_PATH. In every other table built
            // below, the second argument holds FILE_ID.
            engSioFileIndexPkColList.Add(ENG_FIX_REPOSITORY_RELATIVE_PATH);
            // Each table gets fresh lists, so unlike in FillColumm2Table, no list instance is
            // shared between tables here.
            this.dicTabelSchemaList[ENG_FILEINDEX] = new TableSchemaConfig(engSioFileIndexColList, engSioFileIndexPkColList);

            // The same two-list shape repeats for each of the seven signal tables, differing only
            // in the table-name key.
            IList<String> engSioCmnColList = new List<String>();
            IList<String> engSioCmnPkColList = new List<String>();
            engSioCmnColList.Add(COMMON_SIGNAL_ID);
            engSioCmnPkColList.Add(COMMON_FILE_ID);
            this.dicTabelSchemaList[ENG_CMN] = new TableSchemaConfig(engSioCmnColList, engSioCmnPkColList);

            IList<String> engSioAsnColList = new List<String>();
            IList<String> engSioAsnPkColList = new List<String>();
            engSioAsnColList.Add(COMMON_SIGNAL_ID);
            engSioAsnPkColList.Add(COMMON_FILE_ID);
            this.dicTabelSchemaList[ENG_ASN] = new TableSchemaConfig(engSioAsnColList, engSioAsnPkColList);

            IList<String> refSioCmnColList = new List<String>();
            IList<String> refSioCmnPkColList = new List<String>();
            refSioCmnColList.Add(COMMON_SIGNAL_ID);
            refSioCmnPkColList.Add(COMMON_FILE_ID);
            this.dicTabelSchemaList[REF_CMN] = new TableSchemaConfig(refSioCmnColList, refSioCmnPkColList);

            IList<String> engSioDetailColList = new List<String>();
            IList<String> engSioDetailPkColList = new List<String>();
            engSioDetailColList.Add(COMMON_SIGNAL_ID);
            engSioDetailPkColList.Add(COMMON_FILE_ID);
            this.dicTabelSchemaList[ENG_DETAIL] = new TableSchemaConfig(engSioDetailColList, engSioDetailPkColList);

            IList<String> refSioDeviceColList = new List<String>();
            IList<String> refSioDevicePkColList = new List<String>();
            refSioDeviceColList.Add(COMMON_SIGNAL_ID);
            refSioDevicePkColList.Add(COMMON_FILE_ID);
            this.dicTabelSchemaList[REF_DEVICE_CMN] = new TableSchemaConfig(refSioDeviceColList, refSioDevicePkColList);

            IList<String> refFmvSioStatusColList = new List<String>();
            IList<String> refFmvSioStatusColPkList = new List<String>();
            refFmvSioStatusColList.Add(COMMON_SIGNAL_ID);
            refFmvSioStatusColPkList.Add(COMMON_FILE_ID);
            this.dicTabelSchemaList[REF_FMV_STATUS] = new TableSchemaConfig(refFmvSioStatusColList, refFmvSioStatusColPkList);

            IList<String> refSioDtl2ColList = new List<String>();
            IList<String> refSioDtl2PkList = new List<String>();
            refSioDtl2ColList.Add(COMMON_SIGNAL_ID);
            refSioDtl2PkList.Add(COMMON_FILE_ID);
            this.dicTabelSchemaList[REF_DETAIL2] = new TableSchemaConfig(refSioDtl2ColList, refSioDtl2PkList);
        }

        /// <summary>
        /// Adds thirteen relations, each naming a first table and column, then a second table and
        /// column, with the same column name on both ends. Rel1 to Rel6 and Rel12 link
        /// ENG_PIO_FILEINDEX to each of the other seven tables by FILE_ID. Rel7 to Rel11 and Rel13
        /// link ENG_PIO_CMN to the remaining six tables by SIGNAL_ID. So ENG_PIO_CMN is reached
        /// only through FILE_ID, and each of the other six is reached through both columns.
        /// </summary>
        private void FillRelation()
        {
            // Relation names are literals rather than constants, and each name occurs once in this
            // list.
            this.mappingRelation.Add(
                new TableRelationConfiguration("Rel1", ENG_FILEINDEX, COMMON_FILE_ID, ENG_CMN, COMMON_FILE_ID)
            );
            this.mappingRelation.Add(
                new TableRelationConfiguration("Rel2", ENG_FILEINDEX, COMMON_FILE_ID, ENG_ASN, COMMON_FILE_ID)
            );
            this.mappingRelation.Add(
                new TableRelationConfiguration("Rel3", ENG_FILEINDEX, COMMON_FILE_ID, REF_CMN, COMMON_FILE_ID)
            );
            this.mappingRelation.Add(
                new TableRelationConfiguration("Rel4", ENG_FILEINDEX, COMMON_FILE_ID, ENG_DETAIL, COMMON_FILE_ID)
            );
            this.mappingRelation.Add(
                new TableRelationConfiguration("Rel5", ENG_FILEINDEX, COMMON_FILE_ID, REF_DEVICE_CMN, COMMON_FILE_ID)
            );
            this.mappingRelation.Add(
                new TableRelationConfiguration("Rel6", ENG_FILEINDEX, COMMON_FILE_ID, REF_FMV_STATUS, COMMON_FILE_ID)
            );
            // Rel12 is added before Rel7, so it sits at index 6 and Rel7 at index 7. List
            // positions therefore do not follow the numbers in the names.
            this.mappingRelation.Add(
                new TableRelationConfiguration("Rel12", ENG_FILEINDEX, COMMON_FILE_ID, REF_DETAIL2, COMMON_FILE_ID)
            );
            // From here on, every relation starts at ENG_PIO_CMN and SIGNAL_ID.
            this.mappingRelation.Add(
                new TableRelationConfiguration("Rel7", ENG_CMN, COMMON_SIGNAL_ID, ENG_ASN, COMMON_SIGNAL_ID)
            );
            this.mappingRelation.Add(
                new TableRelationConfiguration("Rel8", ENG_CMN, COMMON_SIGNAL_ID, REF_CMN, COMMON_SIGNAL_ID)
            );
            this.mappingRelation.Add(
                new TableRelationConfiguration("Rel9", ENG_CMN, COMMON_SIGNAL_ID, ENG_DETAIL, COMMON_SIGNAL_ID)
            );
            this.mappingRelation.Add(
                new TableRelationConfiguration("Rel10", ENG_CMN, COMMON_SIGNAL_ID, REF_DEVICE_CMN, COMMON_SIGNAL_ID)
            );
            this.mappingRelation.Add(
                new TableRelationConfiguration("Rel11", ENG_CMN, COMMON_SIGNAL_ID, REF_FMV_STATUS, COMMON_SIGNAL_ID)
            );
            // "Rel13" is the SIGNAL_ID link for REF_PIO_DETAIL2, just as "Rel12" is its FILE_ID
            // link.
            this.mappingRelation.Add(
                new TableRelationConfiguration("Rel13", ENG_CMN, COMMON_SIGNAL_ID, REF_DETAIL2, COMMON_SIGNAL_ID)
            );
        }

        /// <summary>
        /// Flattens all per-table lists into one map keyed by column name. FILE_ID is written eight
        /// times and SIGNAL_ID seven times, and each write replaces the last. The final entry is
        /// therefore the instance from whichever table is enumerated last, while every other name
        /// is written exactly once. For example, IO_TAG_IN_CAPITALS maps to the instance shared
        /// with the IO_TAG entry.
        /// </summary>
        private void FillMappingColumnName2ColumnInfoForDB()
        {
            // Dictionary does not promise an enumeration order, so which table's FILE_ID and
            // SIGNAL_ID instance survives is fixed only by how the keys happen to be enumerated.
            foreach (string tableName in this.mappingTableName2ColumnInfo.Keys)
            {
                foreach (ColumnInfo colInfo in this.mappingTableName2ColumnInfo[tableName])
                {
                    // Writing by indexer rather than Add is what lets the repeated FILE_ID and
                    // SIGNAL_ID names pass. Add would throw ArgumentException on the second
                    // FILE_ID.
                    this.mappingColumn2ColumnInfoForDB[colInfo.Name] = colInfo;
                }
            }
        }

        /// <summary>
        /// Builds the same kind of map as FillMappingColumnName2ColumnInfoForDB, but leaves out
        /// ENG_PIO_FILEINDEX entirely and the two join columns from every other table. What remains
        /// are 156 names, each carried by a single table, so no key is written twice.
        /// </summary>
        private void FillMappingColumnName2ColumnInfoForCollection()
        {
            foreach (string tableName in this.mappingTableName2ColumnInfo.Keys)
            {
                // Equals is an ordinal comparison, so only the exact constant text
                // "ENG_PIO_FILEINDEX" is skipped.
                if (tableName.Equals(ENG_FILEINDEX))
                {
                    // Skipping this table drops REPOSITORY_RELATIVE_PATH and CHANGE_SET_ID from
                    // the map, since no other table has them.
                    continue;
                }

                foreach (ColumnInfo colInfo in this.mappingTableName2ColumnInfo[tableName])
                {
                    // Without this skip, SIGNAL_ID and FILE_ID would be written once per table and
                    // the last write would win, as happens in the DB map.
                    if (colInfo.Name.Equals(COMMON_SIGNAL_ID) || colInfo.Name.Equals(COMMON_FILE_ID))
                        continue;

                    // Each name left at this point belongs to one table only, so this indexer
                    // never replaces an entry. For example, REF_PIO_DETAIL2 contributes 23 names
                    // and ENG_PIO_CMN contributes 16.
                    this.mappingColumn2ColumnInfoForCollection[colInfo.Name] = colInfo;
                }
            }
        }
    }
}
