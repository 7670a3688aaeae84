/*
 * Builds an in-memory schema for ten CIO tables. It records each table's columns and their .NET
 * types, which tables hold each column name, each table's key lists, the joins between tables, and
 * the CommunicationDataType each table's rows belong to. The constructor fills every map through
 * private Fill methods in a fixed order, and two of those methods read maps filled earlier. The
 * public Get methods only read these maps. All lookups are keyed by plain column or table text, so
 * constants with different prefixes but equal text, such as PGM_CLM_SIZE and COM_CLM_SIZE, name
 * the same key.
 */
using System;
using System.Collections.Generic;

using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.CommData;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{
	/// <summary>
	/// データ管理 table定義情報
	/// <para/>
	/// 継承 Unit 3.1.2
	/// </summary>
	[Serializable]
	[DataContract]
	public class DataSetConfigurationHolderForCIO : IDataSetConfigurationHolderForCIO
	{
		#region 定数

		/// <summary>
		/// Gets the name.
		/// </summary>
		/// <value>The name.</value>
		public const string Name = "DataSetConfigurationHolderForCIO";

		#region DB TableName

		/// <summary>
		/// TableName ENG_CIO_FILEINDEX
		/// </summary>
		public const string ENG_FILEINDEX = "ENG_CIO_FILEINDEX";
		/// <summary>
		/// TableName ENG_CIO_PROGRAM
		/// </summary>
		public const string ENG_PROGRAM = "ENG_CIO_PROGRAM";
		/// <summary>
		/// TableName ENG_CIO_COMMUNICATION
		/// </summary>
		public const string ENG_COMMUNICATION = "ENG_CIO_COMMUNICATION";
		/// <summary>
		/// TableName ENG_CIO_CMN
		/// </summary>
		public const string ENG_CMN = "ENG_CIO_CMN";
		/// <summary>
		/// TableName REF_DEVICE_ISA100
		/// </summary>
		public const string REF_DEVICE_ISA100 = "REF_DEVICE_ISA100";
		/// <summary>
		/// TableName ENG_CIO_DIO
		/// </summary>
		public const string ENG_DIO = "ENG_CIO_DIO";
		/// <summary>
		/// TableName REF_CIO_CMN
		/// </summary>
		public const string REF_CMN = "REF_CIO_CMN";
		/// <summary>
		/// TableName REF_DEVICE_CIO_CMN
		/// </summary>
		public const string REF_DEVICE_CMN = "REF_DEVICE_CIO_CMN";
		/// <summary>
		/// TableName REF_DEVICE_PROFIBUS
		/// </summary>
		public const string REF_DEVICE_PROFIBUS = "REF_DEVICE_PROFIBUS";
		/// <summary>
		/// TableName REF_CIO_MODULE
		/// </summary>
		public const string REF_MODULE = "REF_CIO_MODULE";

		#endregion

		#region DB ColumnName

		/// <summary>
		/// ColumnName FILE_ID
		/// </summary>
		public const string CMN_CLM_FILE_ID = "FILE_ID";
		/// <summary>
		/// ColumnName REPOSITORY_RELATIVE_PATH
		/// </summary>
		public const string CMN_CLM_REPOSITORY_RELATIVE_PATH = "REPOSITORY_RELATIVE_PATH";

		/// <summary>
		/// ColumnName CHANGE_SET_ID
		/// </summary>
		public const string CMN_CLM_CHANGE_SET_ID = "CHANGE_SET_ID";


		/// <summary>
		/// ColumnName PROGRAM_ID
		/// </summary>
		public const string PGM_CLM_PROGRAM_ID = "PROGRAM_ID";
		/// <summary>
		/// ColumnName PROGRAM_GROUP
		/// </summary>
		public const string PGM_CLM_PROGRAM_GROUP = "PROGRAM_GROUP";
		/// <summary>
		/// ColumnName PROGRAM_PROTOCOL
		/// </summary>
		public const string PGM_CLM_PROGRAM_PROTOCOL = "PROGRAM_PROTOCOL";
		/// <summary>
		/// ColumnName SIZE
		/// </summary>
		public const string PGM_CLM_SIZE = "SIZE";
		/// <summary>
		/// ColumnName OFFSET
		/// </summary>
		public const string PGM_CLM_OFFSET = "OFFSET";
		/// <summary>
		/// ColumnName VP_PROJECT
		/// </summary>
		public const string PGM_CLM_VP_PROJECT = "VP_PROJECT";
		/// <summary>
		/// ColumnName FCS
		/// </summary>
		public const string PGM_CLM_FCS = "FCS";
		/// <summary>
		/// ColumnName NODE_TYPE
		/// </summary>
		public const string PGM_CLM_NODE_TYPE = "NODE_TYPE";
		/// <summary>
		/// ColumnName NODE
		/// </summary>
		public const string PGM_CLM_NODE = "NODE";
		/// <summary>
		/// ColumnName SLOT
		/// </summary>
		public const string PGM_CLM_SLOT = "SLOT";
		/// <summary>
		/// ColumnName IOM_CATEGORY
		/// </summary>
		public const string PGM_CLM_IOM_CATEGORY = "IOM_CATEGORY";
		/// <summary>
		/// ColumnName IOM_TYPE
		/// </summary>
		public const string PGM_CLM_IOM_TYPE = "IOM_TYPE";
		/// <summary>
		/// ColumnName DUPLEX
		/// </summary>
		public const string PGM_CLM_DUPLEX = "DUPLEX";
		/// <summary>
		/// ColumnName ELEMENT_TYPE
		/// </summary>
		public const string PGM_CLM_ELEMENT_TYPE = "ELEMENT_TYPE";
		/// <summary>
		/// ColumnName CONNECTION_DEVICE_TYPE
		/// </summary>
		public const string PGM_CLM_CONNECTION_DEVICE_TYPE = "CONNECTION_DEVICE_TYPE";
		/// <summary>
		/// ColumnName PID_GROUP
		/// </summary>
		public const string PGM_CLM_PID_GROUP = "PID_GROUP";
		/// <summary>
		/// ColumnName PROFINET_STATION_NAME
		/// </summary>
		public const string PGM_CLM_PROFINET_STATION_NAME = "PROFINET_STATION_NAME";
		/// <summary>
		/// ColumnName PROFINET_IPADDRESS
		/// </summary>
		public const string PGM_CLM_PROFINET_IPADDRESS = "PROFINET_IPADDRESS";
		/// <summary>
		/// ColumnName PROFINET_SUBNET_MASK
		/// </summary>
		public const string PGM_CLM_PROFINET_SUBNET_MASK = "PROFINET_SUBNET_MASK";
		/// <summary>
		/// ColumnName PROFINET_DEFAULT_GATEWAY
		/// </summary>
		public const string PGM_CLM_PROFINET_DEFAULT_GATEWAY = "PROFINET_DEFAULT_GATEWAY";
		/// <summary>
		/// ColumnName PROFINET_IOM_PORT_SETTINGS
		/// </summary>
		public const string PGM_CLM_PROFINET_IOM_PORT_SETTINGS = "PROFINET_IOM_PORT_SETTINGS";


		/// <summary>
		/// ColumnName COMMUNICATION_ID
		/// </summary>
		public const string COM_CLM_COMMUNICATION_ID = "COMMUNICATION_ID";
		/// <summary>
		/// ColumnName PROGRAM_GROUP
		/// </summary>
		public const string COM_CLM_PROGRAM_GROUP = "PROGRAM_GROUP";
		/// <summary>
		/// ColumnName COMMUNICATION_GROUP
		/// </summary>
		public const string COM_CLM_COMMUNICATION_GROUP = "COMMUNICATION_GROUP";
		/// <summary>
		/// ColumnName SIZE
		/// </summary>
		public const string COM_CLM_SIZE = "SIZE";
		/// <summary>
		/// ColumnName OFFSET
		/// </summary>
		public const string COM_CLM_OFFSET = "OFFSET";
		/// <summary>
		/// ColumnName VP_PROJECT
		/// </summary>
		public const string COM_CLM_VP_PROJECT = "VP_PROJECT";
		/// <summary>
		/// ColumnName FCS
		/// </summary>
		public const string COM_CLM_FCS = "FCS";
		/// <summary>
		/// ColumnName NODE
		/// </summary>
		public const string COM_CLM_NODE = "NODE";
		/// <summary>
		/// ColumnName SLOT
		/// </summary>
		public const string COM_CLM_SLOT = "SLOT";
		/// <summary>
		/// ColumnName IP_ADDRESS
		/// </summary>
		public const string COM_CLM_IP_ADDRESS = "IP_ADDRESS";
		/// <summary>
		/// ColumnName CONNECTION_DEVICE_TAG
		/// </summary>
		public const string COM_CLM_CONNECTION_DEVICE_TAG = "CONNECTION_DEVICE_TAG";
		/// <summary>
		/// ColumnName CONNECTION_DEVICE_TAG_COMMENT
		/// </summary>
		public const string COM_CLM_CONNECTION_DEVICE_TAG_COMMENT = "CONNECTION_DEVICE_TAG_COMMENT";
		/// <summary>
		/// ColumnName PORT
		/// </summary>
		public const string COM_CLM_PORT = "PORT";
		/// <summary>
		/// ColumnName STATION_NUMBER
		/// </summary>
		public const string COM_CLM_STATION_NUMBER = "STATION_NUMBER";
		/// <summary>
		/// ColumnName HIGH_SPEED
		/// </summary>
		public const string COM_CLM_HIGH_SPEED = "HIGH_SPEED";
		/// <summary>
		/// ColumnName PID_GROUP
		/// </summary>
		public const string COM_CLM_PID_GROUP = "PID_GROUP";
		/// <summary>
		/// ColumnName DEVICE_PROFINET_SUBNET_MASK
		/// </summary>
		public const string COM_CLM_DEVICE_PROFINET_SUBNET_MASK = "DEVICE_PROFINET_SUBNET_MASK";
		/// <summary>
		/// ColumnName DEVICE_PROFINET_DEFAULT_GATEWAY
		/// </summary>
		public const string COM_CLM_DEVICE_PROFINET_DEFAULT_GATEWAY = "DEVICE_PROFINET_DEFAULT_GATEWAY";
		/// <summary>
		/// ColumnName PROFINET_UPDATE_TIME
		/// </summary>
		public const string COM_CLM_PROFINET_UPDATE_TIME = "PROFINET_UPDATE_TIME";
		/// <summary>
		/// ColumnName PROFINET_WATCHDOG_TIME
		/// </summary>
		public const string COM_CLM_PROFINET_WATCHDOG_TIME = "PROFINET_WATCHDOG_TIME";
		/// <summary>
		/// ColumnName PROFINET_SLOT
		/// </summary>
		public const string COM_CLM_PROFINET_SLOT = "PROFINET_SLOT";
		/// <summary>
		/// ColumnName PROFINET_MODULE_NAME
		/// </summary>
		public const string COM_CLM_PROFINET_MODULE_NAME = "PROFINET_MODULE_NAME";
		/// <summary>
		/// ColumnName PROFINET_SUB_SLOT
		/// </summary>
		public const string COM_CLM_PROFINET_SUB_SLOT = "PROFINET_SUB_SLOT";
		/// <summary>
		/// ColumnName PROFINET_SUB_MODULE_NAME
		/// </summary>
		public const string COM_CLM_PROFINET_SUB_MODULE_NAME = "PROFINET_SUB_MODULE_NAME";
		/// <summary>
		/// ColumnName PROFINET_SIGNAL_INFORMATION
		/// </summary>
		public const string COM_CLM_PROFINET_SIGNAL_INFORMATION = "PROFINET_SIGNAL_INFORMATION";
		/// <summary>
		/// ColumnName PROFINET_DCP_SET
		/// </summary>
		public const string COM_CLM_PROFINET_DCP_SET = "PROFINET_DCP_SET";


		/// <summary>
		/// ColumnName SIGNAL_ID
		/// </summary>
		public const string CIO_CLM_SIGNAL_ID = "SIGNAL_ID";
		/// <summary>
		/// ColumnName PID_TAG
		/// </summary>
		public const string CIO_CLM_PID_TAG = "PID_TAG";
		/// <summary>
		/// ColumnName IO_TYPE
		/// </summary>
		public const string CIO_CLM_IO_TYPE = "IO_TYPE";
		/// <summary>
		/// ColumnName COMMENT
		/// </summary>
		public const string CIO_CLM_COMMENT = "COMMENT";
		/// <summary>
		/// ColumnName LOWER_RANGE_LIMIT
		/// </summary>
		public const string CIO_CLM_LOWER_RANGE_LIMIT = "LOWER_RANGE_LIMIT";
		/// <summary>
		/// ColumnName UPPER_RANGE_LIMIT
		/// </summary>
		public const string CIO_CLM_UPPER_RANGE_LIMIT = "UPPER_RANGE_LIMIT";
		/// <summary>
		/// ColumnName ENGINEERING_UNIT
		/// </summary>
		public const string CIO_CLM_ENGINEERING_UNIT = "ENGINEERING_UNIT";
		/// <summary>
		/// ColumnName IO_TAG
		/// </summary>
		public const string CIO_CLM_IO_TAG = "IO_TAG";
		/// <summary>
		/// ColumnName VP_PROJECT
		/// </summary>
		public const string CIO_CLM_VP_PROJECT = "VP_PROJECT";
		/// <summary>
		/// ColumnName FCS
		/// </summary>
		public const string CIO_CLM_FCS = "FCS";
		/// <summary>
		/// ColumnName PROGRAM_GROUP
		/// </summary>
		public const string CIO_CLM_PROGRAM_GROUP = "PROGRAM_GROUP";
		/// <summary>
		/// ColumnName COMMUNICATION_GROUP
		/// </summary>
		public const string CIO_CLM_COMMUNICATION_GROUP = "COMMUNICATION_GROUP";
		/// <summary>
		/// ColumnName NODE_TYPE
		/// </summary>
		public const string CIO_CLM_NODE_TYPE = "NODE_TYPE";
		/// <summary>
		/// ColumnName NODE
		/// </summary>
		public const string CIO_CLM_NODE = "NODE";
		/// <summary>
		/// ColumnName SLOT
		/// </summary>
		public const string CIO_CLM_SLOT = "SLOT";
		/// <summary>
		/// ColumnName IOM_CATEGORY
		/// </summary>
		public const string CIO_CLM_IOM_CATEGORY = "IOM_CATEGORY";
		/// <summary>
		/// ColumnName IOM_TYPE
		/// </summary>
		public const string CIO_CLM_IOM_TYPE = "IOM_TYPE";
		/// <summary>
		/// ColumnName DATA_GROUP
		/// </summary>
		public const string CIO_CLM_DATA_GROUP = "DATA_GROUP";
		/// <summary>
		/// ColumnName BIT_POSITION
		/// </summary>
		public const string CIO_CLM_BIT_POSITION = "BIT_POSITION";
		/// <summary>
		/// ColumnName WORD_POSITION
		/// </summary>
		public const string CIO_CLM_WORD_POSITION = "WORD_POSITION";
		/// <summary>
		/// ColumnName COM_DEVICE_ADDRESS
		/// </summary>
		public const string CIO_CLM_COM_DEVICE_ADDRESS = "COM_DEVICE_ADDRESS";
		/// <summary>
		/// ColumnName DATA_TYPE
		/// </summary>
		public const string CIO_CLM_DATA_TYPE = "DATA_TYPE";
		/// <summary>
		/// ColumnName ELEMENT_SIZE
		/// </summary>
		public const string CIO_CLM_ELEMENT_SIZE = "ELEMENT_SIZE";
		/// <summary>
		/// ColumnName BIT_WORD_ORDER
		/// </summary>
		public const string CIO_CLM_BIT_WORD_ORDER = "BIT_WORD_ORDER";
		/// <summary>
		/// ColumnName ELEMENT
		/// </summary>
		public const string CIO_CLM_ELEMENT = "ELEMENT";
		/// <summary>
		/// ColumnName FIX_ELEMENT
		/// </summary>
		public const string CIO_CLM_FIX_ELEMENT = "FIX_ELEMENT";
		/// <summary>
		/// ColumnName IO_GROUP
		/// </summary>
		public const string CIO_CLM_IO_GROUP = "IO_GROUP";
		/// <summary>
		/// ColumnName PID_GROUP
		/// </summary>
		public const string CIO_CLM_PID_GROUP = "PID_GROUP";
		/// <summary>
		/// ColumnName PROFINET_DATA_NAME
		/// </summary>
		public const string CIO_CLM_PROFINET_DATA_NAME = "PROFINET_DATA_NAME";
		/// <summary>
		/// ColumnName MODIFICATION_TOKEN
		/// </summary>
		public const string CIO_CLM_MODIFICATION_TOKEN = "MODIFICATION_TOKEN";
		/// <summary>
		/// ColumnName MODIFICATION_RESET_STATUS
		/// </summary>
		public const string CIO_CLM_MODIFICATION_RESET_STATUS = "MODIFICATION_RESET_STATUS";
		/// <summary>
		/// ColumnName ISA100_TSAPID
		/// </summary>
		public const string CIO_CLM_ISA100_TSAPID = "ISA100_TSAPID";
		/// <summary>
		/// ColumnName ISA100_OBJECT_NAME
		/// </summary>
		public const string CIO_CLM_ISA100_OBJECT_NAME = "ISA100_OBJECT_NAME";
		/// <summary>
		/// ColumnName ISA100_PARAMETER_NAME1
		/// </summary>
		public const string CIO_CLM_ISA100_PARAMETER_NAME1 = "ISA100_PARAMETER_NAME1";
		/// <summary>
		/// ColumnName ISA100_PARAMETER_NAME2
		/// </summary>
		public const string CIO_CLM_ISA100_PARAMETER_NAME2 = "ISA100_PARAMETER_NAME2";
		/// <summary>
		/// ColumnName ISA100_GW_PORT
		/// </summary>
		public const string CIO_CLM_ISA100_GW_PORT = "ISA100_GW_PORT";
		/// <summary>
		/// ColumnName SWITCH_POSITION_LABEL
		/// </summary>
		public const string CIO_CLM_SWITCH_POSITION_LABEL = "SWITCH_POSITION_LABEL";
		/// <summary>
		/// ColumnName LABEL_FORMAT
		/// </summary>
		public const string CIO_CLM_LABEL_FORMAT = "LABEL_FORMAT";
		/// <summary>
		/// ColumnName BUTTON_COLOR1
		/// </summary>
		public const string CIO_CLM_BUTTON_COLOR1 = "BUTTON_COLOR1";
		/// <summary>
		/// ColumnName BUTTON_COLOR2
		/// </summary>
		public const string CIO_CLM_BUTTON_COLOR2 = "BUTTON_COLOR2";
		/// <summary>
		/// ColumnName SECURITY_LEVEL
		/// </summary>
		public const string CIO_CLM_SECURITY_LEVEL = "SECURITY_LEVEL";
		/// <summary>
		/// ColumnName TAG_MARK
		/// </summary>
		public const string CIO_CLM_TAG_MARK = "TAG_MARK";
		/// <summary>
		/// ColumnName UPPER_WINDOW
		/// </summary>
		public const string CIO_CLM_UPPER_WINDOW = "UPPER_WINDOW";
		/// <summary>
		/// ColumnName HELP_WINDOW
		/// </summary>
		public const string CIO_CLM_HELP_WINDOW = "HELP_WINDOW";
		/// <summary>
		/// ColumnName AREA
		/// </summary>
		public const string CIO_CLM_AREA = "AREA";
		/// <summary>
		/// ColumnName PID_SHEET
		/// </summary>
		public const string CIO_CLM_PID_SHEET = "PID_SHEET";
		/// <summary>
		/// ColumnName CONNECTION_DEVICE_TYPE
		/// </summary>
		public const string CIO_CLM_CONNECTION_DEVICE_TYPE = "CONNECTION_DEVICE_TYPE";
		/// <summary>
		/// ColumnName SIGNAL_INPUT_CONVERSION
		/// </summary>
		public const string CIO_CLM_SIGNAL_INPUT_CONVERSION = "SIGNAL_INPUT_CONVERSION";
		/// <summary>
		/// ColumnName GAIN
		/// </summary>
		public const string CIO_CLM_GAIN = "GAIN";
		/// <summary>
		/// ColumnName BIAS
		/// </summary>
		public const string CIO_CLM_BIAS = "BIAS";
		/// <summary>
		/// ColumnName SIGNAL_DIRECTION
		/// </summary>
		public const string CIO_CLM_SIGNAL_DIRECTION = "SIGNAL_DIRECTION";
		/// <summary>
		/// ColumnName FUNCTION_BLOCK_TAG
		/// </summary>
		public const string CIO_CLM_FUNCTION_BLOCK_TAG = "FUNCTION_BLOCK_TAG";
		/// <summary>
		/// ColumnName FUNCTION_BLOCK_TAG_COMMENT
		/// </summary>
		public const string CIO_CLM_FUNCTION_BLOCK_TAG_COMMENT = "FUNCTION_BLOCK_TAG_COMMENT";
		/// <summary>
		/// ColumnName COMPONENT_ID
		/// </summary>
		public const string CIO_CLM_COMPONENT_ID = "COMPONENT_ID";
		/// <summary>
		/// ColumnName INTRINSIC_SAFE
		/// </summary>
		public const string CIO_CLM_INTRINSIC_SAFE = "INTRINSIC_SAFE";
		/// <summary>
		/// ColumnName EXTERNALPOWER_TO_TRANSMITTER
		/// </summary>
		public const string CIO_CLM_EXTERNALPOWER_TO_TRANSMITTER = "EXTERNALPOWER_TO_TRANSMITTER";
		/// <summary>
		/// ColumnName INSTRUMENT_TYPE
		/// </summary>
		public const string CIO_CLM_INSTRUMENT_TYPE = "INSTRUMENT_TYPE";
		/// <summary>
		/// ColumnName INSTRUMENT_TYPE_DESCRIPTION
		/// </summary>
		public const string CIO_CLM_INSTRUMENT_TYPE_DESCRIPTION = "INSTRUMENT_TYPE_DESCRIPTION";
		/// <summary>
		/// ColumnName LOOP_NAME
		/// </summary>
		public const string CIO_CLM_LOOP_NAME = "LOOP_NAME";
		/// <summary>
		/// ColumnName PANEL_NAME
		/// </summary>
		public const string CIO_CLM_PANEL_NAME = "PANEL_NAME";
		/// <summary>
		/// ColumnName JUNCTION_BOX_NAME
		/// </summary>
		public const string CIO_CLM_JUNCTION_BOX_NAME = "JUNCTION_BOX_NAME";
		/// <summary>
		/// ColumnName UDC01
		/// </summary>
		public const string CIO_CLM_UDC01 = "UDC01";
		/// <summary>
		/// ColumnName UDC02
		/// </summary>
		public const string CIO_CLM_UDC02 = "UDC02";
		/// <summary>
		/// ColumnName UDC03
		/// </summary>
		public const string CIO_CLM_UDC03 = "UDC03";
		/// <summary>
		/// ColumnName UDC04
		/// </summary>
		public const string CIO_CLM_UDC04 = "UDC04";
		/// <summary>
		/// ColumnName UDC05
		/// </summary>
		public const string CIO_CLM_UDC05 = "UDC05";
		/// <summary>
		/// ColumnName UDC06
		/// </summary>
		public const string CIO_CLM_UDC06 = "UDC06";
		/// <summary>
		/// ColumnName UDC07
		/// </summary>
		public const string CIO_CLM_UDC07 = "UDC07";
		/// <summary>
		/// ColumnName UDC08
		/// </summary>
		public const string CIO_CLM_UDC08 = "UDC08";
		/// <summary>
		/// ColumnName UDC09
		/// </summary>
		public const string CIO_CLM_UDC09 = "UDC09";
		/// <summary>
		/// ColumnName UDC10
		/// </summary>
		public const string CIO_CLM_UDC10 = "UDC10";
		/// <summary>
		/// ColumnName UDC11
		/// </summary>
		public const string CIO_CLM_UDC11 = "UDC11";
		/// <summary>
		/// ColumnName UDC12
		/// </summary>
		public const string CIO_CLM_UDC12 = "UDC12";
		/// <summary>
		/// ColumnName UDC13
		/// </summary>
		public const string CIO_CLM_UDC13 = "UDC13";
		/// <summary>
		/// ColumnName UDC14
		/// </summary>
		public const string CIO_CLM_UDC14 = "UDC14";
		/// <summary>
		/// ColumnName UDC15
		/// </summary>
		public const string CIO_CLM_UDC15 = "UDC15";
		/// <summary>
		/// ColumnName UDC16
		/// </summary>
		public const string CIO_CLM_UDC16 = "UDC16";
		/// <summary>
		/// ColumnName UDC17
		/// </summary>
		public const string CIO_CLM_UDC17 = "UDC17";
		/// <summary>
		/// ColumnName UDC18
		/// </summary>
		public const string CIO_CLM_UDC18 = "UDC18";
		/// <summary>
		/// ColumnName UDC19
		/// </summary>
		public const string CIO_CLM_UDC19 = "UDC19";
		/// <summary>
		/// ColumnName UDC20
		/// </summary>
		public const string CIO_CLM_UDC20 = "UDC20";
		/// <summary>
		/// ColumnName UDC21
		/// </summary>
		public const string CIO_CLM_UDC21 = "UDC21";
		/// <summary>
		/// ColumnName UDC22
		/// </summary>
		public const string CIO_CLM_UDC22 = "UDC22";
		/// <summary>
		/// ColumnName UDC23
		/// </summary>
		public const string CIO_CLM_UDC23 = "UDC23";
		/// <summary>
		/// ColumnName UDC24
		/// </summary>
		public const string CIO_CLM_UDC24 = "UDC24";
		/// <summary>
		/// ColumnName UDC25
		/// </summary>
		public const string CIO_CLM_UDC25 = "UDC25";
		/// <summary>
		/// ColumnName UDC26
		/// </summary>
		public const string CIO_CLM_UDC26 = "UDC26";
		/// <summary>
		/// ColumnName UDC27
		/// </summary>
		public const string CIO_CLM_UDC27 = "UDC27";
		/// <summary>
		/// ColumnName UDC28
		/// </summary>
		public const string CIO_CLM_UDC28 = "UDC28";
		/// <summary>
		/// ColumnName UDC29
		/// </summary>
		public const string CIO_CLM_UDC29 = "UDC29";
		/// <summary>
		/// ColumnName UDC30
		/// </summary>
		public const string CIO_CLM_UDC30 = "UDC30";
		/// <summary>
		/// ColumnName UDC31
		/// </summary>
		public const string CIO_CLM_UDC31 = "UDC31";
		/// <summary>
		/// ColumnName UDC32
		/// </summary>
		public const string CIO_CLM_UDC32 = "UDC32";
		/// <summary>
		/// ColumnName UDC33
		/// </summary>
		public const string CIO_CLM_UDC33 = "UDC33";
		/// <summary>
		/// ColumnName UDC34
		/// </summary>
		public const string CIO_CLM_UDC34 = "UDC34";
		/// <summary>
		/// ColumnName UDC35
		/// </summary>
		public const string CIO_CLM_UDC35 = "UDC35";
		/// <summary>
		/// ColumnName UDC36
		/// </summary>
		public const string CIO_CLM_UDC36 = "UDC36";
		/// <summary>
		/// ColumnName UDC37
		/// </summary>
		public const string CIO_CLM_UDC37 = "UDC37";
		/// <summary>
		/// ColumnName UDC38
		/// </summary>
		public const string CIO_CLM_UDC38 = "UDC38";
		/// <summary>
		/// ColumnName UDC39
		/// </summary>
		public const string CIO_CLM_UDC39 = "UDC39";
		/// <summary>
		/// ColumnName UDC40
		/// </summary>
		public const string CIO_CLM_UDC40 = "UDC40";

		/// <summary>
		/// ColumnName DEVICE_COM_TYPE
		/// </summary>
		public const string CIO_CLM_DEVICE_COM_TYPE = "DEVICE_COM_TYPE";
		/// <summary>
		/// ColumnName DEVICE_TAG
		/// </summary>
		public const string CIO_CLM_DEVICE_TAG = "DEVICE_TAG";
		/// <summary>
		/// ColumnName DEVICE_TAG_COMMENT
		/// </summary>
		public const string CIO_CLM_DEVICE_TAG_COMMENT = "DEVICE_TAG_COMMENT";
		/// <summary>
		/// ColumnName DEVICE_ID
		/// </summary>
		public const string CIO_CLM_DEVICE_ID = "DEVICE_ID";
		/// <summary>
		/// ColumnName DEVICE_ADDRESS
		/// </summary>
		public const string CIO_CLM_DEVICE_ADDRESS = "DEVICE_ADDRESS";
		/// <summary>
		/// ColumnName DEVICE_MANUFACTURER_ID
		/// </summary>
		public const string CIO_CLM_DEVICE_MANUFACTURER_ID = "DEVICE_MANUFACTURER_ID";
		/// <summary>
		/// ColumnName DEVICE_TYPE_ID
		/// </summary>
		public const string CIO_CLM_DEVICE_TYPE_ID = "DEVICE_TYPE_ID";
		/// <summary>
		/// ColumnName DEVICE_REVISION
		/// </summary>
		public const string CIO_CLM_DEVICE_REVISION = "DEVICE_REVISION";
		/// <summary>
		/// ColumnName DEVICE_ROUTE_INFO1
		/// </summary>
		public const string CIO_CLM_DEVICE_ROUTE_INFO1 = "DEVICE_ROUTE_INFO1";
		/// <summary>
		/// ColumnName DEVICE_ROUTE_INFO2
		/// </summary>
		public const string CIO_CLM_DEVICE_ROUTE_INFO2 = "DEVICE_ROUTE_INFO2";
		/// <summary>
		/// ColumnName DEVICE_LOCATION
		/// </summary>
		public const string CIO_CLM_DEVICE_LOCATION = "DEVICE_LOCATION";
		/// <summary>
		/// ColumnName DEVICE_PARAMETER
		/// </summary>
		public const string CIO_CLM_DEVICE_PARAMETER = "DEVICE_PARAMETER";
		/// <summary>
		/// ColumnName PROFIBUS_MODULE_TAG
		/// </summary>
		public const string CIO_CLM_PROFIBUS_MODULE_TAG = "PROFIBUS_MODULE_TAG";
		/// <summary>
		/// APM_PATH
		/// </summary>
		public const string REF_MODULE_APM_PATH = "APM_PATH";
		/// <summary>
		/// MODULE_GROUP 
		/// </summary>
		public const string REF_MODULE_MODULE_GROUP = "MODULE_GROUP";
		/// <summary>
		/// GROUP_CLASS_MODULE
		/// </summary>
		public const string REF_MODULE_GROUP_CLASS_MODULE = "GROUP_CLASS_MODULE";
		/// <summary>
		/// GROUP_APM_MODULE
		/// </summary>
		public const string REF_MODULE_GROUP_APM_MODULE = "GROUP_APM_MODULE";
		/// <summary>
		/// APM_NAME
		/// </summary>
		public const string REF_MODULE_APM_NAME = "APM_NAME";
		/// <summary>
		/// CLASS_NAME
		/// </summary>
		public const string REF_MODULE_CLASS_NAME = "CLASS_NAME";
		/// <summary>
		/// CLASS_IOTAG
		/// </summary>
		public const string REF_MODULE_CLASS_IOTAG = "CLASS_IOTAG";

		/// <summary>
		/// データ構造のバージョン
		/// </summary>
		public static readonly DataSetConfigurationVersion CurrentDataSetConfigurationVersion = new DataSetConfigurationVersion(1, 7, 0, "");

		#endregion

		#endregion

		#region プロパティ

		/// <summary>
		/// TableNameを受け取ることでColumn情報のリストを返す辞書
		/// </summary>
		[DataMember]
		public Dictionary<string, IList<ColumnInfo>> mappingTableName2ColumnInfo
		{
			// FillTable2Column fills this with one list per table constant, ten tables in all,
			// kept in declaration order. Each list starts with the table's own ID column, and
			// every table except ENG_CIO_FILEINDEX follows it with FILE_ID. Both
			// FillMappingColumnName2ColumnInfo methods derive their maps from this one. A column
			// added here therefore reaches the DB map and, unless its name is one of the excluded
			// keys, a per-type collection map. The setter is private, but the dictionary and its
			// lists can still be changed by any caller holding the reference.
			get;
			private set;
		}

		/// <summary>
		/// Column情報を受け取ることでTableName情報のリストを返す辞書
		/// </summary>
		[DataMember]
		public Dictionary<string, IList<string>> mappingColumn2TableName
		{
			// Keys are column text and values are the tables that declare a column with that text.
			// FILE_ID maps to all ten tables and SIGNAL_ID to the seven signal tables. Many keys
			// share one list instance; for example, every column found only in ENG_CIO_DIO points
			// at the same dioNameList. Adding to the list returned for one column therefore
			// changes the answer for every column that shares it.
			get;
			private set;
		}

		/// <summary>
		/// TableNameを受け取ることでKey情報のリストを返す辞書
		/// </summary>
		[DataMember]
		public Dictionary<string, TableSchemaConfig> dicTabelSchemaList
		{
			// Holds one TableSchemaConfig per table, built by FillTableSchemaConfig, and
			// GetRootTable and GetPrimaryKeyNameList read its PrimaryKeyList. GetRootTable indexes
			// this dictionary directly with the three root table names. If any of those entries
			// were missing, the indexer would throw KeyNotFoundException before any key comparison
			// takes place.
			get;
			private set;
		}

		/// <summary>
		/// Table間の関連定義を格納しているリスト
		/// </summary>
		[DataMember]
		public IList<TableRelationConfiguration> mappingRelation
		{
			// Holds fifteen TableRelationConfiguration entries in insertion order, which is not
			// the numeric order of their names: Rel14 comes right after Rel8. Nine entries join
			// ENG_CIO_FILEINDEX to each other table through FILE_ID. Six join ENG_CIO_CMN to each
			// other signal table through SIGNAL_ID.
			get;
			private set;
		}

		/// <summary>
		/// ColumnNameを受け取ることにDB格納時のColumnInfo情報を返す辞書
		/// </summary>
		[DataMember]
		public Dictionary<string, ColumnInfo> mappingColumn2ColumnInfoForDB
		{
			// Flattened from mappingTableName2ColumnInfo and keyed by column name only. The seven
			// tables that carry SIGNAL_ID and the ten that carry FILE_ID therefore leave a single
			// entry for each of those names. GetPrimaryKeyColumnInfo reads its three ID columns
			// from here rather than from any per-table list.
			get;
			private set;
		}

		/// <summary>
		/// ColumnNameを受け取ることにCollection格納時のColumnInfo情報を返す辞書
		/// </summary>
		[DataMember]
		public Dictionary<string, ColumnInfo> mappingColumn2ColumnInfoForCollection
		{
			get;
			private set;
		}

		/// <summary>
		/// データ構造のバージョン
		/// </summary>
		[DataMember]
		public DataSetConfigurationVersion Version
		{
			// The constructor sets this to CurrentDataSetConfigurationVersion. It is a DataMember,
			// and DataContractSerializer does not run the constructor when it restores an
			// instance. A restored holder therefore carries whatever version was serialized, which
			// can differ from the static CurrentDataSetConfigurationVersion of the running code.
			get;
			private set;
		}

		/// <summary>
		/// Collection格納時の関連付けされたCommunicationDataTypeごとのColumnInfoのマッピング
		/// </summary>
		[DataMember(Name = "columnInfoDictionariesForCollection")]
		private Dictionary<CommunicationDataType, Dictionary<string, ColumnInfo>>
			columnInfoDictionariesForCollection;

		/// <summary>
		/// Maps every table except ENG_CIO_FILEINDEX to the CommunicationDataType its rows belong
		/// to. The program and communication tables get their own types, and all seven signal
		/// tables map to SignalDefinitions. FillMappingColumnName2ColumnInfoForCollection uses this
		/// map to choose the target dictionary for each table's columns, and
		/// GetCommunicationDataType exposes it to callers. The explicit DataMember Name pins the
		/// serialized member name to the field name.
		/// </summary>
		[DataMember(Name = "tableName2CommunicationDataType")]
		private Dictionary<string, CommunicationDataType> tableName2CommunicationDataType;

		#endregion

		#region コンストラクタ

		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public DataSetConfigurationHolderForCIO()
		{
			//Table情報
			this.mappingTableName2ColumnInfo = new Dictionary<string, IList<ColumnInfo>>();
			// Every map is allocated empty before any Fill method runs, because each Fill method
			// writes into them by indexer or by Add and would fail on null. An instance restored
			// by DataContractSerializer skips this constructor entirely, so its maps come only
			// from the serialized data.
			this.mappingColumn2TableName = new Dictionary<string, IList<string>>();
			this.dicTabelSchemaList = new Dictionary<string, TableSchemaConfig>();
			this.mappingRelation = new List<TableRelationConfiguration>();
			this.mappingColumn2ColumnInfoForDB = new Dictionary<string, ColumnInfo>();
			this.mappingColumn2ColumnInfoForCollection = new Dictionary<string, ColumnInfo>();

			// These two private maps are filled with Add in FillTableName2CommunicationDataType
			// and FillMappingColumnName2ColumnInfoForCollection. They must exist before those
			// calls further down.
			this.columnInfoDictionariesForCollection = new Dictionary<CommunicationDataType, Dictionary<string, ColumnInfo>>();
			this.tableName2CommunicationDataType = new Dictionary<string, CommunicationDataType>();

			//現在のバージョンを設定(AUnitのDataSetConfigurationHolderにも記載しているので変更時は忘れずに)
			this.Version = CurrentDataSetConfigurationVersion;

			//TableName⇔ColumnInfo　双方の辞書作成
			FillTable2Column();
			// Builds the reverse map from its own hand-written lists rather than by walking
			// mappingTableName2ColumnInfo. The two maps agree only as long as both sets of lists
			// are kept in step. A column added to a table in FillTable2Column does not appear in
			// this map unless it is also added there.
			FillColumm2Table();
			// GetRootTable and GetPrimaryKeyNameList both depend on the configs created here.
			// GetRootTable in particular needs the entries for the program, communication and CMN
			// tables.
			FillTableSchemaConfig();

			//Relation情報
			FillRelation();

			// Must run before FillMappingColumnName2ColumnInfoForCollection. That method indexes
			// tableName2CommunicationDataType for every table except ENG_CIO_FILEINDEX and would
			// throw KeyNotFoundException if this map were still empty.
			FillTableName2CommunicationDataType();

			//ColumnName⇒ColumnInfo　双方の辞書作成
			FillMappingColumnName2ColumnInfoForDB();
			// Placed last because it reads both mappingTableName2ColumnInfo and
			// tableName2CommunicationDataType. Moving it above either of those fills would make
			// the constructor throw.
			FillMappingColumnName2ColumnInfoForCollection();
		}

		#endregion

		#region メソッド

		/// <summary>
		/// 指定したColumn名を含むPrimaryKeyを持つTable名を返す
		/// </summary>
		/// <returns>Table名</returns>
		/// <param name="ColumnInPramaryKeys">PrimaryKeyのなかで比較するColumn名を格納しているオブジェクト</param>
		/// <exception cref="NotFoundException">該当するTableが存在しない場合に発生</exception>
		public string GetRootTable(string ColumnInPramaryKeys)
		{
			// 更新対象Table判定
			foreach (string key in this.dicTabelSchemaList[ENG_PROGRAM].PrimaryKeyList)
			{
				// 条件
				// ・PrimaryKeyであれば
				if (key == ColumnInPramaryKeys)
				{
					return ENG_PROGRAM;
				}
			}

			// Reached only when no key of ENG_CIO_PROGRAM matched. The three root tables are tried
			// in a fixed order, and the first whose key list contains the name wins. For example,
			// SIGNAL_ID matches neither PROGRAM_ID nor COMMUNICATION_ID, so the method returns
			// ENG_CIO_CMN from the third loop. The other signal tables are never examined,
			// although FillTableSchemaConfig gives them SIGNAL_ID as well.
			foreach (string key in this.dicTabelSchemaList[ENG_COMMUNICATION].PrimaryKeyList)
			{
				// 条件
				// ・PrimaryKeyであれば
				if (key == ColumnInPramaryKeys)
				{
					return ENG_COMMUNICATION;
				}
			}

			foreach (string key in this.dicTabelSchemaList[ENG_CMN].PrimaryKeyList)
			{
				// 条件
				// ・PrimaryKeyであれば
				if (key == ColumnInPramaryKeys)
				{
					return ENG_CMN;
				}
			}

			// Thrown for any name that is not one of the three root keys. That includes FILE_ID,
			// which the configs hold only in their second list. It also includes null, which never
			// equals a key, and any difference in case, because string equality here is exact and
			// ordinal.
			throw new NotFoundException();
		}

		/// <summary>
		/// ファイル情報テーブル名を取得します。
		/// </summary>
		/// <returns>The file index name.</returns>
		public string GetFileIndexTableName()
		{
			return ENG_FILEINDEX;
		}

		/// <summary>
		/// 共通項目Table名を取得します。
		/// </summary>
		/// <returns>The common name.</returns>
		public string GetCommonTableName()
		{
			return ENG_CMN;
		}

		/// <summary>
		/// プライマリキーを取得します。
		/// </summary>
		/// <param name="tableName">Table名.</param>
		public IList<string> GetPrimaryKeyNameList(string tableName)
		{
			// Empty text is rejected with the same ArgumentNullException as null. Since
			// ArgumentNullException derives from ArgumentException, a caller catching
			// ArgumentException covers both cases.
			if (string.IsNullOrEmpty(tableName))
			{
				throw new ArgumentNullException("tableName");
			}

			//存在するTable名がappコンフィグで指定されているか
			TableSchemaConfig tableSchema;
			// TryGetValue does the check and the fetch in one lookup. It turns an unknown or
			// wrongly cased table name into a KeyNotFoundException whose message carries the name,
			// e.g. "Not found table. TableName=ENG_CIO_X". The dictionary was created with the
			// default string comparer, so matching is case-sensitive.
			if (false == this.dicTabelSchemaList.TryGetValue(tableName, out tableSchema))
			{
				throw new KeyNotFoundException("Not found table. TableName=" + tableName);
			}

			// Returns whatever PrimaryKeyList the stored TableSchemaConfig exposes, and this
			// method makes no copy of its own. For the configs built here, the key list each table
			// was given holds one ID column.
			return tableSchema.PrimaryKeyList;
		}

		/// <summary>
		/// Get name.
		/// </summary>
		public string GetName()
		{
			// Returns the Name constant, which is the class name as text.
			return Name;
		}

		/// <summary>
		/// 指定したCommunicationDataTypeに対応した主キーのColumnInfoを取得します
		/// </summary>
		/// <returns>主キーのColumnInfo</returns>
		/// <param name="type">CommunicationDataType</param>
		public ColumnInfo GetPrimaryKeyColumnInfo(CommunicationDataType type)
		{
			// Maps each of the three handled types to its ID column name and fetches that column's
			// entry from the name-keyed DB map. For SignalDefinitions the SIGNAL_ID entry is the
			// one left by whichever of the seven signal tables
			// FillMappingColumnName2ColumnInfoForDB visited last. All seven declare SIGNAL_ID as
			// string.
			switch (type)
			{
				case CommunicationDataType.ProgramDefinitions:
					return this.mappingColumn2ColumnInfoForDB[PGM_CLM_PROGRAM_ID];
				case CommunicationDataType.CommunicationDefinitions:
					return this.mappingColumn2ColumnInfoForDB[COM_CLM_COMMUNICATION_ID];
				case CommunicationDataType.SignalDefinitions:
					return this.mappingColumn2ColumnInfoForDB[CIO_CLM_SIGNAL_ID];
				default:
					// Any other CommunicationDataType value, including an undefined number cast to
					// the enum, ends here with ArgumentOutOfRangeException.
					throw new ArgumentOutOfRangeException("type");
			}
		}

		/// <summary>
		/// 指定したCommunicationDataTypeに対応したColumnInfoの辞書をコピーし、返します
		/// </summary>
		/// <returns>ColumnInfo</returns>
		/// <param name="type">CommunicationDataType</param>
		public Dictionary<string, ColumnInfo> GetColumnName2ColumnDicForCollection(CommunicationDataType type)
		{
			// Builds a fresh dictionary from the stored one, so adding or removing entries in the
			// result leaves this holder's map unchanged. The constructor gives every defined enum
			// value a dictionary, so a type with no tables returns an empty dictionary, while an
			// undefined cast value throws KeyNotFoundException from the indexer. For example,
			// ProgramDefinitions yields the 22 ENG_CIO_PROGRAM columns minus PROGRAM_ID and
			// FILE_ID, leaving 20 entries.
			return new Dictionary<string, ColumnInfo>(this.columnInfoDictionariesForCollection[type]);
		}

		/// <summary>
		/// 指定したテーブル名に対応したCommunicationDataTypeを返します
		/// </summary>
		/// <returns>CommunicationDataType</returns>
		/// <param name="tableName">TableName</param>
		public CommunicationDataType GetCommunicationDataType(string tableName)
		{
			// ContainsKey is checked first so that an unmapped name fails with an
			// InvalidDataException naming the table, instead of a bare KeyNotFoundException.
			// ENG_CIO_FILEINDEX is one such name, since it has no data type. A null tableName is
			// not caught here; the dictionary itself throws ArgumentNullException for it.
			if (!this.tableName2CommunicationDataType.ContainsKey(tableName))
			{
				throw new InvalidDataException("Not supported tableName in CommunicationData. Table Name=" + tableName);
			}
			// Several tables give the same answer here. Any of the seven signal tables, e.g.
			// REF_DEVICE_ISA100 or REF_CIO_MODULE, returns SignalDefinitions.
			return this.tableName2CommunicationDataType[tableName];
		}

		#endregion

		/// <summary>
		/// 指定したCommunicationDataTypeに対応したテーブル名を返します
		/// </summary>
		/// <returns>テーブル名.</returns>
		/// <param name="type">CommunicationDataType</param>
		public static string GetTableName(CommunicationDataType type)
		{
			// Static, so it needs no instance and reads none of the maps. It returns only the root
			// table of each type, so it undoes GetCommunicationDataType only for those three
			// tables. For example, GetCommunicationDataType("REF_CIO_CMN") gives
			// SignalDefinitions, and passing that back here gives "ENG_CIO_CMN", not
			// "REF_CIO_CMN". The switch must list the same three values as
			// GetPrimaryKeyColumnInfo.
			switch (type)
			{
				case CommunicationDataType.ProgramDefinitions:
					return ENG_PROGRAM;
				case CommunicationDataType.CommunicationDefinitions:
					return ENG_COMMUNICATION;
				case CommunicationDataType.SignalDefinitions:
					return ENG_CMN;
				default:
					throw new ArgumentOutOfRangeException("type");
			}
		}

		#region privateメソッド

		/// <summary>
		/// TableNameを受け取ってColumn情報のリストを返す辞書の生成を行います。
		/// </summary>
		private void FillTable2Column()
		{
			//使用 ENG_FILEINDEX Table ----->
			IList<ColumnInfo> engFileindexColumns = new List<ColumnInfo>();

			//FILE_ID
			engFileindexColumns.Add(new ColumnInfo(CMN_CLM_FILE_ID, typeof(string)));

			//REPOSITORY_RELATIVE_PATH
			engFileindexColumns.Add(new ColumnInfo(CMN_CLM_REPOSITORY_RELATIVE_PATH, typeof(string)));

			//CHANGE_SET_ID
			engFileindexColumns.Add(new ColumnInfo(CMN_CLM_CHANGE_SET_ID, typeof(long)));

			// ENG_CIO_FILEINDEX has three columns, and its CHANGE_SET_ID is the only long column
			// anywhere in this schema. FillMappingColumnName2ColumnInfoForCollection skips this
			// table entirely, so its columns reach only the DB map.
			this.mappingTableName2ColumnInfo[ENG_FILEINDEX] = engFileindexColumns;

			//使用 ENG_CIO_PROGRAM Table ----->
			IList<ColumnInfo> engProgramColumns = new List<ColumnInfo>();

			//PROGRAM_ID
			engProgramColumns.Add(new ColumnInfo(PGM_CLM_PROGRAM_ID, typeof(string)));

			//FILE_ID
			engProgramColumns.Add(new ColumnInfo(CMN_CLM_FILE_ID, typeof(string)));

			//PROGRAM_GROUP
			engProgramColumns.Add(new ColumnInfo(PGM_CLM_PROGRAM_GROUP, typeof(string)));

			//PROGRAM_PROTOCOL
			engProgramColumns.Add(new ColumnInfo(PGM_CLM_PROGRAM_PROTOCOL, typeof(string)));

			//SIZE
			engProgramColumns.Add(new ColumnInfo(PGM_CLM_SIZE, typeof(int)));

			//OFFSET
			engProgramColumns.Add(new ColumnInfo(PGM_CLM_OFFSET, typeof(int)));

			//VP_PROJECT
			engProgramColumns.Add(new ColumnInfo(PGM_CLM_VP_PROJECT, typeof(string)));

			//FCS
			engProgramColumns.Add(new ColumnInfo(PGM_CLM_FCS, typeof(string)));

			//NODE_TYPE
			engProgramColumns.Add(new ColumnInfo(PGM_CLM_NODE_TYPE, typeof(string)));

			//NODE
			engProgramColumns.Add(new ColumnInfo(PGM_CLM_NODE, typeof(int)));

			//SLOT
			engProgramColumns.Add(new ColumnInfo(PGM_CLM_SLOT, typeof(int)));

			//IOM_CATEGORY
			engProgramColumns.Add(new ColumnInfo(PGM_CLM_IOM_CATEGORY, typeof(string)));

			//IOM_TYPE
			engProgramColumns.Add(new ColumnInfo(PGM_CLM_IOM_TYPE, typeof(string)));

			//DUPLEX
			engProgramColumns.Add(new ColumnInfo(PGM_CLM_DUPLEX, typeof(string)));

			//ELEMENT_TYPE
			engProgramColumns.Add(new ColumnInfo(PGM_CLM_ELEMENT_TYPE, typeof(string)));

			//CONNECTION_DEVICE_TYPE
			engProgramColumns.Add(new ColumnInfo(PGM_CLM_CONNECTION_DEVICE_TYPE, typeof(string)));

			//PID_GROUP
			engProgramColumns.Add(new ColumnInfo(PGM_CLM_PID_GROUP, typeof(string)));

			//PROFINET_STATION_NAME
			engProgramColumns.Add(new ColumnInfo(PGM_CLM_PROFINET_STATION_NAME, typeof(string)));

			//PROFINET_IPADDRESS
			engProgramColumns.Add(new ColumnInfo(PGM_CLM_PROFINET_IPADDRESS, typeof(string)));

			//PROFINET_SUBNET_MASK
			engProgramColumns.Add(new ColumnInfo(PGM_CLM_PROFINET_SUBNET_MASK, typeof(string)));

			//PROFINET_DEFAULT_GATEWAY
			engProgramColumns.Add(new ColumnInfo(PGM_CLM_PROFINET_DEFAULT_GATEWAY, typeof(string)));

			//PROFINET_IOM_PORT_SETTINGS
			engProgramColumns.Add(new ColumnInfo(PGM_CLM_PROFINET_IOM_PORT_SETTINGS, typeof(string)));

			// Several names here reappear in other tables with the same type: SIZE, OFFSET, NODE,
			// SLOT, VP_PROJECT, FCS, PROGRAM_GROUP, NODE_TYPE, IOM_CATEGORY, IOM_TYPE, PID_GROUP
			// and CONNECTION_DEVICE_TYPE. Because the types agree, the name-only DB map gives the
			// same type whichever table supplies the entry. PROGRAM_ID and FILE_ID lead the list
			// and are dropped by name from the collection map.
			this.mappingTableName2ColumnInfo[ENG_PROGRAM] = engProgramColumns;

			//使用 ENG_CIO_COMMUNICATION Table ----->
			IList<ColumnInfo> engCommunicationColumns = new List<ColumnInfo>();

			//COMMUNICATION_ID
			engCommunicationColumns.Add(new ColumnInfo(COM_CLM_COMMUNICATION_ID, typeof(string)));

			//FILE_ID
			engCommunicationColumns.Add(new ColumnInfo(CMN_CLM_FILE_ID, typeof(string)));

			//PROGRAM_GROUP
			engCommunicationColumns.Add(new ColumnInfo(COM_CLM_PROGRAM_GROUP, typeof(string)));

			//COMMUNICATION_GROUP
			engCommunicationColumns.Add(new ColumnInfo(COM_CLM_COMMUNICATION_GROUP, typeof(string)));

			//SIZE
			engCommunicationColumns.Add(new ColumnInfo(COM_CLM_SIZE, typeof(int)));

			//OFFSET
			engCommunicationColumns.Add(new ColumnInfo(COM_CLM_OFFSET, typeof(int)));

			//VP_PROJECT
			engCommunicationColumns.Add(new ColumnInfo(COM_CLM_VP_PROJECT, typeof(string)));

			//FCS
			engCommunicationColumns.Add(new ColumnInfo(COM_CLM_FCS, typeof(string)));

			//NODE
			engCommunicationColumns.Add(new ColumnInfo(COM_CLM_NODE, typeof(int)));

			//SLOT
			engCommunicationColumns.Add(new ColumnInfo(COM_CLM_SLOT, typeof(int)));

			//IP_ADDRESS
			engCommunicationColumns.Add(new ColumnInfo(COM_CLM_IP_ADDRESS, typeof(string)));

			//CONNECTION_DEVICE_TAG
			engCommunicationColumns.Add(new ColumnInfo(COM_CLM_CONNECTION_DEVICE_TAG, typeof(string)));

			//CONNECTION_DEVICE_TAG_COMMENT
			engCommunicationColumns.Add(new ColumnInfo(COM_CLM_CONNECTION_DEVICE_TAG_COMMENT, typeof(string)));

			//PORT
			engCommunicationColumns.Add(new ColumnInfo(COM_CLM_PORT, typeof(int)));

			//STATION_NUMBER
			engCommunicationColumns.Add(new ColumnInfo(COM_CLM_STATION_NUMBER, typeof(int)));

			//HIGH_SPEED
			engCommunicationColumns.Add(new ColumnInfo(COM_CLM_HIGH_SPEED, typeof(string)));

			//PID_GROUP
			engCommunicationColumns.Add(new ColumnInfo(COM_CLM_PID_GROUP, typeof(string)));

			//DEVICE_PROFINET_SUBNET_MASK
			engCommunicationColumns.Add(new ColumnInfo(COM_CLM_DEVICE_PROFINET_SUBNET_MASK, typeof(string)));

			//DEVICE_PROFINET_DEFAULT_GATEWAY
			engCommunicationColumns.Add(new ColumnInfo(COM_CLM_DEVICE_PROFINET_DEFAULT_GATEWAY, typeof(string)));

			//PROFINET_UPDATE_TIME
			engCommunicationColumns.Add(new ColumnInfo(COM_CLM_PROFINET_UPDATE_TIME, typeof(string)));

			//PROFINET_WATCHDOG_TIME
			engCommunicationColumns.Add(new ColumnInfo(COM_CLM_PROFINET_WATCHDOG_TIME, typeof(string)));

			//PROFINET_SLOT
			engCommunicationColumns.Add(new ColumnInfo(COM_CLM_PROFINET_SLOT, typeof(int)));

			//PROFINET_MODULE_NAME
			engCommunicationColumns.Add(new ColumnInfo(COM_CLM_PROFINET_MODULE_NAME, typeof(string)));

			//PROFINET_SUB_SLOT
			engCommunicationColumns.Add(new ColumnInfo(COM_CLM_PROFINET_SUB_SLOT, typeof(int)));

			//PROFINET_SUB_MODULE_NAME
			engCommunicationColumns.Add(new ColumnInfo(COM_CLM_PROFINET_SUB_MODULE_NAME, typeof(string)));

			//PROFINET_SIGNAL_INFORMATION
			engCommunicationColumns.Add(new ColumnInfo(COM_CLM_PROFINET_SIGNAL_INFORMATION, typeof(string)));

			//PROFINET_DCP_SET
			engCommunicationColumns.Add(new ColumnInfo(COM_CLM_PROFINET_DCP_SET, typeof(string)));

			// ENG_CIO_COMMUNICATION declares SIZE, OFFSET, NODE and SLOT as int, matching
			// ENG_CIO_PROGRAM. PROFINET_SLOT, PROFINET_SUB_SLOT, PORT and STATION_NUMBER are also
			// int, while the PROFINET update and watchdog times are string. It is the only
			// CommunicationDefinitions table, so that type's collection map is its 27 columns
			// minus COMMUNICATION_ID and FILE_ID, leaving 25.
			this.mappingTableName2ColumnInfo[ENG_COMMUNICATION] = engCommunicationColumns;

			//使用 ENG_CIO_CMN Table ----->
			IList<ColumnInfo> engCmnColumns = new List<ColumnInfo>();

			//SIGNAL_ID
			engCmnColumns.Add(new ColumnInfo(CIO_CLM_SIGNAL_ID, typeof(string)));

			//FILE_ID
			engCmnColumns.Add(new ColumnInfo(CMN_CLM_FILE_ID, typeof(string)));

			//PID_TAG
			engCmnColumns.Add(new ColumnInfo(CIO_CLM_PID_TAG, typeof(string)));

			//IO_TYPE
			engCmnColumns.Add(new ColumnInfo(CIO_CLM_IO_TYPE, typeof(string)));

			//COMMNET
			engCmnColumns.Add(new ColumnInfo(CIO_CLM_COMMENT, typeof(string)));

			//LOWER_RANGE_LIMIT
			engCmnColumns.Add(new ColumnInfo(CIO_CLM_LOWER_RANGE_LIMIT, typeof(string)));

			//UPPER_RANGE_LIMIT
			engCmnColumns.Add(new ColumnInfo(CIO_CLM_UPPER_RANGE_LIMIT, typeof(string)));

			//ENGINEERING_UNIT
			engCmnColumns.Add(new ColumnInfo(CIO_CLM_ENGINEERING_UNIT, typeof(string)));

			//IO_TAG
			engCmnColumns.Add(new ColumnInfo(CIO_CLM_IO_TAG, typeof(string)));

			//VP_PROJECT
			engCmnColumns.Add(new ColumnInfo(CIO_CLM_VP_PROJECT, typeof(string)));

			//FCS
			engCmnColumns.Add(new ColumnInfo(CIO_CLM_FCS, typeof(string)));

			//PROGRAM_GROUP
			engCmnColumns.Add(new ColumnInfo(CIO_CLM_PROGRAM_GROUP, typeof(string)));

			//COMMUNICATION_GROUP
			engCmnColumns.Add(new ColumnInfo(CIO_CLM_COMMUNICATION_GROUP, typeof(string)));

			//NODE_TYPE
			engCmnColumns.Add(new ColumnInfo(CIO_CLM_NODE_TYPE, typeof(string)));

			//NODE
			engCmnColumns.Add(new ColumnInfo(CIO_CLM_NODE, typeof(int)));

			//SLOT
			engCmnColumns.Add(new ColumnInfo(CIO_CLM_SLOT, typeof(int)));

			//IOM_CATEGORY
			engCmnColumns.Add(new ColumnInfo(CIO_CLM_IOM_CATEGORY, typeof(string)));

			//IOM_TYPE
			engCmnColumns.Add(new ColumnInfo(CIO_CLM_IOM_TYPE, typeof(string)));

			//DATA_GROUP
			engCmnColumns.Add(new ColumnInfo(CIO_CLM_DATA_GROUP, typeof(string)));

			//BIT_POSITION
			engCmnColumns.Add(new ColumnInfo(CIO_CLM_BIT_POSITION, typeof(string)));

			//WORD_POSITION
			engCmnColumns.Add(new ColumnInfo(CIO_CLM_WORD_POSITION, typeof(string)));

			//COM_DEVICE_ADDRESS
			engCmnColumns.Add(new ColumnInfo(CIO_CLM_COM_DEVICE_ADDRESS, typeof(string)));

			//DATA_TYPE
			engCmnColumns.Add(new ColumnInfo(CIO_CLM_DATA_TYPE, typeof(string)));

			//ELEMENT_SIZE
			engCmnColumns.Add(new ColumnInfo(CIO_CLM_ELEMENT_SIZE, typeof(int)));

			//BIT_WORD_ORDER
			engCmnColumns.Add(new ColumnInfo(CIO_CLM_BIT_WORD_ORDER, typeof(string)));

			//ELEMENT
			engCmnColumns.Add(new ColumnInfo(CIO_CLM_ELEMENT, typeof(string)));

			//FIX_ELEMENT
			engCmnColumns.Add(new ColumnInfo(CIO_CLM_FIX_ELEMENT, typeof(string)));

			//IO_GROUP
			engCmnColumns.Add(new ColumnInfo(CIO_CLM_IO_GROUP, typeof(string)));

			//PID_GROUP
			engCmnColumns.Add(new ColumnInfo(CIO_CLM_PID_GROUP, typeof(string)));

			//PROFINET_DATA_NAME
			engCmnColumns.Add(new ColumnInfo(CIO_CLM_PROFINET_DATA_NAME, typeof(string)));

			//MODIFICATION_TOKEN
			engCmnColumns.Add(new ColumnInfo(CIO_CLM_MODIFICATION_TOKEN, typeof(string)));

			//MODIFICATION_RESET_STATUS
			engCmnColumns.Add(new ColumnInfo(CIO_CLM_MODIFICATION_RESET_STATUS, typeof(int)));


			// In ENG_CIO_CMN only NODE, SLOT, ELEMENT_SIZE and MODIFICATION_RESET_STATUS are int.
			// Every other column is string, including the range limits. Its 32 columns share the
			// SignalDefinitions collection map with the six signal tables filled after it.
			this.mappingTableName2ColumnInfo[ENG_CMN] = engCmnColumns;

			//使用 REF_DEVICE_ISA100 Table ----->
			IList<ColumnInfo> refDeviceIsa100Columns = new List<ColumnInfo>();

			//SIGNAL_ID
			refDeviceIsa100Columns.Add(new ColumnInfo(CIO_CLM_SIGNAL_ID, typeof(string)));

			//FILE_ID
			refDeviceIsa100Columns.Add(new ColumnInfo(CMN_CLM_FILE_ID, typeof(string)));

			//ISA100_TSAPID
			refDeviceIsa100Columns.Add(new ColumnInfo(CIO_CLM_ISA100_TSAPID, typeof(string)));

			//ISA100_OBJECT_NAME
			refDeviceIsa100Columns.Add(new ColumnInfo(CIO_CLM_ISA100_OBJECT_NAME, typeof(string)));

			//ISA100_PARAMETER_NAME1
			refDeviceIsa100Columns.Add(new ColumnInfo(CIO_CLM_ISA100_PARAMETER_NAME1, typeof(string)));

			//ISA100_PARAMETER_NAME2
			refDeviceIsa100Columns.Add(new ColumnInfo(CIO_CLM_ISA100_PARAMETER_NAME2, typeof(string)));

			//ISA100_GW_PORT
			refDeviceIsa100Columns.Add(new ColumnInfo(CIO_CLM_ISA100_GW_PORT, typeof(string)));

			// REF_DEVICE_ISA100 and every table after it repeat SIGNAL_ID and FILE_ID, then add
			// columns that no other signal table carries. The two leading columns are dropped from
			// the SignalDefinitions collection map. The remaining names must not clash with those
			// of the other signal tables, or the Add in that map throws during construction.
			this.mappingTableName2ColumnInfo[REF_DEVICE_ISA100] = refDeviceIsa100Columns;


			//使用 ENG_CIO_DIO Table ----->
			IList<ColumnInfo> engDioColumns = new List<ColumnInfo>();

			//SIGNAL_ID
			engDioColumns.Add(new ColumnInfo(CIO_CLM_SIGNAL_ID, typeof(string)));

			//FILE_ID
			engDioColumns.Add(new ColumnInfo(CMN_CLM_FILE_ID, typeof(string)));

			//SWITCH_POSITION_LABEL
			engDioColumns.Add(new ColumnInfo(CIO_CLM_SWITCH_POSITION_LABEL, typeof(string)));

			//LABEL_FORMAT
			engDioColumns.Add(new ColumnInfo(CIO_CLM_LABEL_FORMAT, typeof(string)));

			//BUTTON_COLOR1
			engDioColumns.Add(new ColumnInfo(CIO_CLM_BUTTON_COLOR1, typeof(string)));

			//BUTTON_COLOR2
			engDioColumns.Add(new ColumnInfo(CIO_CLM_BUTTON_COLOR2, typeof(string)));

			//SECURITY_LEVEL
			engDioColumns.Add(new ColumnInfo(CIO_CLM_SECURITY_LEVEL, typeof(string)));

			//TAG_MARK
			engDioColumns.Add(new ColumnInfo(CIO_CLM_TAG_MARK, typeof(string)));

			//UPPER_WINDOW
			engDioColumns.Add(new ColumnInfo(CIO_CLM_UPPER_WINDOW, typeof(string)));

			//HELP_WINDOW
			engDioColumns.Add(new ColumnInfo(CIO_CLM_HELP_WINDOW, typeof(string)));

			// All ten ENG_CIO_DIO columns are string. Like the other signal subtables, it joins
			// ENG_CIO_FILEINDEX through FILE_ID (Rel5) and ENG_CIO_CMN through SIGNAL_ID (Rel10).
			this.mappingTableName2ColumnInfo[ENG_DIO] = engDioColumns;

			//使用 REF_CMN Table ----->
			IList<ColumnInfo> refCmnColumns = new List<ColumnInfo>();

			//SIGNAL_ID
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_SIGNAL_ID, typeof(string)));

			//FILE_ID
			refCmnColumns.Add(new ColumnInfo(CMN_CLM_FILE_ID, typeof(string)));

			//AREA
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_AREA, typeof(string)));

			//PID_SHEET
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_PID_SHEET, typeof(string)));

			//CONNECTION_DEVICE_TYPE
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_CONNECTION_DEVICE_TYPE, typeof(string)));

			//SIGNAL_INPUT_CONVERSION
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_SIGNAL_INPUT_CONVERSION, typeof(string)));

			//GAIN
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_GAIN, typeof(string)));

			//BIAS
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_BIAS, typeof(string)));

			//SIGNAL_DIRECTION
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_SIGNAL_DIRECTION, typeof(string)));

			//FUNCTION_BLOCK_TAG
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_FUNCTION_BLOCK_TAG, typeof(string)));

			//FUNCTION_BLOCK_TAG_COMMENT
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_FUNCTION_BLOCK_TAG_COMMENT, typeof(string)));

			//COMPONENT_ID
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_COMPONENT_ID, typeof(string)));

			//INTRINSIC_SAFE
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_INTRINSIC_SAFE, typeof(string)));

			//EXTERNALPOWER_TO_TRANSMITTER
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_EXTERNALPOWER_TO_TRANSMITTER, typeof(string)));

			//INSTRUMENT_TYPE
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_INSTRUMENT_TYPE, typeof(string)));

			//INSTRUMENT_TYPE_DESCRIPTION
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_INSTRUMENT_TYPE_DESCRIPTION, typeof(string)));

			//LOOP_NAME
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_LOOP_NAME, typeof(string)));

			//PANEL_NAME
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_PANEL_NAME, typeof(string)));

			//JUNCTION_BOX_NAME
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_JUNCTION_BOX_NAME, typeof(string)));

			//UDC01
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_UDC01, typeof(string)));

			//UDC02
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_UDC02, typeof(string)));

			//UDC03
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_UDC03, typeof(string)));

			//UDC04
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_UDC04, typeof(string)));

			//UDC05
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_UDC05, typeof(string)));

			//UDC06
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_UDC06, typeof(string)));

			//UDC07
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_UDC07, typeof(string)));

			//UDC08
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_UDC08, typeof(string)));

			//UDC09
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_UDC09, typeof(string)));

			//UDC10
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_UDC10, typeof(string)));

			//UDC11
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_UDC11, typeof(string)));

			//UDC12
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_UDC12, typeof(string)));

			//UDC13
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_UDC13, typeof(string)));

			//UDC14
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_UDC14, typeof(string)));

			//UDC15
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_UDC15, typeof(string)));

			//UDC16
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_UDC16, typeof(string)));

			//UDC17
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_UDC17, typeof(string)));

			//UDC18
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_UDC18, typeof(string)));

			//UDC19
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_UDC19, typeof(string)));

			//UDC20
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_UDC20, typeof(string)));

			//UDC21
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_UDC21, typeof(string)));

			//UDC22
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_UDC22, typeof(string)));

			//UDC23
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_UDC23, typeof(string)));

			//UDC24
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_UDC24, typeof(string)));

			//UDC25
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_UDC25, typeof(string)));

			//UDC26
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_UDC26, typeof(string)));

			//UDC27
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_UDC27, typeof(string)));

			//UDC28
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_UDC28, typeof(string)));

			//UDC29
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_UDC29, typeof(string)));

			//UDC30
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_UDC30, typeof(string)));

			//UDC31
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_UDC31, typeof(string)));

			//UDC32
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_UDC32, typeof(string)));

			//UDC33
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_UDC33, typeof(string)));

			//UDC34
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_UDC34, typeof(string)));

			//UDC35
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_UDC35, typeof(string)));

			//UDC36
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_UDC36, typeof(string)));

			//UDC37
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_UDC37, typeof(string)));

			//UDC38
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_UDC38, typeof(string)));

			//UDC39
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_UDC39, typeof(string)));

			//UDC40
			refCmnColumns.Add(new ColumnInfo(CIO_CLM_UDC40, typeof(string)));

			// REF_CIO_CMN is the widest table: 19 named columns plus UDC01 to UDC40, 59 in all,
			// every one string, including GAIN and BIAS. Its CONNECTION_DEVICE_TYPE has the same
			// text as the ENG_CIO_PROGRAM column. The name-keyed maps therefore hold one entry for
			// both tables.
			this.mappingTableName2ColumnInfo[REF_CMN] = refCmnColumns;

			//使用 REF_DEVICE_CIO_CMN Table ----->
			IList<ColumnInfo> refDeviceCmnColumns = new List<ColumnInfo>();

			//SIGNAL_ID
			refDeviceCmnColumns.Add(new ColumnInfo(CIO_CLM_SIGNAL_ID, typeof(string)));

			//FILE_ID
			refDeviceCmnColumns.Add(new ColumnInfo(CMN_CLM_FILE_ID, typeof(string)));

			//DEVICE_COM_TYPE
			refDeviceCmnColumns.Add(new ColumnInfo(CIO_CLM_DEVICE_COM_TYPE, typeof(string)));

			//DEVICE_TAG
			refDeviceCmnColumns.Add(new ColumnInfo(CIO_CLM_DEVICE_TAG, typeof(string)));

			//DEVICE_TAG_COMMENT
			refDeviceCmnColumns.Add(new ColumnInfo(CIO_CLM_DEVICE_TAG_COMMENT, typeof(string)));

			//DEVICE_ID
			refDeviceCmnColumns.Add(new ColumnInfo(CIO_CLM_DEVICE_ID, typeof(string)));

			//DEVICE_ADDRESS
			refDeviceCmnColumns.Add(new ColumnInfo(CIO_CLM_DEVICE_ADDRESS, typeof(string)));

			//DEVICE_MANUFACTURER_ID
			refDeviceCmnColumns.Add(new ColumnInfo(CIO_CLM_DEVICE_MANUFACTURER_ID, typeof(string)));

			//DEVICE_TYPE_ID
			refDeviceCmnColumns.Add(new ColumnInfo(CIO_CLM_DEVICE_TYPE_ID, typeof(string)));

			//DEVICE_REVISION
			refDeviceCmnColumns.Add(new ColumnInfo(CIO_CLM_DEVICE_REVISION, typeof(string)));

			//DEVICE_ROUTE_INFO1
			refDeviceCmnColumns.Add(new ColumnInfo(CIO_CLM_DEVICE_ROUTE_INFO1, typeof(string)));

			//DEVICE_ROUTE_INFO2
			refDeviceCmnColumns.Add(new ColumnInfo(CIO_CLM_DEVICE_ROUTE_INFO2, typeof(string)));

			//DEVICE_LOCATION
			refDeviceCmnColumns.Add(new ColumnInfo(CIO_CLM_DEVICE_LOCATION, typeof(string)));

			//DEVICE_PARAMETER
			refDeviceCmnColumns.Add(new ColumnInfo(CIO_CLM_DEVICE_PARAMETER, typeof(string)));

			// REF_DEVICE_CIO_CMN has fourteen string columns. Its constant is called
			// REF_DEVICE_CMN, but only the text REF_DEVICE_CIO_CMN reaches the dictionaries, so
			// that text is what callers must pass.
			this.mappingTableName2ColumnInfo[REF_DEVICE_CMN] = refDeviceCmnColumns;

			//使用 REF_DEVICE_PROFIBUS Table ----->
			IList<ColumnInfo> refDeviceProfibusColumns = new List<ColumnInfo>();

			//SIGNAL_ID
			refDeviceProfibusColumns.Add(new ColumnInfo(CIO_CLM_SIGNAL_ID, typeof(string)));

			//FILE_ID
			refDeviceProfibusColumns.Add(new ColumnInfo(CMN_CLM_FILE_ID, typeof(string)));

			//PROFIBUS_MODULE_TAG
			refDeviceProfibusColumns.Add(new ColumnInfo(CIO_CLM_PROFIBUS_MODULE_TAG, typeof(string)));

			// REF_DEVICE_PROFIBUS is the narrowest signal table, with three columns.
			// PROFIBUS_MODULE_TAG is the only column it adds to SignalDefinitions.
			this.mappingTableName2ColumnInfo[REF_DEVICE_PROFIBUS] = refDeviceProfibusColumns;

			//使用 REF_MODULE Table ----->
			IList<ColumnInfo> refModuleColumns = new List<ColumnInfo>();

			//SIGNAL_ID
			refModuleColumns.Add(new ColumnInfo(CIO_CLM_SIGNAL_ID, typeof(string)));
			//FILE_ID
			refModuleColumns.Add(new ColumnInfo(CMN_CLM_FILE_ID, typeof(string)));
			//APM_PATH
			refModuleColumns.Add(new ColumnInfo(REF_MODULE_APM_PATH, typeof(string)));
			//MODULE_GROUP
			refModuleColumns.Add(new ColumnInfo(REF_MODULE_MODULE_GROUP, typeof(string)));
			//GROUP_CLASS_MODULE
			refModuleColumns.Add(new ColumnInfo(REF_MODULE_GROUP_CLASS_MODULE, typeof(string)));
			//GROUP_APM_MODULE
			refModuleColumns.Add(new ColumnInfo(REF_MODULE_GROUP_APM_MODULE, typeof(string)));
			//APM_NAME
			refModuleColumns.Add(new ColumnInfo(REF_MODULE_APM_NAME, typeof(string)));
			//CLASS_NAME
			refModuleColumns.Add(new ColumnInfo(REF_MODULE_CLASS_NAME, typeof(string)));
			//CLASS_IOTAG
			refModuleColumns.Add(new ColumnInfo(REF_MODULE_CLASS_IOTAG, typeof(string)));

			// REF_CIO_MODULE's own columns use the REF_MODULE_ prefix rather than CIO_CLM_, but
			// they are handled exactly like the others. It is the last table filled, and its joins
			// are Rel14 and Rel15.
			this.mappingTableName2ColumnInfo[REF_MODULE] = refModuleColumns;
		}

		/// <summary>
		/// Column情報を受け取ってTable情報のリストを返す辞書生成を行います。
		/// </summary>
		private void FillColumm2Table()
		{
			// Every entry is written by indexer. When two constants hold the same text, the later
			// assignment replaces the earlier list, so the result is keyed by column text alone.
			// FILE_ID lists all ten tables in the same order FillTable2Column creates them.
			this.mappingColumn2TableName[CMN_CLM_FILE_ID] = new List<string>
			{
				ENG_FILEINDEX,
				ENG_PROGRAM,
				ENG_COMMUNICATION,
				ENG_CMN,
				REF_DEVICE_ISA100,
                ENG_DIO,
				REF_CMN,
				REF_DEVICE_CMN,
				REF_DEVICE_PROFIBUS,
				REF_MODULE
			};

			// The key is the PGM_ constant, but its text PROGRAM_GROUP equals
			// COM_CLM_PROGRAM_GROUP and CIO_CLM_PROGRAM_GROUP. This single entry therefore answers
			// for the column in all three tables that declare it.
			this.mappingColumn2TableName[PGM_CLM_PROGRAM_GROUP] = new List<string>
			{
                ENG_PROGRAM,
				ENG_COMMUNICATION,
                ENG_CMN
			};

			// VP_PROJECT, FCS, NODE and SLOT follow the same pattern. Each has one PGM_-keyed
			// entry listing the program, communication and CMN tables, all of which declare a
			// column with that text.
			this.mappingColumn2TableName[PGM_CLM_VP_PROJECT] = new List<string>
			{
				ENG_PROGRAM,
				ENG_COMMUNICATION,
                ENG_CMN
			};

			this.mappingColumn2TableName[PGM_CLM_FCS] = new List<string>
			{
				ENG_PROGRAM,
				ENG_COMMUNICATION,
                ENG_CMN
			};


			this.mappingColumn2TableName[PGM_CLM_NODE] = new List<string>
			{
				ENG_PROGRAM,
				ENG_COMMUNICATION,
                ENG_CMN
			};

			this.mappingColumn2TableName[PGM_CLM_SLOT] = new List<string>
			{
				ENG_PROGRAM,
				ENG_COMMUNICATION,
                ENG_CMN
			};

			// SIZE and OFFSET are declared only in the program and communication tables, so their
			// lists leave out ENG_CIO_CMN.
			this.mappingColumn2TableName[PGM_CLM_SIZE] = new List<string>
			{
				ENG_PROGRAM,
				ENG_COMMUNICATION
			};

			this.mappingColumn2TableName[PGM_CLM_OFFSET] = new List<string>
			{
				ENG_PROGRAM,
				ENG_COMMUNICATION
			};

			// NODE_TYPE, IOM_CATEGORY and IOM_TYPE exist in ENG_CIO_PROGRAM and ENG_CIO_CMN but
			// not in ENG_CIO_COMMUNICATION, so their lists name only those two tables.
			this.mappingColumn2TableName[PGM_CLM_NODE_TYPE] = new List<string>
			{
				ENG_PROGRAM,
                ENG_CMN
			};

			this.mappingColumn2TableName[PGM_CLM_IOM_CATEGORY] = new List<string>
			{
				ENG_PROGRAM,
                ENG_CMN
			};

			this.mappingColumn2TableName[PGM_CLM_IOM_TYPE] = new List<string>
			{
				ENG_PROGRAM,
                ENG_CMN
			};

			// COMMUNICATION_GROUP is declared only by the communication and CMN tables.
			this.mappingColumn2TableName[COM_CLM_COMMUNICATION_GROUP] = new List<string>
			{
				ENG_COMMUNICATION,
                ENG_CMN
			};

			//Table関連定義

			this.mappingColumn2TableName[CIO_CLM_SIGNAL_ID] = new List<string>
			{
				ENG_CMN,
				REF_DEVICE_ISA100,
				ENG_DIO,
				REF_CMN,
				REF_DEVICE_CMN,
				REF_DEVICE_PROFIBUS,
				REF_MODULE
			};

			// Keyed with CIO_CLM_PID_GROUP although the entry also covers the program and
			// communication tables. PGM_CLM_PID_GROUP and COM_CLM_PID_GROUP have the same text, so
			// they need no entry of their own.
			this.mappingColumn2TableName[CIO_CLM_PID_GROUP] = new List<string>
			{
                ENG_PROGRAM,
				ENG_COMMUNICATION,
                ENG_CMN
			};

			//FILEINDEX
			IList<string> fileindexNameList = new List<string>
			{
				ENG_FILEINDEX
			};

			// From here on, columns found in one table share a single list instance per table;
			// fileindexNameList serves both of its columns. A caller who adds a table name to the
			// list returned for REPOSITORY_RELATIVE_PATH also changes the answer for
			// CHANGE_SET_ID.
			this.mappingColumn2TableName[CMN_CLM_REPOSITORY_RELATIVE_PATH] = fileindexNameList;

			this.mappingColumn2TableName[CMN_CLM_CHANGE_SET_ID] = fileindexNameList;

			//PROGRAM
			IList<string> programNameList = new List<string>
			{
				ENG_PROGRAM
			};

			// PROGRAM_ID maps only to ENG_CIO_PROGRAM, which matches the key FillTableSchemaConfig
			// gives that table.
			this.mappingColumn2TableName[PGM_CLM_PROGRAM_ID] = programNameList;

			this.mappingColumn2TableName[PGM_CLM_PROGRAM_PROTOCOL] = programNameList;

			this.mappingColumn2TableName[PGM_CLM_DUPLEX] = programNameList;

			this.mappingColumn2TableName[PGM_CLM_ELEMENT_TYPE] = programNameList;

			// This entry does not survive the method. The later CIO_CLM_CONNECTION_DEVICE_TYPE
			// assignment uses the same text CONNECTION_DEVICE_TYPE and replaces it, so the final
			// value lists ENG_CIO_PROGRAM and REF_CIO_CMN. Removing that later assignment would
			// leave REF_CIO_CMN unreachable by this column name.
			this.mappingColumn2TableName[PGM_CLM_CONNECTION_DEVICE_TYPE] = programNameList;

			this.mappingColumn2TableName[PGM_CLM_PROFINET_STATION_NAME] = programNameList;

			this.mappingColumn2TableName[PGM_CLM_PROFINET_IPADDRESS] = programNameList;

			this.mappingColumn2TableName[PGM_CLM_PROFINET_SUBNET_MASK] = programNameList;

			this.mappingColumn2TableName[PGM_CLM_PROFINET_DEFAULT_GATEWAY] = programNameList;

			this.mappingColumn2TableName[PGM_CLM_PROFINET_IOM_PORT_SETTINGS] = programNameList;

			//COMMUNICATION
			IList<string> communicationNameList = new List<string>
			{
				ENG_COMMUNICATION
			};

			// COMMUNICATION_ID and the sixteen columns after it appear only in
			// ENG_CIO_COMMUNICATION, and all point at communicationNameList.
			this.mappingColumn2TableName[COM_CLM_COMMUNICATION_ID] = communicationNameList;

			this.mappingColumn2TableName[COM_CLM_IP_ADDRESS] = communicationNameList;

			this.mappingColumn2TableName[COM_CLM_CONNECTION_DEVICE_TAG] = communicationNameList;

			this.mappingColumn2TableName[COM_CLM_CONNECTION_DEVICE_TAG_COMMENT] = communicationNameList;

			this.mappingColumn2TableName[COM_CLM_PORT] = communicationNameList;

			this.mappingColumn2TableName[COM_CLM_STATION_NUMBER] = communicationNameList;

			this.mappingColumn2TableName[COM_CLM_HIGH_SPEED] = communicationNameList;

			this.mappingColumn2TableName[COM_CLM_DEVICE_PROFINET_SUBNET_MASK] = communicationNameList;

			this.mappingColumn2TableName[COM_CLM_DEVICE_PROFINET_DEFAULT_GATEWAY] = communicationNameList;

			this.mappingColumn2TableName[COM_CLM_PROFINET_UPDATE_TIME] = communicationNameList;

			this.mappingColumn2TableName[COM_CLM_PROFINET_WATCHDOG_TIME] = communicationNameList;

			this.mappingColumn2TableName[COM_CLM_PROFINET_SLOT] = communicationNameList;

			this.mappingColumn2TableName[COM_CLM_PROFINET_MODULE_NAME] = communicationNameList;

			this.mappingColumn2TableName[COM_CLM_PROFINET_SUB_SLOT] = communicationNameList;

			this.mappingColumn2TableName[COM_CLM_PROFINET_SUB_MODULE_NAME] = communicationNameList;

			this.mappingColumn2TableName[COM_CLM_PROFINET_SIGNAL_INFORMATION] = communicationNameList;

			this.mappingColumn2TableName[COM_CLM_PROFINET_DCP_SET] = communicationNameList;

			//CMN
			IList<string> cmnNameList = new List<string>
			{
				ENG_CMN
			};

			// These twenty columns appear only in ENG_CIO_CMN and all share cmnNameList, ending
			// with the two MODIFICATION_ columns.
			this.mappingColumn2TableName[CIO_CLM_PID_TAG] = cmnNameList;

			this.mappingColumn2TableName[CIO_CLM_IO_TYPE] = cmnNameList;

			this.mappingColumn2TableName[CIO_CLM_COMMENT] = cmnNameList;

			this.mappingColumn2TableName[CIO_CLM_LOWER_RANGE_LIMIT] = cmnNameList;

			this.mappingColumn2TableName[CIO_CLM_UPPER_RANGE_LIMIT] = cmnNameList;

			this.mappingColumn2TableName[CIO_CLM_ENGINEERING_UNIT] = cmnNameList;

			this.mappingColumn2TableName[CIO_CLM_IO_TAG] = cmnNameList;

			this.mappingColumn2TableName[CIO_CLM_DATA_GROUP] = cmnNameList;

			this.mappingColumn2TableName[CIO_CLM_BIT_POSITION] = cmnNameList;

			this.mappingColumn2TableName[CIO_CLM_WORD_POSITION] = cmnNameList;

			this.mappingColumn2TableName[CIO_CLM_COM_DEVICE_ADDRESS] = cmnNameList;

			this.mappingColumn2TableName[CIO_CLM_DATA_TYPE] = cmnNameList;

			this.mappingColumn2TableName[CIO_CLM_ELEMENT_SIZE] = cmnNameList;

			this.mappingColumn2TableName[CIO_CLM_BIT_WORD_ORDER] = cmnNameList;

			this.mappingColumn2TableName[CIO_CLM_ELEMENT] = cmnNameList;

			this.mappingColumn2TableName[CIO_CLM_FIX_ELEMENT] = cmnNameList;

			this.mappingColumn2TableName[CIO_CLM_IO_GROUP] = cmnNameList;

			this.mappingColumn2TableName[CIO_CLM_PROFINET_DATA_NAME] = cmnNameList;

			this.mappingColumn2TableName[CIO_CLM_MODIFICATION_TOKEN] = cmnNameList;
			this.mappingColumn2TableName[CIO_CLM_MODIFICATION_RESET_STATUS] = cmnNameList;

			//ISA100
			IList<string> isa100NameList = new List<string>
			{
				REF_DEVICE_ISA100
			};

			// The five ISA100 columns share isa100NameList.
			this.mappingColumn2TableName[CIO_CLM_ISA100_TSAPID] = isa100NameList;

			this.mappingColumn2TableName[CIO_CLM_ISA100_OBJECT_NAME] = isa100NameList;

			this.mappingColumn2TableName[CIO_CLM_ISA100_PARAMETER_NAME1] = isa100NameList;

			this.mappingColumn2TableName[CIO_CLM_ISA100_PARAMETER_NAME2] = isa100NameList;

			this.mappingColumn2TableName[CIO_CLM_ISA100_GW_PORT] = isa100NameList;

			//ENG_DIO
			IList<string> dioNameList = new List<string>
			{
				ENG_DIO
			};

			// The eight display-related columns of ENG_CIO_DIO share dioNameList.
			this.mappingColumn2TableName[CIO_CLM_SWITCH_POSITION_LABEL] = dioNameList;

			this.mappingColumn2TableName[CIO_CLM_LABEL_FORMAT] = dioNameList;

			this.mappingColumn2TableName[CIO_CLM_BUTTON_COLOR1] = dioNameList;

			this.mappingColumn2TableName[CIO_CLM_BUTTON_COLOR2] = dioNameList;

			this.mappingColumn2TableName[CIO_CLM_SECURITY_LEVEL] = dioNameList;

			this.mappingColumn2TableName[CIO_CLM_TAG_MARK] = dioNameList;

			this.mappingColumn2TableName[CIO_CLM_UPPER_WINDOW] = dioNameList;

			this.mappingColumn2TableName[CIO_CLM_HELP_WINDOW] = dioNameList;

			//REF_CMN
			IList<string> refCmnNameList = new List<string>
			{
				REF_CMN
			};

			// Columns declared only by REF_CIO_CMN share refCmnNameList. CONNECTION_DEVICE_TYPE is
			// the single exception, set just below.
			this.mappingColumn2TableName[CIO_CLM_AREA] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_PID_SHEET] = refCmnNameList;

			// Gets its own two-entry list rather than refCmnNameList, because the same column text
			// also belongs to ENG_CIO_PROGRAM. This assignment replaces the programNameList entry
			// set earlier under PGM_CLM_CONNECTION_DEVICE_TYPE.
			this.mappingColumn2TableName[CIO_CLM_CONNECTION_DEVICE_TYPE] = new List<string>
			{
				ENG_PROGRAM,
				REF_CMN
			};

			this.mappingColumn2TableName[CIO_CLM_SIGNAL_INPUT_CONVERSION] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_GAIN] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_BIAS] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_SIGNAL_DIRECTION] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_FUNCTION_BLOCK_TAG] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_FUNCTION_BLOCK_TAG_COMMENT] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_COMPONENT_ID] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_INTRINSIC_SAFE] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_EXTERNALPOWER_TO_TRANSMITTER] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_INSTRUMENT_TYPE] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_INSTRUMENT_TYPE_DESCRIPTION] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_LOOP_NAME] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_PANEL_NAME] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_JUNCTION_BOX_NAME] = refCmnNameList;

			// All forty UDC columns reuse refCmnNameList.
			this.mappingColumn2TableName[CIO_CLM_UDC01] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_UDC02] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_UDC03] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_UDC04] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_UDC05] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_UDC06] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_UDC07] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_UDC08] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_UDC09] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_UDC10] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_UDC11] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_UDC12] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_UDC13] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_UDC14] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_UDC15] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_UDC16] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_UDC17] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_UDC18] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_UDC19] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_UDC20] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_UDC21] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_UDC22] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_UDC23] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_UDC24] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_UDC25] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_UDC26] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_UDC27] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_UDC28] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_UDC29] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_UDC30] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_UDC31] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_UDC32] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_UDC33] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_UDC34] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_UDC35] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_UDC36] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_UDC37] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_UDC38] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_UDC39] = refCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_UDC40] = refCmnNameList;

			//REF_DEVICE_CMN
			IList<string> refDeviceCmnNameList = new List<string>
			{
				REF_DEVICE_CMN
			};

			// The twelve DEVICE_ columns of REF_DEVICE_CIO_CMN share refDeviceCmnNameList.
			this.mappingColumn2TableName[CIO_CLM_DEVICE_COM_TYPE] = refDeviceCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_DEVICE_TAG] = refDeviceCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_DEVICE_TAG_COMMENT] = refDeviceCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_DEVICE_ID] = refDeviceCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_DEVICE_ADDRESS] = refDeviceCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_DEVICE_MANUFACTURER_ID] = refDeviceCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_DEVICE_TYPE_ID] = refDeviceCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_DEVICE_REVISION] = refDeviceCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_DEVICE_ROUTE_INFO1] = refDeviceCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_DEVICE_ROUTE_INFO2] = refDeviceCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_DEVICE_LOCATION] = refDeviceCmnNameList;

			this.mappingColumn2TableName[CIO_CLM_DEVICE_PARAMETER] = refDeviceCmnNameList;

			//REF_CIO_PROFIBUS
			IList<string> cioProfibusNameList = new List<string>
			{
				REF_DEVICE_PROFIBUS
			};

			// PROFIBUS_MODULE_TAG is the only column mapped to REF_DEVICE_PROFIBUS alone. The
			// table's SIGNAL_ID and FILE_ID are covered by the multi-table lists at the top of
			// this method.
			this.mappingColumn2TableName[CIO_CLM_PROFIBUS_MODULE_TAG] = cioProfibusNameList;

			//REF_CIO_MODULE
			IList<string> refCioModuleNameList = new List<string>
			{
				REF_MODULE
			};

			// The seven REF_CIO_MODULE columns share refCioModuleNameList. Its SIGNAL_ID and
			// FILE_ID come from the multi-table lists earlier in this method.
			this.mappingColumn2TableName[REF_MODULE_APM_PATH] = refCioModuleNameList;
			this.mappingColumn2TableName[REF_MODULE_MODULE_GROUP] = refCioModuleNameList;
			this.mappingColumn2TableName[REF_MODULE_GROUP_CLASS_MODULE] = refCioModuleNameList;
			this.mappingColumn2TableName[REF_MODULE_GROUP_APM_MODULE] = refCioModuleNameList;
			this.mappingColumn2TableName[REF_MODULE_APM_NAME] = refCioModuleNameList;
			this.mappingColumn2TableName[REF_MODULE_CLASS_NAME] = refCioModuleNameList;
			this.mappingColumn2TableName[REF_MODULE_CLASS_IOTAG] = refCioModuleNameList;
		}

		/// <summary>
		/// TableNameを受け取ってKey情報のリストを返す辞書生成を行います。
		/// </summary>
		private void FillTableSchemaConfig()
		{

			// Each table gets a fresh pair of lists with one column in each. The first list holds
			// the table's ID column. The second holds FILE_ID for every table except
			// ENG_CIO_FILEINDEX, which gets REPOSITORY_RELATIVE_PATH instead. No two configs are
			// handed the same list instance, unlike the shared table-name lists in
			// FillColumm2Table.
			IList<string> keyList = new List<string>();
			IList<string> ColumnshipList = new List<string>();

			// config FILEINDEX
			keyList.Add(CMN_CLM_FILE_ID);
			ColumnshipList.Add(CMN_CLM_REPOSITORY_RELATIVE_PATH);
			// ENG_CIO_FILEINDEX is keyed by FILE_ID, the column every other table carries and the
			// one FillRelation uses to join them all to this table.
			this.dicTabelSchemaList[ENG_FILEINDEX] = new TableSchemaConfig(keyList, ColumnshipList);

			IList<string> keyList1 = new List<string>();
			IList<string> ColumnshipList1 = new List<string>();

			// config PROGRAM
			keyList1.Add(PGM_CLM_PROGRAM_ID);
			ColumnshipList1.Add(CMN_CLM_FILE_ID);
			this.dicTabelSchemaList[ENG_PROGRAM] = new TableSchemaConfig(keyList1, ColumnshipList1);

			IList<string> keyList2 = new List<string>();
			IList<string> ColumnshipList2 = new List<string>();

			// config Communication
			keyList2.Add(COM_CLM_COMMUNICATION_ID);
			ColumnshipList2.Add(CMN_CLM_FILE_ID);
			this.dicTabelSchemaList[ENG_COMMUNICATION] = new TableSchemaConfig(keyList2, ColumnshipList2);

			IList<string> keyList3 = new List<string>();
			IList<string> ColumnshipList3 = new List<string>();

			// config CMN
			keyList3.Add(CIO_CLM_SIGNAL_ID);
			ColumnshipList3.Add(CMN_CLM_FILE_ID);
			// ENG_CIO_CMN and the six signal tables after it all use SIGNAL_ID as key, the same
			// column FillRelation joins them on. GetRootTable checks only ENG_CIO_CMN's key among
			// them.
			this.dicTabelSchemaList[ENG_CMN] = new TableSchemaConfig(keyList3, ColumnshipList3);

			IList<string> keyList4 = new List<string>();
			IList<string> ColumnshipList4 = new List<string>();

			// config ISA100
			keyList4.Add(CIO_CLM_SIGNAL_ID);
			ColumnshipList4.Add(CMN_CLM_FILE_ID);
			this.dicTabelSchemaList[REF_DEVICE_ISA100] = new TableSchemaConfig(keyList4, ColumnshipList4);

			IList<string> keyList5 = new List<string>();
			IList<string> ColumnshipList5 = new List<string>();

			// config DIO
			keyList5.Add(CIO_CLM_SIGNAL_ID);
			ColumnshipList5.Add(CMN_CLM_FILE_ID);
			this.dicTabelSchemaList[ENG_DIO] = new TableSchemaConfig(keyList5, ColumnshipList5);

			IList<string> keyList6 = new List<string>();
			IList<string> ColumnshipList6 = new List<string>();

			// config REF_CMN
			keyList6.Add(CIO_CLM_SIGNAL_ID);
			ColumnshipList6.Add(CMN_CLM_FILE_ID);
			this.dicTabelSchemaList[REF_CMN] = new TableSchemaConfig(keyList6, ColumnshipList6);

			IList<string> keyList7 = new List<string>();
			IList<string> ColumnshipList7 = new List<string>();

			// config REF_DEVICE_CMN
			keyList7.Add(CIO_CLM_SIGNAL_ID);
			ColumnshipList7.Add(CMN_CLM_FILE_ID);
			this.dicTabelSchemaList[REF_DEVICE_CMN] = new TableSchemaConfig(keyList7, ColumnshipList7);

			IList<string> keyList8 = new List<string>();
			IList<string> ColumnshipList8 = new List<string>();

			// config REF_DEVICE_PROFIBUS
			keyList8.Add(CIO_CLM_SIGNAL_ID);
			ColumnshipList8.Add(CMN_CLM_FILE_ID);
			this.dicTabelSchemaList[REF_DEVICE_PROFIBUS] = new TableSchemaConfig(keyList8, ColumnshipList8);

			IList<string> keyList9 = new List<string>();
			IList<string> ColumnshipList9 = new List<string>();

			// config REF_MODULE
			keyList9.Add(CIO_CLM_SIGNAL_ID);
			ColumnshipList9.Add(CMN_CLM_FILE_ID);
			this.dicTabelSchemaList[REF_MODULE] = new TableSchemaConfig(keyList9, ColumnshipList9);


		}

		/// <summary>
		/// Relation情報を読み込んでmappingRelationに格納する.
		/// </summary>
		private void FillRelation()
		{

			// FILEINDEXテーブル
			this.mappingRelation.Add(new TableRelationConfiguration("Rel1", ENG_FILEINDEX, CMN_CLM_FILE_ID,
				ENG_PROGRAM, CMN_CLM_FILE_ID));

			// For Project
			this.mappingRelation.Add(new TableRelationConfiguration("Rel2", ENG_FILEINDEX, CMN_CLM_FILE_ID,
				ENG_COMMUNICATION, CMN_CLM_FILE_ID));

			// For Project
			this.mappingRelation.Add(new TableRelationConfiguration("Rel3", ENG_FILEINDEX, CMN_CLM_FILE_ID,
				ENG_CMN, CMN_CLM_FILE_ID));

			// Rel1 to Rel8 and Rel14 all pass ENG_CIO_FILEINDEX and FILE_ID first, then another
			// table and its FILE_ID. Together they cover every table except ENG_CIO_FILEINDEX
			// itself.
			this.mappingRelation.Add(new TableRelationConfiguration("Rel4", ENG_FILEINDEX,
				CMN_CLM_FILE_ID, REF_DEVICE_ISA100, CMN_CLM_FILE_ID));

			this.mappingRelation.Add(new TableRelationConfiguration("Rel5", ENG_FILEINDEX,
				CMN_CLM_FILE_ID, ENG_DIO, CMN_CLM_FILE_ID));

			this.mappingRelation.Add(new TableRelationConfiguration("Rel6", ENG_FILEINDEX,
				CMN_CLM_FILE_ID, REF_CMN, CMN_CLM_FILE_ID));

			this.mappingRelation.Add(new TableRelationConfiguration("Rel7", ENG_FILEINDEX,
				CMN_CLM_FILE_ID, REF_DEVICE_CMN, CMN_CLM_FILE_ID));

			this.mappingRelation.Add(new TableRelationConfiguration("Rel8", ENG_FILEINDEX,
				CMN_CLM_FILE_ID, REF_DEVICE_PROFIBUS, CMN_CLM_FILE_ID));

			//REF_CIO_MODULE
			this.mappingRelation.Add(new TableRelationConfiguration("Rel14", ENG_FILEINDEX,
				CMN_CLM_FILE_ID, REF_MODULE, CMN_CLM_FILE_ID));


			// CMNテーブル部分
			this.mappingRelation.Add(new TableRelationConfiguration("Rel9", ENG_CMN,
				CIO_CLM_SIGNAL_ID, REF_DEVICE_ISA100, CIO_CLM_SIGNAL_ID));

			// Rel9 to Rel13 and Rel15 pass ENG_CIO_CMN and SIGNAL_ID first, then another signal
			// table and its SIGNAL_ID. No relation links ENG_CIO_PROGRAM or ENG_CIO_COMMUNICATION
			// to ENG_CIO_CMN, although they share columns such as PROGRAM_GROUP and NODE.
			this.mappingRelation.Add(new TableRelationConfiguration("Rel10", ENG_CMN,
				CIO_CLM_SIGNAL_ID, ENG_DIO, CIO_CLM_SIGNAL_ID));

			this.mappingRelation.Add(new TableRelationConfiguration("Rel11", ENG_CMN,
				CIO_CLM_SIGNAL_ID, REF_CMN, CIO_CLM_SIGNAL_ID));

			this.mappingRelation.Add(new TableRelationConfiguration("Rel12", ENG_CMN,
				CIO_CLM_SIGNAL_ID, REF_DEVICE_CMN, CIO_CLM_SIGNAL_ID));

			this.mappingRelation.Add(new TableRelationConfiguration("Rel13", ENG_CMN,
				CIO_CLM_SIGNAL_ID, REF_DEVICE_PROFIBUS, CIO_CLM_SIGNAL_ID));

			// The list keeps insertion order, so Rel14 precedes Rel9 and Rel15 ends up last.
			this.mappingRelation.Add(new TableRelationConfiguration("Rel15", ENG_CMN,
				CIO_CLM_SIGNAL_ID, REF_MODULE, CIO_CLM_SIGNAL_ID));
		}

		/// <summary>
		/// ColumnNameを受け取ることにDB格納時のColumnInfo情報を返す辞書ColumnInfo情報を返す辞書生成を行います。
		/// </summary>
		private void FillMappingColumnName2ColumnInfoForDB()
		{
			// Walks every table's columns and writes each one by name with the indexer. A name
			// found in several tables keeps the ColumnInfo of the table enumerated last, instead
			// of throwing. In the shown lists every shared name has the same type in each table;
			// for example, SIZE is int in both ENG_CIO_PROGRAM and ENG_CIO_COMMUNICATION. Only
			// which instance is kept depends on that order.
			foreach (string key in this.mappingTableName2ColumnInfo.Keys)
			{
				foreach (ColumnInfo columnInfo in this.mappingTableName2ColumnInfo[key])
				{
					this.mappingColumn2ColumnInfoForDB[columnInfo.Name] = columnInfo;
				}
			}
		}

		/// <summary>
		/// ColumnNameを受け取ることにCollection格納時のColumnInfo情報を返す辞書ColumnInfo情報を返す辞書生成を行います。
		/// </summary>
		private void FillMappingColumnName2ColumnInfoForCollection()
		{
			// Creates an empty dictionary for every value the enum defines, not only the three
			// mapped here, so GetColumnName2ColumnDicForCollection finds an entry for any defined
			// value. Running this method twice on one instance would throw from Add, since the
			// keys would already exist.
			foreach (CommunicationDataType value in Enum.GetValues(typeof(CommunicationDataType)))
			{
				this.columnInfoDictionariesForCollection.Add(
					value, new Dictionary<string, ColumnInfo>());
			}

			foreach (string key in this.mappingTableName2ColumnInfo.Keys)
			{
				// ENG_CIO_FILEINDEX has no entry in tableName2CommunicationDataType. Without this
				// test the indexer just below would throw KeyNotFoundException for it.
				if (key == ENG_FILEINDEX)
				{
					//FILE_INDEXは格納先がないので処理しない
					continue;
				}

				// Several tables resolve to the same type. All seven signal tables feed the single
				// SignalDefinitions dictionary, which merges their columns.
				CommunicationDataType type = this.tableName2CommunicationDataType[key];
				foreach (ColumnInfo columnInfo in this.mappingTableName2ColumnInfo[key])
				{
					//FILE_IDと各主キーはcollectionの格納対象外なので除外
					if (columnInfo.Name.Equals(CMN_CLM_FILE_ID)
					    || columnInfo.Name.Equals(PGM_CLM_PROGRAM_ID)
					    || columnInfo.Name.Equals(COM_CLM_COMMUNICATION_ID)
					    || columnInfo.Name.Equals(CIO_CLM_SIGNAL_ID))
					{
						// The four names are dropped from every table, not only from the table
						// they key. For example, REF_DEVICE_ISA100 loses both SIGNAL_ID and
						// FILE_ID, leaving its five ISA100 columns.
						continue;
					}
					// Uses Add rather than the indexer, so a second column with the same name
					// within one type throws ArgumentException during construction. Once SIGNAL_ID
					// and FILE_ID are removed, the shown signal tables have no such overlap.
					// Across types no clash arises, so CONNECTION_DEVICE_TYPE can sit in both the
					// program and the signal dictionaries.
					this.columnInfoDictionariesForCollection[type].Add(columnInfo.Name, columnInfo);
				}
			}
		}

		/// <summary>
		/// Links each table except ENG_CIO_FILEINDEX to a CommunicationDataType, using Add, so a
		/// repeated table name throws. A table added in FillTable2Column without an entry here
		/// makes FillMappingColumnName2ColumnInfoForCollection throw when it looks the table up.
		/// </summary>
		private void FillTableName2CommunicationDataType()
		{
			this.tableName2CommunicationDataType.Add(ENG_PROGRAM, CommunicationDataType.ProgramDefinitions);
			this.tableName2CommunicationDataType.Add(ENG_COMMUNICATION, CommunicationDataType.CommunicationDefinitions);

			// ENG_CIO_CMN and its six related signal tables all map to SignalDefinitions.
			// GetTableName maps that type back only to ENG_CIO_CMN.
			this.tableName2CommunicationDataType.Add(ENG_CMN, CommunicationDataType.SignalDefinitions);
			this.tableName2CommunicationDataType.Add(REF_DEVICE_ISA100, CommunicationDataType.SignalDefinitions);
			this.tableName2CommunicationDataType.Add(ENG_DIO, CommunicationDataType.SignalDefinitions);
			this.tableName2CommunicationDataType.Add(REF_CMN, CommunicationDataType.SignalDefinitions);
			this.tableName2CommunicationDataType.Add(REF_DEVICE_CMN, CommunicationDataType.SignalDefinitions);
			this.tableName2CommunicationDataType.Add(REF_DEVICE_PROFIBUS, CommunicationDataType.SignalDefinitions);
            this.tableName2CommunicationDataType.Add(REF_MODULE, CommunicationDataType.SignalDefinitions);
        }

		#endregion
	}
}
