/*
 * Describes the SCIO data set in fixed maps: eight tables with their typed columns, their key
 * columns, the links between tables, and the communication data type each table belongs to. The
 * constructor fills every map once, and the order of those calls matters: the per-column maps are
 * derived from the table-to-columns map, and the per-type column map also reads the table-to-type
 * map. After construction the public getters only read these maps. They resolve a data type to its
 * main table or key column, a table to its data type or key list, and a key column to its root
 * table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.CommData;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{
	/// <summary>
	/// SCIOServiceで使用するTable一覧・Column と TableNameのマッピングを持つクラス。
	/// </summary>
	[Serializable]
	[DataContract]
	public class DataSetConfigurationHolderForSCIO : IDataSetConfigurationHolderForCIO
	{
		/// <summary>
		/// インスタンスの名前。
		/// </summary>
		public const string Name = "DataSetConfigurationHolderForSCIO";

		/// <summary>
		/// エンジニアリングファイルindex管理情報テーブル
		/// </summary>
		public const string ENG_FILEINDEX = "ENG_SCIO_FILEINDEX";
		/// <summary>
		/// プログラム定義個別仕様部
		/// </summary>
		public const string ENG_PROGRAM = "ENG_SCIO_PROGRAM";
		/// <summary>
		/// 通信定義個別仕様部
		/// </summary>
		public const string ENG_COMMUNICATION = "ENG_SCIO_COMMUNICATION";
		/// <summary>
		/// PROFINET定義個別仕様部
		/// </summary>
		public const string ENG_PROFINET = "ENG_SCIO_PROFINET";
		/// <summary>
		/// 信号定義個別仕様部
		/// </summary>
		public const string ENG_CMN = "ENG_SCIO_CMN";
		/// <summary>
		/// 信号定義共通仕様部
		/// </summary>
		public const string REF_CMN = "REF_SCIO_CMN";
		/// <summary>
		/// 信号定義デバイス共通仕様部
		/// </summary>
		public const string REF_DEVICE_CMN = "REF_DEVICE_SCIO_CMN";
		/// <summary>
		/// その他
		/// </summary>
		public const string REF_DETAIL2 = "REF_SCIO_DETAIL2";

		/// <summary>
		/// FILE_IDカラム
		/// </summary>
		public const string CMN_CLM_FILE_ID = "FILE_ID";
		/// <summary>
		/// REPOSITORY_RELATIVE_PATHカラム
		/// </summary>
		public const string CMN_CLM_REPOSITORY_RELATIVE_PATH = "REPOSITORY_RELATIVE_PATH";
		/// <summary>
		/// CHANGE_SET_IDカラム
		/// </summary>
		public const string CMN_CLM_CHANGE_SET_ID = "CHANGE_SET_ID";
		/// <summary>
		/// PROGRAM_IDカラム
		/// </summary>
		public const string PGM_CLM_PROGRAM_ID = "PROGRAM_ID";
		/// <summary>
		/// PROGRAM_GROUPカラム
		/// </summary>
		public const string PGM_CLM_PROGRAM_GROUP = "PROGRAM_GROUP";
		/// <summary>
		/// PROGRAM_PROTOCOLカラム
		/// </summary>
		public const string PGM_CLM_PROGRAM_PROTOCOL = "PROGRAM_PROTOCOL";
		/// <summary>
		/// SIZEカラム
		/// </summary>
		public const string PGM_CLM_SIZE = "SIZE";
		/// <summary>
		/// OFFSETカラム
		/// </summary>
		public const string PGM_CLM_OFFSET = "OFFSET";
		/// <summary>
		/// RS_PROJECTカラム
		/// </summary>
		public const string PGM_CLM_RS_PROJECT = "RS_PROJECT";
		/// <summary>
		/// SCSカラム
		/// </summary>
		public const string PGM_CLM_SCS = "SCS";
		/// <summary>
		/// NODE_TYPEカラム
		/// </summary>
		public const string PGM_CLM_NODE_TYPE = "NODE_TYPE";
		/// <summary>
		/// NODEカラム
		/// </summary>
		public const string PGM_CLM_NODE = "NODE";
		/// <summary>
		/// SLOTカラム
		/// </summary>
		public const string PGM_CLM_SLOT = "SLOT";
		/// <summary>
		/// IOM_CATEGORYカラム
		/// </summary>
		public const string PGM_CLM_IOM_CATEGORY = "IOM_CATEGORY";
		/// <summary>
		/// IOM_TYPEカラム
		/// </summary>
		public const string PGM_CLM_IOM_TYPE = "IOM_TYPE";
		/// <summary>
		/// DUPLEXカラム
		/// </summary>
		public const string PGM_CLM_DUPLEX = "DUPLEX";
		/// <summary>
		/// CONNECTION_DEVICE_TYPEカラム
		/// </summary>
		public const string PGM_CLM_CONNECTION_DEVICE_TYPE = "CONNECTION_DEVICE_TYPE";
		/// <summary>
		/// PROFINET_STATION_NAMEカラム
		/// </summary>
		public const string PGM_CLM_PROFINET_STATION_NAME = "PROFINET_STATION_NAME";
		/// <summary>
		/// PROFINET_IPADDRESSカラム
		/// </summary>
		public const string PGM_CLM_PROFINET_IPADDRESS = "PROFINET_IPADDRESS";
		/// <summary>
		/// PROFINET_SUBNET_MASKカラム
		/// </summary>
		public const string PGM_CLM_PROFINET_SUBNET_MASK = "PROFINET_SUBNET_MASK";
		/// <summary>
		/// PROFINET_DEFAULT_GATEWAYカラム
		/// </summary>
		public const string PGM_CLM_PROFINET_DEFAULT_GATEWAY = "PROFINET_DEFAULT_GATEWAY";
		/// <summary>
		/// PID_GROUPカラム
		/// </summary>
		public const string PGM_CLM_PID_GROUP = "PID_GROUP";

		/// <summary>
		/// COMMUNICATION_IDカラム
		/// </summary>
		public const string COM_CLM_COMMUNICATION_ID = "COMMUNICATION_ID";
		/// <summary>
		/// PROGRAM_GROUPカラム
		/// </summary>
		public const string COM_CLM_PROGRAM_GROUP = "PROGRAM_GROUP";
		/// <summary>
		/// COMMUNICATION_GROUPカラム
		/// </summary>
		public const string COM_CLM_COMMUNICATION_GROUP = "COMMUNICATION_GROUP";
		/// <summary>
		/// SIZEカラム
		/// </summary>
		public const string COM_CLM_SIZE = "SIZE";
		/// <summary>
		/// OFFSETカラム
		/// </summary>
		public const string COM_CLM_OFFSET = "OFFSET";
		/// <summary>
		/// RS_PROJECTカラム
		/// </summary>
		public const string COM_CLM_RS_PROJECT = "RS_PROJECT";
		/// <summary>
		/// SCSカラム
		/// </summary>
		public const string COM_CLM_SCS = "SCS";
		/// <summary>
		/// NODEカラム
		/// </summary>
		public const string COM_CLM_NODE = "NODE";
		/// <summary>
		/// SLOTカラム
		/// </summary>
		public const string COM_CLM_SLOT = "SLOT";
		/// <summary>
		/// IP_ADDRESSカラム
		/// </summary>
		public const string COM_CLM_IP_ADDRESS = "IP_ADDRESS";
		/// <summary>
		/// SECOND_IP_ADDRESSカラム
		/// </summary>
		public const string COM_CLM_SECOND_IP_ADDRESS = "SECOND_IP_ADDRESS";
		/// <summary>
		/// CONNECTION_DEVICE_TAGカラム
		/// </summary>
		public const string COM_CLM_CONNECTION_DEVICE_TAG = "CONNECTION_DEVICE_TAG";
		/// <summary>
		/// CONNECTION_DEVICE_TAG_COMMENTカラム
		/// </summary>
		public const string COM_CLM_CONNECTION_DEVICE_TAG_COMMENT = "CONNECTION_DEVICE_TAG_COMMENT";
		/// <summary>
		/// PORTカラム
		/// </summary>
		public const string COM_CLM_PORT = "PORT";
		/// <summary>
		/// STATION_NUMBERカラム
		/// </summary>
		public const string COM_CLM_STATION_NUMBER = "STATION_NUMBER";
		/// <summary>
		/// SLSEVENTカラム
		/// </summary>
		public const string COM_CLM_SLSEVENT = "SLSEVENT";
		/// <summary>
		/// PID_GROUPカラム
		/// </summary>
		public const string COM_CLM_PID_GROUP = "PID_GROUP";
		/// <summary>
		/// DEVICE_PROFINET_SLOT_TAGカラム
		/// </summary>
		public const string COM_CLM_DEVICE_PROFINET_SLOT_TAG = "DEVICE_PROFINET_SLOT_TAG";
		/// <summary>
		/// DEVICE_PROFINET_SUBNET_MASKカラム
		/// </summary>
		public const string COM_CLM_DEVICE_PROFINET_SUBNET_MASK = "DEVICE_PROFINET_SUBNET_MASK";
		/// <summary>
		/// DEVICE_PROFINET_DEFAULT_GATEWAYカラム
		/// </summary>
		public const string COM_CLM_DEVICE_PROFINET_DEFAULT_GATEWAY = "DEVICE_PROFINET_DEFAULT_GATEWAY";
		/// <summary>
		/// PROFINET_UPDATE_TIMEカラム
		/// </summary>
		public const string COM_CLM_PROFINET_UPDATE_TIME = "PROFINET_UPDATE_TIME";
		/// <summary>
		/// PROFINET_WATCHDOG_TIMEカラム
		/// </summary>
		public const string COM_CLM_PROFINET_WATCHDOG_TIME = "PROFINET_WATCHDOG_TIME";
		/// <summary>
		/// PROFINET_SLOTカラム
		/// </summary>
		public const string COM_CLM_PROFINET_SLOT = "PROFINET_SLOT";
		/// <summary>
		/// PROFINET_MODULE_NAMEカラム
		/// </summary>
		public const string COM_CLM_PROFINET_MODULE_NAME = "PROFINET_MODULE_NAME";
		/// <summary>
		/// PROFINET_SUB_SLOTカラム
		/// </summary>
		public const string COM_CLM_PROFINET_SUB_SLOT = "PROFINET_SUB_SLOT";
		/// <summary>
		/// PROFINET_SUB_MODULE_NAMEカラム
		/// </summary>
		public const string COM_CLM_PROFINET_SUB_MODULE_NAME = "PROFINET_SUB_MODULE_NAME";
		/// <summary>
		/// PROFINET_SIGNAL_INFORMATIONカラム
		/// </summary>
		public const string COM_CLM_PROFINET_SIGNAL_INFORMATION = "PROFINET_SIGNAL_INFORMATION";
		/// <summary>
		/// F_CHECK_IPARカラム
		/// </summary>
		public const string COM_CLM_F_CHECK_IPAR = "F_CHECK_IPAR";
		/// <summary>
		/// F_SILカラム
		/// </summary>
		public const string COM_CLM_F_SIL = "F_SIL";
		/// <summary>
		/// F_CRC_LENGTHカラム
		/// </summary>
		public const string COM_CLM_F_CRC_LENGTH = "F_CRC_LENGTH";
		/// <summary>
		/// F_CRC_SEEDカラム
		/// </summary>
		public const string COM_CLM_F_CRC_SEED = "F_CRC_SEED";
		/// <summary>
		/// F_PASSIVATIONカラム
		/// </summary>
		public const string COM_CLM_F_PASSIVATION = "F_PASSIVATION";
		/// <summary>
		/// F_BLOCK_IDカラム
		/// </summary>
		public const string COM_CLM_F_BLOCK_ID = "F_BLOCK_ID";
		/// <summary>
		/// F_PAR_VERSIONカラム
		/// </summary>
		public const string COM_CLM_F_PAR_VERSION = "F_PAR_VERSION";
		/// <summary>
		/// F_SOURCE_ADDカラム
		/// </summary>
		public const string COM_CLM_F_SOURCE_ADD = "F_SOURCE_ADD";
		/// <summary>
		/// F_DEST_ADDカラム
		/// </summary>
		public const string COM_CLM_F_DEST_ADD = "F_DEST_ADD";
		/// <summary>
		/// F_WD_TIMEカラム
		/// </summary>
		public const string COM_CLM_F_WD_TIME = "F_WD_TIME";
		/// <summary>
		/// F_WD_TIME2カラム
		/// </summary>
		public const string COM_CLM_F_WD_TIME2 = "F_WD_TIME2";
		/// <summary>
		/// F_IPAR_CRCカラム
		/// </summary>
		public const string COM_CLM_F_IPAR_CRC = "F_IPAR_CRC";
		/// <summary>
		/// F_PAR_CRCカラム
		/// </summary>
		public const string COM_CLM_F_PAR_CRC = "F_PAR_CRC";

		/// <summary>
		/// SIGNAL_IDカラム
		/// </summary>
		public const string CIO_CLM_SIGNAL_ID = "SIGNAL_ID";
		/// <summary>
		/// PID_TAGカラム
		/// </summary>
		public const string CIO_CLM_PID_TAG = "PID_TAG";
		/// <summary>
		/// IO_TYPEカラム
		/// </summary>
		public const string CIO_CLM_IO_TYPE = "IO_TYPE";
		/// <summary>
		/// SIGNAL_PROTOCOLカラム
		/// </summary>
		public const string CIO_CLM_SIGNAL_PROTOCOL = "SIGNAL_PROTOCOL";
		/// <summary>
		/// COMMENTカラム
		/// </summary>
		public const string CIO_CLM_COMMENT = "COMMENT";
		/// <summary>
		/// LOWER_RANGE_LIMITカラム
		/// </summary>
		public const string CIO_CLM_LOWER_RANGE_LIMIT = "LOWER_RANGE_LIMIT";
		/// <summary>
		/// UPPER_RANGE_LIMITカラム
		/// </summary>
		public const string CIO_CLM_UPPER_RANGE_LIMIT = "UPPER_RANGE_LIMIT";
		/// <summary>
		/// ENGINEERING_UNITカラム
		/// </summary>
		public const string CIO_CLM_ENGINEERING_UNIT = "ENGINEERING_UNIT";
		/// <summary>
		/// IO_TAGカラム
		/// </summary>
		public const string CIO_CLM_IO_TAG = "IO_TAG";
		/// <summary>
		/// DATA_GROUPカラム
		/// </summary>
		public const string CIO_CLM_DATA_GROUP = "DATA_GROUP";
		/// <summary>
		/// PROGRAM_GROUPカラム
		/// </summary>
		public const string CIO_CLM_PROGRAM_GROUP = "PROGRAM_GROUP";
		/// <summary>
		/// COMMUNICATION_GROUPカラム
		/// </summary>
		public const string CIO_CLM_COMMUNICATION_GROUP = "COMMUNICATION_GROUP";
		/// <summary>
		/// PROFINET_DATA_NAMEカラム
		/// </summary>
		public const string CIO_CLM_PROFINET_DATA_NAME = "PROFINET_DATA_NAME";
		/// <summary>
		/// WIRINGカラム
		/// </summary>
		public const string CIO_CLM_WIRING = "WIRING";
		/// <summary>
		/// WORD_POSITIONカラム
		/// </summary>
		public const string CIO_CLM_WORD_POSITION = "WORD_POSITION";
		/// <summary>
		/// BIT_POSITIONカラム
		/// </summary>
		public const string CIO_CLM_BIT_POSITION = "BIT_POSITION";
		/// <summary>
		/// COM_DEVICE_ADDRESSカラム
		/// </summary>
		public const string CIO_CLM_COM_DEVICE_ADDRESS = "COM_DEVICE_ADDRESS";
		/// <summary>
		/// DATA_TYPEカラム
		/// </summary>
		public const string CIO_CLM_DATA_TYPE = "DATA_TYPE";
		/// <summary>
		/// ELEMENTカラム
		/// </summary>
		public const string CIO_CLM_ELEMENT = "ELEMENT";
		/// <summary>
		/// FIX_ELEMENTカラム
		/// </summary>
		public const string CIO_CLM_FIX_ELEMENT = "FIX_ELEMENT";
		/// <summary>
		/// BIT_WORD_ORDERカラム
		/// </summary>
		public const string CIO_CLM_BIT_WORD_ORDER = "BIT_WORD_ORDER";
		/// <summary>
		/// RS_PROJECTカラム
		/// </summary>
		public const string CIO_CLM_RS_PROJECT = "RS_PROJECT";
		/// <summary>
		/// SCSカラム
		/// </summary>
		public const string CIO_CLM_SCS = "SCS";
		/// <summary>
		/// NODE_TYPEカラム
		/// </summary>
		public const string CIO_CLM_NODE_TYPE = "NODE_TYPE";
		/// <summary>
		/// NODEカラム
		/// </summary>
		public const string CIO_CLM_NODE = "NODE";
		/// <summary>
		/// IOM_CATEGORYカラム
		/// </summary>
		public const string CIO_CLM_IOM_CATEGORY = "IOM_CATEGORY";
		/// <summary>
		/// IOM_TYPEカラム
		/// </summary>
		public const string CIO_CLM_IOM_TYPE = "IOM_TYPE";
		/// <summary>
		/// SLOTカラム
		/// </summary>
		public const string CIO_CLM_SLOT = "SLOT";
		/// <summary>
		/// INPUT_PROCESSING_AT_FAULTカラム
		/// </summary>
		public const string CIO_CLM_INPUT_PROCESSING_AT_FAULT = "INPUT_PROCESSING_AT_FAULT";
		/// <summary>
		/// INPUT_VALUE_AT_FAULTカラム
		/// </summary>
		public const string CIO_CLM_INPUT_VALUE_AT_FAULT = "INPUT_VALUE_AT_FAULT";
		/// <summary>
		/// CONNECTION_DEVICE_TYPEカラム
		/// </summary>
		public const string CIO_CLM_CONNECTION_DEVICE_TYPE = "CONNECTION_DEVICE_TYPE";
		/// <summary>
		/// PID_GROUPカラム
		/// </summary>
		public const string CIO_CLM_PID_GROUP = "PID_GROUP";
		/// <summary>
		/// AREAカラム
		/// </summary>
		public const string CIO_CLM_AREA = "AREA";
		/// <summary>
		/// PID_SHEETカラム
		/// </summary>
		public const string CIO_CLM_PID_SHEET = "PID_SHEET";
		/// <summary>
		/// COMPONENT_IDカラム
		/// </summary>
		public const string CIO_CLM_COMPONENT_ID = "COMPONENT_ID";
		/// <summary>
		/// INTRINSIC_SAFEカラム
		/// </summary>
		public const string CIO_CLM_INTRINSIC_SAFE = "INTRINSIC_SAFE";
		/// <summary>
		/// EXTERNALPOWER_TO_TRANSMITTERカラム
		/// </summary>
		public const string CIO_CLM_EXTERNALPOWER_TO_TRANSMITTER = "EXTERNALPOWER_TO_TRANSMITTER";
		/// <summary>
		/// INSTRUMENT_TYPEカラム
		/// </summary>
		public const string CIO_CLM_INSTRUMENT_TYPE = "INSTRUMENT_TYPE";
		/// <summary>
		/// INSTRUMENT_TYPE_DESCRIPTIONカラム
		/// </summary>
		public const string CIO_CLM_INSTRUMENT_TYPE_DESCRIPTION = "INSTRUMENT_TYPE_DESCRIPTION";
		/// <summary>
		/// LOOP_NAMEカラム
		/// </summary>
		public const string CIO_CLM_LOOP_NAME = "LOOP_NAME";
		/// <summary>
		/// PANEL_NAMEカラム
		/// </summary>
		public const string CIO_CLM_PANEL_NAME = "PANEL_NAME";
		/// <summary>
		/// JUNCTION_BOX_NAMEカラム
		/// </summary>
		public const string CIO_CLM_JUNCTION_BOX_NAME = "JUNCTION_BOX_NAME";
		/// <summary>
		/// UDC01カラム
		/// </summary>
		public const string CIO_CLM_UDC01 = "UDC01";
		/// <summary>
		/// UDC02カラム
		/// </summary>
		public const string CIO_CLM_UDC02 = "UDC02";
		/// <summary>
		/// UDC03カラム
		/// </summary>
		public const string CIO_CLM_UDC03 = "UDC03";
		/// <summary>
		/// UDC04カラム
		/// </summary>
		public const string CIO_CLM_UDC04 = "UDC04";
		/// <summary>
		/// UDC05カラム
		/// </summary>
		public const string CIO_CLM_UDC05 = "UDC05";
		/// <summary>
		/// UDC06カラム
		/// </summary>
		public const string CIO_CLM_UDC06 = "UDC06";
		/// <summary>
		/// UDC07カラム
		/// </summary>
		public const string CIO_CLM_UDC07 = "UDC07";
		/// <summary>
		/// UDC08カラム
		/// </summary>
		public const string CIO_CLM_UDC08 = "UDC08";
		/// <summary>
		/// UDC09カラム
		/// </summary>
		public const string CIO_CLM_UDC09 = "UDC09";
		/// <summary>
		/// UDC10カラム
		/// </summary>
		public const string CIO_CLM_UDC10 = "UDC10";
		/// <summary>
		/// UDC11カラム
		/// </summary>
		public const string CIO_CLM_UDC11 = "UDC11";
		/// <summary>
		/// UDC12カラム
		/// </summary>
		public const string CIO_CLM_UDC12 = "UDC12";
		/// <summary>
		/// UDC13カラム
		/// </summary>
		public const string CIO_CLM_UDC13 = "UDC13";
		/// <summary>
		/// UDC14カラム
		/// </summary>
		public const string CIO_CLM_UDC14 = "UDC14";
		/// <summary>
		/// UDC15カラム
		/// </summary>
		public const string CIO_CLM_UDC15 = "UDC15";
		/// <summary>
		/// UDC16カラム
		/// </summary>
		public const string CIO_CLM_UDC16 = "UDC16";
		/// <summary>
		/// UDC17カラム
		/// </summary>
		public const string CIO_CLM_UDC17 = "UDC17";
		/// <summary>
		/// UDC18カラム
		/// </summary>
		public const string CIO_CLM_UDC18 = "UDC18";
		/// <summary>
		/// UDC19カラム
		/// </summary>
		public const string CIO_CLM_UDC19 = "UDC19";
		/// <summary>
		/// UDC20カラム
		/// </summary>
		public const string CIO_CLM_UDC20 = "UDC20";
		/// <summary>
		/// UDC21カラム
		/// </summary>
		public const string CIO_CLM_UDC21 = "UDC21";
		/// <summary>
		/// UDC22カラム
		/// </summary>
		public const string CIO_CLM_UDC22 = "UDC22";
		/// <summary>
		/// UDC23カラム
		/// </summary>
		public const string CIO_CLM_UDC23 = "UDC23";
		/// <summary>
		/// UDC24カラム
		/// </summary>
		public const string CIO_CLM_UDC24 = "UDC24";
		/// <summary>
		/// UDC25カラム
		/// </summary>
		public const string CIO_CLM_UDC25 = "UDC25";
		/// <summary>
		/// UDC26カラム
		/// </summary>
		public const string CIO_CLM_UDC26 = "UDC26";
		/// <summary>
		/// UDC27カラム
		/// </summary>
		public const string CIO_CLM_UDC27 = "UDC27";
		/// <summary>
		/// UDC28カラム
		/// </summary>
		public const string CIO_CLM_UDC28 = "UDC28";
		/// <summary>
		/// UDC29カラム
		/// </summary>
		public const string CIO_CLM_UDC29 = "UDC29";
		/// <summary>
		/// UDC30カラム
		/// </summary>
		public const string CIO_CLM_UDC30 = "UDC30";
		/// <summary>
		/// UDC31カラム
		/// </summary>
		public const string CIO_CLM_UDC31 = "UDC31";
		/// <summary>
		/// UDC32カラム
		/// </summary>
		public const string CIO_CLM_UDC32 = "UDC32";
		/// <summary>
		/// UDC33カラム
		/// </summary>
		public const string CIO_CLM_UDC33 = "UDC33";
		/// <summary>
		/// UDC34カラム
		/// </summary>
		public const string CIO_CLM_UDC34 = "UDC34";
		/// <summary>
		/// UDC35カラム
		/// </summary>
		public const string CIO_CLM_UDC35 = "UDC35";
		/// <summary>
		/// UDC36カラム
		/// </summary>
		public const string CIO_CLM_UDC36 = "UDC36";
		/// <summary>
		/// UDC37カラム
		/// </summary>
		public const string CIO_CLM_UDC37 = "UDC37";
		/// <summary>
		/// UDC38カラム
		/// </summary>
		public const string CIO_CLM_UDC38 = "UDC38";
		/// <summary>
		/// UDC39カラム
		/// </summary>
		public const string CIO_CLM_UDC39 = "UDC39";
		/// <summary>
		/// UDC40カラム
		/// </summary>
		public const string CIO_CLM_UDC40 = "UDC40";

		/// <summary>
		/// DEVICE_COM_TYPEカラム
		/// </summary>
		public const string CIO_CLM_DEVICE_COM_TYPE = "DEVICE_COM_TYPE";
		/// <summary>
		/// DEVICE_TAGカラム
		/// </summary>
		public const string CIO_CLM_DEVICE_TAG = "DEVICE_TAG";
		/// <summary>
		/// DEVICE_TAG_COMMENTカラム
		/// </summary>
		public const string CIO_CLM_DEVICE_TAG_COMMENT = "DEVICE_TAG_COMMENT";
		/// <summary>
		/// DEVICE_IDカラム
		/// </summary>
		public const string CIO_CLM_DEVICE_ID = "DEVICE_ID";
		/// <summary>
		/// DEVICE_ADDRESSカラム
		/// </summary>
		public const string CIO_CLM_DEVICE_ADDRESS = "DEVICE_ADDRESS";
		/// <summary>
		/// DEVICE_MANUFACTURER_IDカラム
		/// </summary>
		public const string CIO_CLM_DEVICE_MANUFACTURER_ID = "DEVICE_MANUFACTURER_ID";
		/// <summary>
		/// DEVICE_TYPE_IDカラム
		/// </summary>
		public const string CIO_CLM_DEVICE_TYPE_ID = "DEVICE_TYPE_ID";
		/// <summary>
		/// DEVICE_REVISIONカラム
		/// </summary>
		public const string CIO_CLM_DEVICE_REVISION = "DEVICE_REVISION";
		/// <summary>
		/// DEVICE_ROUTE_INFO1カラム
		/// </summary>
		public const string CIO_CLM_DEVICE_ROUTE_INFO1 = "DEVICE_ROUTE_INFO1";
		/// <summary>
		/// DEVICE_ROUTE_INFO2カラム
		/// </summary>
		public const string CIO_CLM_DEVICE_ROUTE_INFO2 = "DEVICE_ROUTE_INFO2";
		/// <summary>
		/// DEVICE_INSTALLED_LOCATIONカラム
		/// </summary>
		public const string CIO_CLM_DEVICE_INSTALLED_LOCATION = "DEVICE_INSTALLED_LOCATION";
		/// <summary>
		/// DEVICE_PARAMETERカラム
		/// </summary>
		public const string CIO_CLM_DEVICE_PARAMETER = "DEVICE_PARAMETER";

		/// <summary>
		/// TYPICALカラム
		/// </summary>
		public const string REF_DTL2_TYPICAL = "TYPICAL";
		/// <summary>
		/// HH_SETPOINTカラム
		/// </summary>
		public const string REF_DTL2_HH_SETPOINT = "HH_SETPOINT";
		/// <summary>
		/// H_SETPOINTカラム
		/// </summary>
		public const string REF_DTL2_H_SETPOINT = "H_SETPOINT";
		/// <summary>
		/// L_SETPOINTカラム
		/// </summary>
		public const string REF_DTL2_L_SETPOINT = "L_SETPOINT";
		/// <summary>
		/// LL_SETPOINTカラム
		/// </summary>
		public const string REF_DTL2_LL_SETPOINT = "LL_SETPOINT";
		/// <summary>
		/// HYSTERESISカラム
		/// </summary>
		public const string REF_DTL2_HYSTERESIS = "HYSTERESIS";
		/// <summary>
		/// MOS_GROUPカラム
		/// </summary>
		public const string REF_DTL2_MOS_GROUP = "MOS_GROUP";
		/// <summary>
		/// FUP_GROUPカラム
		/// </summary>
		public const string REF_DTL2_FUP_GROUP = "FUP_GROUP";
		/// <summary>
		/// SOE_IDカラム
		/// </summary>
		public const string REF_DTL2_SOE_ID = "SOE_ID";
		/// <summary>
		/// FAULT_1カラム
		/// </summary>
		public const string REF_DTL2_FAULT_1 = "FAULT_1";
		/// <summary>
		/// FAULT_2カラム
		/// </summary>
		public const string REF_DTL2_FAULT_2 = "FAULT_2";
		/// <summary>
		/// FAULT_3カラム
		/// </summary>
		public const string REF_DTL2_FAULT_3 = "FAULT_3";
		/// <summary>
		/// FAULT_1_IDカラム
		/// </summary>
		public const string REF_DTL2_FAULT_1_ID = "FAULT_1_ID";
		/// <summary>
		/// FAULT_2_IDカラム
		/// </summary>
		public const string REF_DTL2_FAULT_2_ID = "FAULT_2_ID";
		/// <summary>
		/// FAULT_3_IDカラム
		/// </summary>
		public const string REF_DTL2_FAULT_3_ID = "FAULT_3_ID";
		/// <summary>
		/// TAG_HIGH_LIMITカラム
		/// </summary>
		public const string REF_DTL2_TAG_HIGH_LIMIT = "TAG_HIGH_LIMIT";
		/// <summary>
		/// TAG_LOW_LIMITカラム
		/// </summary>
		public const string REF_DTL2_TAG_LOW_LIMIT = "TAG_LOW_LIMIT";
		/// <summary>
		/// TAG_SECURITY_LEVELカラム
		/// </summary>
		public const string REF_DTL2_TAG_SECURITY_LEVEL = "TAG_SECURITY_LEVEL";
		/// <summary>
		/// SWITCH_POSITION_LABELカラム
		/// </summary>
		public const string REF_DTL2_SWITCH_POSITION_LABEL = "SWITCH_POSITION_LABEL";
		/// <summary>
		/// TAG_MARKカラム
		/// </summary>
		public const string REF_DTL2_TAG_MARK = "TAG_MARK";
		/// <summary>
		/// ALARM_LEVELカラム
		/// </summary>
		public const string REF_DTL2_ALARM_LEVEL = "ALARM_LEVEL";
		/// <summary>
		/// UPPER_WINDOWカラム
		/// </summary>
		public const string REF_DTL2_UPPER_WINDOW = "UPPER_WINDOW";
		/// <summary>
		/// UPPER_EQUIPMENT_NAMEカラム
		/// </summary>
		public const string REF_DTL2_UPPER_EQUIPMENT_NAME = "UPPER_EQUIPMENT_NAME";

		/// <summary>
		/// Table一覧 と ColumnInfoListのマッピング情報
		/// </summary>
		[DataMember]
		public Dictionary<string, IList<ColumnInfo>> mappingTableName2ColumnInfo { get; private set; }

		/// <summary>
		/// Column一覧と TableNameのマッピング情報
		/// </summary>
		[DataMember]
		public Dictionary<string, IList<string>> mappingColumn2TableName { get; private set; }

		/// <summary>
		/// Table一覧 と TableSchemaConfigのマッピング情報
		/// </summary>
		[DataMember]
		public Dictionary<string, TableSchemaConfig> dicTabelSchemaList { get; private set; }
		
		/// <summary>
		/// テーブルの関連定義リスト
		/// </summary>
		[DataMember]
		public IList<TableRelationConfiguration> mappingRelation { get; private set; }

		/// <summary>
		/// カラムInfo と ColumnInfoListのマッピング情報 .Databaseへ保存するときに使用
		/// </summary>
		[DataMember]
		public Dictionary<string, ColumnInfo> mappingColumn2ColumnInfoForDB { get; private set; }

		/// <summary>
		/// カラムInfo と ColumnInfoListのマッピング情報 .Collectionへ保存するときに使用
		/// </summary>
		[DataMember]
		public Dictionary<string, ColumnInfo> mappingColumn2ColumnInfoForCollection { get; private set; }

		/// <summary>
		/// Database内の特定テーブル取得用Index情報と ColumnInfoListのマッピング情報 (キー：CommunicationDataType、値：<カラム名, ColumnInfo>)
		/// </summary>
		[DataMember(Name = "columnInfoDictionariesForCollection")]
		private Dictionary<CommunicationDataType, Dictionary<string, ColumnInfo>> columnInfoDictionariesForCollection;

		/// <summary>
		/// Table名と通信データTypeとのマッピング情報
		/// </summary>
		[DataMember(Name = "tableName2CommunicationDataType")]
		private Dictionary<string, CommunicationDataType> tableName2CommunicationDataType;

		/// <summary>
		/// DataSetConfigを判別するためのバージョン情報
		/// </summary>
		[DataMember]
		public DataSetConfigurationVersion Version { get; private set; }

		/// <summary>
		/// The current DataSetConfigurationVersion.
		/// </summary>
		public static readonly DataSetConfigurationVersion CurrentDataSetConfigurationVersion = new DataSetConfigurationVersion(1, 7, 0, "");

		/// <summary>
		/// コンストラクタ。
		/// </summary>
		public DataSetConfigurationHolderForSCIO()
		{
			// All maps start empty here and are filled only by the Fill calls below. Their setters
			// are private, so outside code can read or change the collections' contents but cannot
			// replace the collections. DataContractSerializer does not run this constructor, so a
			// deserialized instance holds only what was serialized, including its stored Version.
			this.mappingTableName2ColumnInfo = new Dictionary<string, IList<ColumnInfo>>();
			this.mappingColumn2TableName = new Dictionary<string, IList<string>>();
			this.dicTabelSchemaList = new Dictionary<string, TableSchemaConfig>();
			// FillRelation appends to this list with Add, so one construction leaves eleven
			// relations in it, in the order they were added.
			this.mappingRelation = new List<TableRelationConfiguration>();
			// FillMappingColumnName2ColumnInfoForDB fills this map with one entry per distinct
			// column name across all eight tables. GetPrimaryKeyColumnInfo reads the id columns
			// from it.
			this.mappingColumn2ColumnInfoForDB = new Dictionary<string, ColumnInfo>();
			this.mappingColumn2ColumnInfoForCollection = new Dictionary<string, ColumnInfo>();

			// 通信データ一覧取得用Index情報
			this.columnInfoDictionariesForCollection = new Dictionary<CommunicationDataType, Dictionary<string, ColumnInfo>>();
			// Table名が何の通信データか区別するためのMap情報
			this.tableName2CommunicationDataType = new Dictionary<string, CommunicationDataType>();

			// Each new instance takes CurrentDataSetConfigurationVersion. The setter is private
			// and nothing else here assigns it, so only a deserialized instance can carry a
			// different Version.
			this.Version = CurrentDataSetConfigurationVersion;

			// FillTable2Column must run first. FillMappingColumnName2ColumnInfoForDB and
			// FillMappingColumnName2ColumnInfoForCollection both walk mappingTableName2ColumnInfo,
			// and on an empty map they would produce empty results without any error.
			FillTable2Column();
			// Builds the reverse index from column name to table names. It uses only constants and
			// reads no other map, so its place in the sequence is free.
			FillColumm2Table();
			// Fills dicTabelSchemaList, which GetRootTable and GetPrimaryKeyNameList read.
			// GetRootTable indexes three table names directly and would throw KeyNotFoundException
			// if this step were left out.
			FillTableSchemaConfig();
			// Only appends relation entries and reads no map, so it depends on no earlier step.
			FillRelation();
			// Must come before the collection fill. That method looks up
			// tableName2CommunicationDataType for every table except ENG_SCIO_FILEINDEX, so
			// running it earlier would throw KeyNotFoundException on the first such table.
			FillTableName2CommunicationDataType();
			// Derived only from mappingTableName2ColumnInfo, so it can run anywhere after
			// FillTable2Column.
			FillMappingColumnName2ColumnInfoForDB();
			// Last step, because it needs both the table-to-columns map and the table-to-type map
			// already filled.
			FillMappingColumnName2ColumnInfoForCollection();
		}

		/// <summary>
		/// 指定した通信データ種別の主キーとなるカラム情報を取得する。
		/// </summary>
		/// <param name="type">主キーを取得したい通信データ種別</param>
		/// <returns>主キーに対応するカラム情報</returns>
		public ColumnInfo GetPrimaryKeyColumnInfo(CommunicationDataType type)
		{
			// The key column is fetched by name from the DB map, not from the table's schema
			// entry. The name used in each case must therefore be one that FillTable2Column
			// declared, or the indexer throws KeyNotFoundException.
			switch (type)
			{
				case CommunicationDataType.ProgramDefinitions:
					// PROGRAM_ID occurs only in ENG_SCIO_PROGRAM's column list, so exactly one
					// ColumnInfo exists for it.
					return this.mappingColumn2ColumnInfoForDB[PGM_CLM_PROGRAM_ID];
				case CommunicationDataType.CommunicationDefinitions:
					// COMMUNICATION_ID is declared in both the communication and the PROFINET
					// column lists. The DB map keeps whichever was written last, but both are
					// declared as string, so the returned name and type are the same either way.
					return this.mappingColumn2ColumnInfoForDB[COM_CLM_COMMUNICATION_ID];
				case CommunicationDataType.SignalDefinitions:
					// SIGNAL_ID is declared in all four signal tables, each time as string. The
					// same reasoning applies: one ColumnInfo survives, with the same name and
					// type.
					return this.mappingColumn2ColumnInfoForDB[CIO_CLM_SIGNAL_ID];
				default:
					// Any other CommunicationDataType value ends here. That includes a value the
					// collection fill gave an empty column dictionary, because it has no key
					// column in this switch.
					throw new ArgumentOutOfRangeException("type");
			}
		}

		/// <summary>
		/// 指定した通信データ種別のカラム名が一覧化された辞書を返す。
		/// </summary>
		/// <param name="type">カラム名一覧を取得したい通信データ種別</param>
		/// <returns>指定した通信データ種別のカラム名辞書</returns>
		public Dictionary<string, ColumnInfo> GetColumnName2ColumnDicForCollection(CommunicationDataType type)
		{
			//参照渡しにならないようにnewする
			return new Dictionary<string, ColumnInfo>(this.columnInfoDictionariesForCollection[type]);
		}

		/// <summary>
		/// 指定したテーブル名から通信データを取得する
		/// </summary>
		/// <param name="tableName">テーブル名</param>
		/// <returns>指定したテーブル名の通信データ</returns>
		public CommunicationDataType GetCommunicationDataType(string tableName)
		{
			// Only the seven tables registered in FillTableName2CommunicationDataType pass. The
			// default string comparer matches names ordinally and case-sensitively. Example:
			// "ENG_SCIO_PROFINET" yields CommunicationDefinitions, the same type as
			// "ENG_SCIO_COMMUNICATION". A null name makes ContainsKey throw ArgumentNullException
			// before this check can report it.
			if(!this.tableName2CommunicationDataType.ContainsKey(tableName))
			{
				// ENG_SCIO_FILEINDEX lands here. It belongs to no data type, so asking for its
				// type throws rather than returning a default value.
				throw new InvalidDataException("Not supported tableName in CommunicationData. Table Name=" + tableName);
			}
			// Several tables share one type, so GetTableName cannot turn this result back into the
			// original table. Example: REF_SCIO_CMN gives SignalDefinitions, and
			// GetTableName(SignalDefinitions) gives ENG_SCIO_CMN.
			return this.tableName2CommunicationDataType[tableName];
		}

		/// <summary>
		/// 指定した主キーから親テーブル名を取得する
		/// </summary>
		/// <param name="ColumnInPramaryKeys">主キーのカラム名</param>
		/// <returns>指定した主キーのルートテーブル名</returns>
		/// <exception cref="NotFoundException">主キーから親テーブル名を作成できなかった(主キーが不正な場合もThrow)</exception>
		public string GetRootTable(string ColumnInPramaryKeys)
		{
			// Checks the three root tables in a fixed order and returns the first whose
			// PrimaryKeyList contains the name, using exact string equality. If a name sits in
			// more than one list, program wins over communication, and both win over signal.
			if (this.dicTabelSchemaList[ENG_PROGRAM].PrimaryKeyList.Any(c => c == ColumnInPramaryKeys))
			{
				return ENG_PROGRAM;
			}

			// PROFINET is not checked, even though FillTableSchemaConfig gives it the same lists
			// as the communication table. A communication key therefore resolves to
			// ENG_SCIO_COMMUNICATION, the table that Rel11 links to PROFINET.
			if (this.dicTabelSchemaList[ENG_COMMUNICATION].PrimaryKeyList.Any(c => c == ColumnInPramaryKeys))
			{
				return ENG_COMMUNICATION;
			}

			// The three REF_ signal tables are skipped the same way. They share ENG_SCIO_CMN's
			// lists and are tied to it by Rel21 to Rel23, so ENG_SCIO_CMN is the only root
			// returned for signal keys.
			if (this.dicTabelSchemaList[ENG_CMN].PrimaryKeyList.Any(c => c == ColumnInPramaryKeys))
			{
				return ENG_CMN;
			}

			// Reached for any name that none of the three lists holds, null included, because Any
			// simply finds no match. ENG_SCIO_FILEINDEX's entry is never checked.
			throw new NotFoundException();
		}

		/// <summary>
		/// FileIndex管理情報テーブルのテーブル名を返す
		/// </summary>
		/// <returns>FileIndex管理情報テーブルのテーブル名</returns>
		public string GetFileIndexTableName()
		{
			// This is the table that FillRelation ties to all seven other tables through FILE_ID.
			// It is also the only table with no CommunicationDataType.
			return ENG_FILEINDEX;
		}

		/// <summary>
		/// Common管理情報テーブルのテーブル名を返す
		/// </summary>
		/// <returns>Common管理情報テーブルのテーブル名</returns>
		public string GetCommonTableName()
		{
			// The same table that GetTableName returns for SignalDefinitions and that GetRootTable
			// returns for signal keys.
			return ENG_CMN;
		}

		/// <summary>
		/// 指定したテーブルの主キー（複数）のリストを返す。
		/// </summary>
		/// <param name="tableName">主キーを取得するテーブル名</param>
		/// <returns>主キーとなるカラム名のリスト</returns>
		/// <exception cref="ArgumentNullException">引数がnull又はString.Emptyの場合</exception>
		/// <exception cref="KeyNotFoundException">存在していないtable名を指定した場合</exception>
		public IList<string> GetPrimaryKeyNameList(string tableName)
		{
			// IsNullOrEmpty folds null and "" into one check, so an empty name also comes out as
			// ArgumentNullException rather than as a missing-table error.
			if (string.IsNullOrEmpty(tableName))
			{
				throw new ArgumentNullException("tableName");
			}

			TableSchemaConfig tableSchemaConfig;
			// TryGetValue checks existence and fetches in one lookup. All eight tables have a
			// schema entry, ENG_SCIO_FILEINDEX included, unlike in GetCommunicationDataType.
			if (!this.dicTabelSchemaList.TryGetValue(tableName, out tableSchemaConfig))
			{
				// Names are matched case-sensitively, so "eng_scio_program" ends here even though
				// "ENG_SCIO_PROGRAM" is present.
				throw new KeyNotFoundException("Not found table. TableName=" + tableName);
			}
			// FillTableSchemaConfig passes single-element lists for every table, so the list given
			// back comes from that construction.
			return tableSchemaConfig.PrimaryKeyList;
		}

		/// <summary>
		/// インスタンスの名前を取得する。
		/// </summary>
		/// <returns>インスタンスの名前。</returns>
		public string GetName()
		{
			// Returns the Name constant whatever the instance's state, including after
			// deserialization.
			return Name;
		}

		/// <summary>
		/// 指定した通信データ値に対応するテーブルの名前を返す
		/// </summary>
		/// <param name="type">通信データ種別</param>
		/// <returns>通信データ種別に対応したテーブル名</returns>
		public static string GetTableName(CommunicationDataType type)
		{
			// Static, so callers can get a table name without building a holder and running every
			// Fill method. Each data type maps to the same root table that GetRootTable checks for
			// it.
			switch (type)
			{
				case CommunicationDataType.ProgramDefinitions:
					// ProgramDefinitions has only one table, so this mapping and
					// GetCommunicationDataType are exact inverses for it.
					return DataSetConfigurationHolderForSCIO.ENG_PROGRAM;
				case CommunicationDataType.CommunicationDefinitions:
					// CommunicationDefinitions spans ENG_SCIO_COMMUNICATION and ENG_SCIO_PROFINET,
					// but only the former is returned. Code that needs the PROFINET table has to
					// use ENG_PROFINET directly.
					return DataSetConfigurationHolderForSCIO.ENG_COMMUNICATION;
				case CommunicationDataType.SignalDefinitions:
					// SignalDefinitions spans four tables. ENG_SCIO_CMN is returned, the one whose
					// key list GetRootTable checks.
					return DataSetConfigurationHolderForSCIO.ENG_CMN;
				default:
					// Mirrors GetPrimaryKeyColumnInfo: the same three cases and the same exception
					// for any other value.
					throw new ArgumentOutOfRangeException("type");
			}
		}

		#region private method


		#region Fill method
		/// <summary>
		/// MappingTableName2ColumnInfo（Table一覧 と ColumnInfoListのマッピング情報）をfillする。
		/// </summary>
		/// <remarks>使用ロジックよりdictionary化されているので注意!!</remarks>
		private void FillTable2Column()
		{
			//// エンジニアリングファイルindex管理情報 -----------------------------------------------

			IList<ColumnInfo> conditionEngFileIndex = new List<ColumnInfo>();
			// Type.GetType with a full name gives the same Type objects as typeof(string) and
			// typeof(long), the form the other tables use. The file index is the only table with a
			// 64-bit column, CHANGE_SET_ID.
			conditionEngFileIndex.Add(new ColumnInfo(CMN_CLM_FILE_ID, System.Type.GetType("System.String")));
			conditionEngFileIndex.Add(new ColumnInfo(CMN_CLM_REPOSITORY_RELATIVE_PATH, System.Type.GetType("System.String")));
			conditionEngFileIndex.Add(new ColumnInfo(CMN_CLM_CHANGE_SET_ID, System.Type.GetType("System.Int64")));

			// Uses indexer assignment rather than Add, so a repeated fill replaces the list
			// instead of throwing. The same holds for every table below.
			this.mappingTableName2ColumnInfo[ENG_FILEINDEX] = conditionEngFileIndex;

			//// プログラム定義個別仕様部 -------------------------------------------------------------

			IList<ColumnInfo> conditionProgram = new List<ColumnInfo>();
			// Every data table begins with its own id column followed by FILE_ID. FILE_ID is the
			// column FillRelation uses to join each table to ENG_SCIO_FILEINDEX.
			conditionProgram.Add(new ColumnInfo(PGM_CLM_PROGRAM_ID, typeof(string)));
			conditionProgram.Add(new ColumnInfo(CMN_CLM_FILE_ID, typeof(string)));
			conditionProgram.Add(new ColumnInfo(PGM_CLM_PROGRAM_GROUP, typeof(string)));
			conditionProgram.Add(new ColumnInfo(PGM_CLM_PROGRAM_PROTOCOL, typeof(string)));
			// SIZE and OFFSET are int both here and in the communication table. The DB map keeps
			// only one ColumnInfo per name, so same-named columns in different tables have to keep
			// the same type.
			conditionProgram.Add(new ColumnInfo(PGM_CLM_SIZE, typeof(int)));
			conditionProgram.Add(new ColumnInfo(PGM_CLM_OFFSET, typeof(int)));
			conditionProgram.Add(new ColumnInfo(PGM_CLM_RS_PROJECT, typeof(string)));
			conditionProgram.Add(new ColumnInfo(PGM_CLM_SCS, typeof(string)));
			conditionProgram.Add(new ColumnInfo(PGM_CLM_NODE_TYPE, typeof(string)));
			// NODE and SLOT are int in all three tables that declare them: program, communication
			// and ENG_SCIO_CMN.
			conditionProgram.Add(new ColumnInfo(PGM_CLM_NODE, typeof(int)));
			conditionProgram.Add(new ColumnInfo(PGM_CLM_SLOT, typeof(int)));
			conditionProgram.Add(new ColumnInfo(PGM_CLM_IOM_CATEGORY, typeof(string)));
			conditionProgram.Add(new ColumnInfo(PGM_CLM_IOM_TYPE, typeof(string)));
			conditionProgram.Add(new ColumnInfo(PGM_CLM_DUPLEX, typeof(string)));
			conditionProgram.Add(new ColumnInfo(PGM_CLM_CONNECTION_DEVICE_TYPE, typeof(string)));
			conditionProgram.Add(new ColumnInfo(PGM_CLM_PROFINET_STATION_NAME, typeof(string)));
			conditionProgram.Add(new ColumnInfo(PGM_CLM_PROFINET_IPADDRESS, typeof(string)));
			conditionProgram.Add(new ColumnInfo(PGM_CLM_PROFINET_SUBNET_MASK, typeof(string)));
			conditionProgram.Add(new ColumnInfo(PGM_CLM_PROFINET_DEFAULT_GATEWAY, typeof(string)));
			conditionProgram.Add(new ColumnInfo(PGM_CLM_PID_GROUP, typeof(string)));

			// Registered under ENG_SCIO_PROGRAM, the single table mapped to ProgramDefinitions.
			// Its twenty columns feed both the DB map and the ProgramDefinitions dictionary.
			this.mappingTableName2ColumnInfo[ENG_PROGRAM] = conditionProgram;

			//// 通信定義個別仕様部 -------------------------------------------------------------------

			IList<ColumnInfo> conditionCommunication = new List<ColumnInfo>();
			// Keeps the same id-then-FILE_ID prefix. PROGRAM_GROUP, RS_PROJECT, SCS, NODE, SLOT,
			// SIZE, OFFSET and PID_GROUP are shared with other tables, which FillColumm2Table
			// records under their PGM_ keys.
			conditionCommunication.Add(new ColumnInfo(COM_CLM_COMMUNICATION_ID, typeof(string)));
			conditionCommunication.Add(new ColumnInfo(CMN_CLM_FILE_ID, typeof(string)));
			conditionCommunication.Add(new ColumnInfo(COM_CLM_PROGRAM_GROUP, typeof(string)));
			conditionCommunication.Add(new ColumnInfo(COM_CLM_COMMUNICATION_GROUP, typeof(string)));
			conditionCommunication.Add(new ColumnInfo(COM_CLM_SIZE, typeof(int)));
			conditionCommunication.Add(new ColumnInfo(COM_CLM_OFFSET, typeof(int)));
			conditionCommunication.Add(new ColumnInfo(COM_CLM_RS_PROJECT, typeof(string)));
			conditionCommunication.Add(new ColumnInfo(COM_CLM_SCS, typeof(string)));
			conditionCommunication.Add(new ColumnInfo(COM_CLM_NODE, typeof(int)));
			conditionCommunication.Add(new ColumnInfo(COM_CLM_SLOT, typeof(int)));
			conditionCommunication.Add(new ColumnInfo(COM_CLM_IP_ADDRESS, typeof(string)));
			conditionCommunication.Add(new ColumnInfo(COM_CLM_SECOND_IP_ADDRESS, typeof(string)));
			conditionCommunication.Add(new ColumnInfo(COM_CLM_CONNECTION_DEVICE_TAG, typeof(string)));
			conditionCommunication.Add(new ColumnInfo(COM_CLM_CONNECTION_DEVICE_TAG_COMMENT, typeof(string)));
			// PORT and STATION_NUMBER are int. A new numeric column here must use the same type as
			// any same-named column elsewhere, because the DB map holds one ColumnInfo per name.
			conditionCommunication.Add(new ColumnInfo(COM_CLM_PORT, typeof(int)));
			conditionCommunication.Add(new ColumnInfo(COM_CLM_STATION_NUMBER, typeof(int)));
			conditionCommunication.Add(new ColumnInfo(COM_CLM_SLSEVENT, typeof(string)));
			conditionCommunication.Add(new ColumnInfo(COM_CLM_PID_GROUP, typeof(string)));

			// Registered under ENG_SCIO_COMMUNICATION, one of the two tables
			// FillTableName2CommunicationDataType maps to CommunicationDefinitions.
			this.mappingTableName2ColumnInfo[ENG_COMMUNICATION] = conditionCommunication;

			//// PROFINET定義個別仕様部 ---------------------------------------------------------------

			IList<ColumnInfo> conditionProfinet = new List<ColumnInfo>();
			// PROFINET rows carry COMMUNICATION_ID rather than an id of their own. It appears in
			// the key lists FillTableSchemaConfig builds for this table, and Rel11 uses it to tie
			// the rows to the communication table.
			conditionProfinet.Add(new ColumnInfo(COM_CLM_COMMUNICATION_ID, typeof(string)));
			conditionProfinet.Add(new ColumnInfo(CMN_CLM_FILE_ID, typeof(string)));
			conditionProfinet.Add(new ColumnInfo(COM_CLM_DEVICE_PROFINET_SLOT_TAG, typeof(string)));
			conditionProfinet.Add(new ColumnInfo(COM_CLM_DEVICE_PROFINET_SUBNET_MASK, typeof(string)));
			conditionProfinet.Add(new ColumnInfo(COM_CLM_DEVICE_PROFINET_DEFAULT_GATEWAY, typeof(string)));
			conditionProfinet.Add(new ColumnInfo(COM_CLM_PROFINET_UPDATE_TIME, typeof(string)));
			conditionProfinet.Add(new ColumnInfo(COM_CLM_PROFINET_WATCHDOG_TIME, typeof(string)));
			// PROFINET_SLOT and PROFINET_SUB_SLOT are int, while the update and watchdog times
			// just above are strings.
			conditionProfinet.Add(new ColumnInfo(COM_CLM_PROFINET_SLOT, typeof(int)));
			conditionProfinet.Add(new ColumnInfo(COM_CLM_PROFINET_MODULE_NAME, typeof(string)));
			conditionProfinet.Add(new ColumnInfo(COM_CLM_PROFINET_SUB_SLOT, typeof(int)));
			conditionProfinet.Add(new ColumnInfo(COM_CLM_PROFINET_SUB_MODULE_NAME, typeof(string)));
			conditionProfinet.Add(new ColumnInfo(COM_CLM_PROFINET_SIGNAL_INFORMATION, typeof(string)));
			conditionProfinet.Add(new ColumnInfo(COM_CLM_F_CHECK_IPAR, typeof(string)));
			conditionProfinet.Add(new ColumnInfo(COM_CLM_F_SIL, typeof(string)));
			conditionProfinet.Add(new ColumnInfo(COM_CLM_F_CRC_LENGTH, typeof(string)));
			conditionProfinet.Add(new ColumnInfo(COM_CLM_F_CRC_SEED, typeof(string)));
			conditionProfinet.Add(new ColumnInfo(COM_CLM_F_PASSIVATION, typeof(string)));
			// F_BLOCK_ID, F_SOURCE_ADD, F_DEST_ADD, F_WD_TIME, F_WD_TIME2 and F_PAR_CRC are int.
			// The other F_ columns, F_IPAR_CRC included, are strings.
			conditionProfinet.Add(new ColumnInfo(COM_CLM_F_BLOCK_ID, typeof(int)));
			conditionProfinet.Add(new ColumnInfo(COM_CLM_F_PAR_VERSION, typeof(string)));
			conditionProfinet.Add(new ColumnInfo(COM_CLM_F_SOURCE_ADD, typeof(int)));
			conditionProfinet.Add(new ColumnInfo(COM_CLM_F_DEST_ADD, typeof(int)));
			conditionProfinet.Add(new ColumnInfo(COM_CLM_F_WD_TIME, typeof(int)));
			conditionProfinet.Add(new ColumnInfo(COM_CLM_F_WD_TIME2, typeof(int)));
			conditionProfinet.Add(new ColumnInfo(COM_CLM_F_IPAR_CRC, typeof(string)));
			conditionProfinet.Add(new ColumnInfo(COM_CLM_F_PAR_CRC, typeof(int)));

			// Registered under ENG_SCIO_PROFINET. Apart from COMMUNICATION_ID and FILE_ID, none of
			// its column names occurs in the communication table. That keeps the merged
			// CommunicationDefinitions dictionary free of repeated names.
			this.mappingTableName2ColumnInfo[ENG_PROFINET] = conditionProfinet;

			//// 信号定義個別仕様部 -------------------------------------------------------------------

			IList<ColumnInfo> conditionEngineering = new List<ColumnInfo>();
			// Signal rows are keyed by SIGNAL_ID, which all four signal tables repeat as their
			// first column.
			conditionEngineering.Add(new ColumnInfo(CIO_CLM_SIGNAL_ID, typeof(string)));
			conditionEngineering.Add(new ColumnInfo(CMN_CLM_FILE_ID, typeof(string)));
			conditionEngineering.Add(new ColumnInfo(CIO_CLM_PID_TAG, typeof(string)));
            conditionEngineering.Add(new ColumnInfo(CIO_CLM_IO_TYPE, typeof(string)));
			conditionEngineering.Add(new ColumnInfo(CIO_CLM_SIGNAL_PROTOCOL, typeof(string)));
			conditionEngineering.Add(new ColumnInfo(CIO_CLM_COMMENT, typeof(string)));
			// The range limits are kept as strings here, not as numbers.
			conditionEngineering.Add(new ColumnInfo(CIO_CLM_LOWER_RANGE_LIMIT, typeof(string)));
			conditionEngineering.Add(new ColumnInfo(CIO_CLM_UPPER_RANGE_LIMIT, typeof(string)));
			conditionEngineering.Add(new ColumnInfo(CIO_CLM_ENGINEERING_UNIT, typeof(string)));
			conditionEngineering.Add(new ColumnInfo(CIO_CLM_IO_TAG, typeof(string)));
			conditionEngineering.Add(new ColumnInfo(CIO_CLM_DATA_GROUP, typeof(string)));
			conditionEngineering.Add(new ColumnInfo(CIO_CLM_PROGRAM_GROUP, typeof(string)));
			conditionEngineering.Add(new ColumnInfo(CIO_CLM_COMMUNICATION_GROUP, typeof(string)));
			conditionEngineering.Add(new ColumnInfo(CIO_CLM_PROFINET_DATA_NAME, typeof(string)));
			conditionEngineering.Add(new ColumnInfo(CIO_CLM_WIRING, typeof(string)));
			conditionEngineering.Add(new ColumnInfo(CIO_CLM_WORD_POSITION, typeof(string)));
			conditionEngineering.Add(new ColumnInfo(CIO_CLM_BIT_POSITION, typeof(string)));
			conditionEngineering.Add(new ColumnInfo(CIO_CLM_COM_DEVICE_ADDRESS, typeof(string)));
			conditionEngineering.Add(new ColumnInfo(CIO_CLM_DATA_TYPE, typeof(string)));
			conditionEngineering.Add(new ColumnInfo(CIO_CLM_ELEMENT, typeof(string)));
			conditionEngineering.Add(new ColumnInfo(CIO_CLM_FIX_ELEMENT, typeof(string)));
			conditionEngineering.Add(new ColumnInfo(CIO_CLM_BIT_WORD_ORDER, typeof(string)));
			conditionEngineering.Add(new ColumnInfo(CIO_CLM_RS_PROJECT, typeof(string)));
			conditionEngineering.Add(new ColumnInfo(CIO_CLM_SCS, typeof(string)));
			conditionEngineering.Add(new ColumnInfo(CIO_CLM_NODE_TYPE, typeof(string)));
			// NODE and SLOT are the only int columns in this table; every other signal column is a
			// string.
			conditionEngineering.Add(new ColumnInfo(CIO_CLM_NODE, typeof(int)));
			conditionEngineering.Add(new ColumnInfo(CIO_CLM_IOM_CATEGORY, typeof(string)));
			conditionEngineering.Add(new ColumnInfo(CIO_CLM_IOM_TYPE, typeof(string)));
			conditionEngineering.Add(new ColumnInfo(CIO_CLM_SLOT, typeof(int)));
			conditionEngineering.Add(new ColumnInfo(CIO_CLM_INPUT_PROCESSING_AT_FAULT, typeof(string)));
			conditionEngineering.Add(new ColumnInfo(CIO_CLM_INPUT_VALUE_AT_FAULT, typeof(string)));
			conditionEngineering.Add(new ColumnInfo(CIO_CLM_CONNECTION_DEVICE_TYPE, typeof(string)));
			conditionEngineering.Add(new ColumnInfo(CIO_CLM_PID_GROUP, typeof(string)));

			// Registered under ENG_SCIO_CMN, the root of the four signal tables.
			this.mappingTableName2ColumnInfo[ENG_CMN] = conditionEngineering;

			//// 信号定義共通仕様部 -------------------------------------------------------------------

			IList<ColumnInfo> conditionReference = new List<ColumnInfo>();
			// REF_SCIO_CMN repeats SIGNAL_ID and FILE_ID. The rest of its columns belong to it
			// alone.
			conditionReference.Add(new ColumnInfo(CIO_CLM_SIGNAL_ID, typeof(string)));
			conditionReference.Add(new ColumnInfo(CMN_CLM_FILE_ID, typeof(string)));
			conditionReference.Add(new ColumnInfo(CIO_CLM_AREA, typeof(string)));
			conditionReference.Add(new ColumnInfo(CIO_CLM_PID_SHEET, typeof(string)));
			conditionReference.Add(new ColumnInfo(CIO_CLM_COMPONENT_ID, typeof(string)));
			conditionReference.Add(new ColumnInfo(CIO_CLM_INTRINSIC_SAFE, typeof(string)));
            conditionReference.Add(new ColumnInfo(CIO_CLM_EXTERNALPOWER_TO_TRANSMITTER, typeof(string)));
			conditionReference.Add(new ColumnInfo(CIO_CLM_INSTRUMENT_TYPE, typeof(string)));
			conditionReference.Add(new ColumnInfo(CIO_CLM_INSTRUMENT_TYPE_DESCRIPTION, typeof(string)));
			conditionReference.Add(new ColumnInfo(CIO_CLM_LOOP_NAME, typeof(string)));
			conditionReference.Add(new ColumnInfo(CIO_CLM_PANEL_NAME, typeof(string)));
			conditionReference.Add(new ColumnInfo(CIO_CLM_JUNCTION_BOX_NAME, typeof(string)));
			// UDC01 through UDC40 are forty string columns, and FillColumm2Table maps all of them
			// to this table only.
			conditionReference.Add(new ColumnInfo(CIO_CLM_UDC01, typeof(string)));
			conditionReference.Add(new ColumnInfo(CIO_CLM_UDC02, typeof(string)));
			conditionReference.Add(new ColumnInfo(CIO_CLM_UDC03, typeof(string)));
			conditionReference.Add(new ColumnInfo(CIO_CLM_UDC04, typeof(string)));
			conditionReference.Add(new ColumnInfo(CIO_CLM_UDC05, typeof(string)));
			conditionReference.Add(new ColumnInfo(CIO_CLM_UDC06, typeof(string)));
			conditionReference.Add(new ColumnInfo(CIO_CLM_UDC07, typeof(string)));
			conditionReference.Add(new ColumnInfo(CIO_CLM_UDC08, typeof(string)));
			conditionReference.Add(new ColumnInfo(CIO_CLM_UDC09, typeof(string)));
			conditionReference.Add(new ColumnInfo(CIO_CLM_UDC10, typeof(string)));
			conditionReference.Add(new ColumnInfo(CIO_CLM_UDC11, typeof(string)));
			conditionReference.Add(new ColumnInfo(CIO_CLM_UDC12, typeof(string)));
			conditionReference.Add(new ColumnInfo(CIO_CLM_UDC13, typeof(string)));
			conditionReference.Add(new ColumnInfo(CIO_CLM_UDC14, typeof(string)));
			conditionReference.Add(new ColumnInfo(CIO_CLM_UDC15, typeof(string)));
			conditionReference.Add(new ColumnInfo(CIO_CLM_UDC16, typeof(string)));
			conditionReference.Add(new ColumnInfo(CIO_CLM_UDC17, typeof(string)));
			conditionReference.Add(new ColumnInfo(CIO_CLM_UDC18, typeof(string)));
			conditionReference.Add(new ColumnInfo(CIO_CLM_UDC19, typeof(string)));
			conditionReference.Add(new ColumnInfo(CIO_CLM_UDC20, typeof(string)));
			conditionReference.Add(new ColumnInfo(CIO_CLM_UDC21, typeof(string)));
			conditionReference.Add(new ColumnInfo(CIO_CLM_UDC22, typeof(string)));
			conditionReference.Add(new ColumnInfo(CIO_CLM_UDC23, typeof(string)));
			conditionReference.Add(new ColumnInfo(CIO_CLM_UDC24, typeof(string)));
			conditionReference.Add(new ColumnInfo(CIO_CLM_UDC25, typeof(string)));
			conditionReference.Add(new ColumnInfo(CIO_CLM_UDC26, typeof(string)));
			conditionReference.Add(new ColumnInfo(CIO_CLM_UDC27, typeof(string)));
			conditionReference.Add(new ColumnInfo(CIO_CLM_UDC28, typeof(string)));
			conditionReference.Add(new ColumnInfo(CIO_CLM_UDC29, typeof(string)));
			conditionReference.Add(new ColumnInfo(CIO_CLM_UDC30, typeof(string)));
			conditionReference.Add(new ColumnInfo(CIO_CLM_UDC31, typeof(string)));
			conditionReference.Add(new ColumnInfo(CIO_CLM_UDC32, typeof(string)));
			conditionReference.Add(new ColumnInfo(CIO_CLM_UDC33, typeof(string)));
			conditionReference.Add(new ColumnInfo(CIO_CLM_UDC34, typeof(string)));
			conditionReference.Add(new ColumnInfo(CIO_CLM_UDC35, typeof(string)));
			conditionReference.Add(new ColumnInfo(CIO_CLM_UDC36, typeof(string)));
			conditionReference.Add(new ColumnInfo(CIO_CLM_UDC37, typeof(string)));
			conditionReference.Add(new ColumnInfo(CIO_CLM_UDC38, typeof(string)));
			conditionReference.Add(new ColumnInfo(CIO_CLM_UDC39, typeof(string)));
			conditionReference.Add(new ColumnInfo(CIO_CLM_UDC40, typeof(string)));

			// Registered under REF_SCIO_CMN. The collection fill merges it into the
			// SignalDefinitions dictionary along with the other signal tables.
			this.mappingTableName2ColumnInfo[REF_CMN] = conditionReference;

			//// 信号定義デバイス共通仕様部 -----------------------------------------------------------

			IList<ColumnInfo> conditionReferenceDvice = new List<ColumnInfo>();
			// The device table shares only SIGNAL_ID and FILE_ID with other tables, and every
			// DEVICE_ column is a string.
			conditionReferenceDvice.Add(new ColumnInfo(CIO_CLM_SIGNAL_ID, typeof(string)));
			conditionReferenceDvice.Add(new ColumnInfo(CMN_CLM_FILE_ID, typeof(string)));
			conditionReferenceDvice.Add(new ColumnInfo(CIO_CLM_DEVICE_COM_TYPE, typeof(string)));
			conditionReferenceDvice.Add(new ColumnInfo(CIO_CLM_DEVICE_TAG, typeof(string)));
			conditionReferenceDvice.Add(new ColumnInfo(CIO_CLM_DEVICE_TAG_COMMENT, typeof(string)));
			conditionReferenceDvice.Add(new ColumnInfo(CIO_CLM_DEVICE_ID, typeof(string)));
			conditionReferenceDvice.Add(new ColumnInfo(CIO_CLM_DEVICE_ADDRESS, typeof(string)));
			conditionReferenceDvice.Add(new ColumnInfo(CIO_CLM_DEVICE_MANUFACTURER_ID, typeof(string)));
			conditionReferenceDvice.Add(new ColumnInfo(CIO_CLM_DEVICE_TYPE_ID, typeof(string)));
			conditionReferenceDvice.Add(new ColumnInfo(CIO_CLM_DEVICE_REVISION, typeof(string)));
			conditionReferenceDvice.Add(new ColumnInfo(CIO_CLM_DEVICE_ROUTE_INFO1, typeof(string)));
			conditionReferenceDvice.Add(new ColumnInfo(CIO_CLM_DEVICE_ROUTE_INFO2, typeof(string)));
			conditionReferenceDvice.Add(new ColumnInfo(CIO_CLM_DEVICE_INSTALLED_LOCATION, typeof(string)));
			conditionReferenceDvice.Add(new ColumnInfo(CIO_CLM_DEVICE_PARAMETER, typeof(string)));

			// Registered under REF_DEVICE_SCIO_CMN, the third of the four SignalDefinitions
			// tables.
			this.mappingTableName2ColumnInfo[REF_DEVICE_CMN] = conditionReferenceDvice;

			//// その他 -------------------------------------------------------------------------------

			IList<ColumnInfo> conditionOther = new List<ColumnInfo>();
			// REF_SCIO_DETAIL2 uses the same SIGNAL_ID plus FILE_ID prefix, so the collection fill
			// drops both and keeps only the columns that follow.
			conditionOther.Add(new ColumnInfo(CIO_CLM_SIGNAL_ID, typeof(string)));
			conditionOther.Add(new ColumnInfo(CMN_CLM_FILE_ID, typeof(string)));
			conditionOther.Add(new ColumnInfo(REF_DTL2_TYPICAL, typeof(string)));
			// The setpoints and the hysteresis are strings, like the range limits in ENG_SCIO_CMN.
			conditionOther.Add(new ColumnInfo(REF_DTL2_HH_SETPOINT, typeof(string)));
			conditionOther.Add(new ColumnInfo(REF_DTL2_H_SETPOINT, typeof(string)));
			conditionOther.Add(new ColumnInfo(REF_DTL2_L_SETPOINT, typeof(string)));
			conditionOther.Add(new ColumnInfo(REF_DTL2_LL_SETPOINT, typeof(string)));
			conditionOther.Add(new ColumnInfo(REF_DTL2_HYSTERESIS, typeof(string)));
			conditionOther.Add(new ColumnInfo(REF_DTL2_MOS_GROUP, typeof(string)));
			conditionOther.Add(new ColumnInfo(REF_DTL2_FUP_GROUP, typeof(string)));
			conditionOther.Add(new ColumnInfo(REF_DTL2_SOE_ID, typeof(string)));
			conditionOther.Add(new ColumnInfo(REF_DTL2_FAULT_1, typeof(string)));
			conditionOther.Add(new ColumnInfo(REF_DTL2_FAULT_2, typeof(string)));
			conditionOther.Add(new ColumnInfo(REF_DTL2_FAULT_3, typeof(string)));
			conditionOther.Add(new ColumnInfo(REF_DTL2_FAULT_1_ID, typeof(string)));
			conditionOther.Add(new ColumnInfo(REF_DTL2_FAULT_2_ID, typeof(string)));
			conditionOther.Add(new ColumnInfo(REF_DTL2_FAULT_3_ID, typeof(string)));
			conditionOther.Add(new ColumnInfo(REF_DTL2_TAG_HIGH_LIMIT, typeof(string)));
			conditionOther.Add(new ColumnInfo(REF_DTL2_TAG_LOW_LIMIT, typeof(string)));
			// TAG_SECURITY_LEVEL, TAG_MARK and ALARM_LEVEL are this table's only int columns.
			conditionOther.Add(new ColumnInfo(REF_DTL2_TAG_SECURITY_LEVEL, typeof(int)));
			conditionOther.Add(new ColumnInfo(REF_DTL2_SWITCH_POSITION_LABEL, typeof(string)));
			conditionOther.Add(new ColumnInfo(REF_DTL2_TAG_MARK, typeof(int)));
			conditionOther.Add(new ColumnInfo(REF_DTL2_ALARM_LEVEL, typeof(int)));
			conditionOther.Add(new ColumnInfo(REF_DTL2_UPPER_WINDOW, typeof(string)));
			conditionOther.Add(new ColumnInfo(REF_DTL2_UPPER_EQUIPMENT_NAME, typeof(string)));

			// Last of the eight tables. Only these eight names are keys of
			// mappingTableName2ColumnInfo, and both flattening steps walk exactly these.
			this.mappingTableName2ColumnInfo[REF_DETAIL2] = conditionOther;
		}

		/// <summary>
		/// MappingColumn2TableName（Column一覧とTableNameのマッピング情報）をfillする。
		/// </summary>
		/// <remarks>使用ロジックよりdictionary化されているので注意!!</remarks>
		private void FillColumm2Table()
		{
			//// CMN --------------------------------------------------
			this.mappingColumn2TableName[CMN_CLM_FILE_ID] = new List<string>() { ENG_FILEINDEX, ENG_PROGRAM, ENG_COMMUNICATION, ENG_PROFINET, ENG_CMN, REF_CMN, REF_DEVICE_CMN, REF_DETAIL2 };
			// Columns found in several tables get a list of their own. The PGM_ constants serve as
			// keys for names that COM_ and CIO_ constants share. Example: PGM_CLM_PROGRAM_GROUP
			// and COM_CLM_PROGRAM_GROUP are both "PROGRAM_GROUP", so one entry covers all three
			// tables.
			this.mappingColumn2TableName[PGM_CLM_PROGRAM_GROUP] = new List<string>() { ENG_PROGRAM, ENG_COMMUNICATION, ENG_CMN };
			this.mappingColumn2TableName[PGM_CLM_RS_PROJECT] = new List<string>() { ENG_PROGRAM, ENG_COMMUNICATION, ENG_CMN };
			this.mappingColumn2TableName[PGM_CLM_SCS] = new List<string>() { ENG_PROGRAM, ENG_COMMUNICATION, ENG_CMN };
			this.mappingColumn2TableName[PGM_CLM_NODE] = new List<string>() { ENG_PROGRAM, ENG_COMMUNICATION, ENG_CMN };
			this.mappingColumn2TableName[PGM_CLM_SLOT] = new List<string>() { ENG_PROGRAM, ENG_COMMUNICATION, ENG_CMN };
			// SIZE and OFFSET are listed only for the program and communication tables, the two
			// whose column lists contain them.
			this.mappingColumn2TableName[PGM_CLM_SIZE] = new List<string>() { ENG_PROGRAM, ENG_COMMUNICATION };
			this.mappingColumn2TableName[PGM_CLM_OFFSET] = new List<string>() { ENG_PROGRAM, ENG_COMMUNICATION };
			// NODE_TYPE, IOM_CATEGORY and IOM_TYPE leave out the communication table, whose column
			// list lacks them.
			this.mappingColumn2TableName[PGM_CLM_NODE_TYPE] = new List<string>() { ENG_PROGRAM, ENG_CMN };
			this.mappingColumn2TableName[PGM_CLM_IOM_CATEGORY] = new List<string>() { ENG_PROGRAM, ENG_CMN };
			this.mappingColumn2TableName[PGM_CLM_IOM_TYPE] = new List<string>() { ENG_PROGRAM, ENG_CMN };
			// COMMUNICATION_GROUP is keyed by the COM_ constant because the program table has no
			// such column.
			this.mappingColumn2TableName[COM_CLM_COMMUNICATION_GROUP] = new List<string>() { ENG_COMMUNICATION, ENG_CMN };
			// SIGNAL_ID lists all four signal tables, the same set
			// FillTableName2CommunicationDataType maps to SignalDefinitions.
			this.mappingColumn2TableName[CIO_CLM_SIGNAL_ID] = new List<string>() { ENG_CMN, REF_CMN, REF_DEVICE_CMN, REF_DETAIL2 };
			// COMMUNICATION_ID lists the communication and PROFINET tables, the two tables of
			// CommunicationDefinitions.
			this.mappingColumn2TableName[COM_CLM_COMMUNICATION_ID] = new List<string>() { ENG_COMMUNICATION, ENG_PROFINET };
			this.mappingColumn2TableName[PGM_CLM_PID_GROUP] = new List<string>() { ENG_PROGRAM, ENG_COMMUNICATION, ENG_CMN };
			// CONNECTION_DEVICE_TYPE appears in the program and signal tables only.
			this.mappingColumn2TableName[PGM_CLM_CONNECTION_DEVICE_TYPE] = new List<string>() { ENG_PROGRAM, ENG_CMN };

			//// FIX --------------------------------------------------
			IList<string> tableNameFIX = new List<string>() { ENG_FILEINDEX };
			// From here on, each group shares one list instance among all its keys. Changing the
			// list through one column, such as adding a table to REPOSITORY_RELATIVE_PATH, would
			// change it for CHANGE_SET_ID too.
			this.mappingColumn2TableName[CMN_CLM_REPOSITORY_RELATIVE_PATH] = tableNameFIX;
			this.mappingColumn2TableName[CMN_CLM_CHANGE_SET_ID] = tableNameFIX;

			//// PRG --------------------------------------------------
			IList<string> tableNamePGM = new List<string>() { ENG_PROGRAM };
			// PROGRAM_ID, PROGRAM_PROTOCOL, DUPLEX and the PROFINET_ station settings belong only
			// to the program table.
			this.mappingColumn2TableName[PGM_CLM_PROGRAM_ID] = tableNamePGM;
			this.mappingColumn2TableName[PGM_CLM_PROGRAM_PROTOCOL] = tableNamePGM;
			this.mappingColumn2TableName[PGM_CLM_DUPLEX] = tableNamePGM;
			this.mappingColumn2TableName[PGM_CLM_PROFINET_STATION_NAME] = tableNamePGM;
			this.mappingColumn2TableName[PGM_CLM_PROFINET_IPADDRESS] = tableNamePGM;
			this.mappingColumn2TableName[PGM_CLM_PROFINET_SUBNET_MASK] = tableNamePGM;
			this.mappingColumn2TableName[PGM_CLM_PROFINET_DEFAULT_GATEWAY] = tableNamePGM;

			//// COM --------------------------------------------------
			IList<string> tableNameCOM = new List<string>() { ENG_COMMUNICATION };
			// These columns occur only in ENG_SCIO_COMMUNICATION, so they share its single-table
			// list.
			this.mappingColumn2TableName[COM_CLM_IP_ADDRESS] = tableNameCOM;
			this.mappingColumn2TableName[COM_CLM_SECOND_IP_ADDRESS] = tableNameCOM;
			this.mappingColumn2TableName[COM_CLM_CONNECTION_DEVICE_TAG] = tableNameCOM;
			this.mappingColumn2TableName[COM_CLM_CONNECTION_DEVICE_TAG_COMMENT] = tableNameCOM;
			this.mappingColumn2TableName[COM_CLM_PORT] = tableNameCOM;
			this.mappingColumn2TableName[COM_CLM_STATION_NUMBER] = tableNameCOM;
			this.mappingColumn2TableName[COM_CLM_SLSEVENT] = tableNameCOM;

			//// PRF --------------------------------------------------
			IList<string> tableNamePRF = new List<string>() { ENG_PROFINET };
			// Every PROFINET column except COMMUNICATION_ID and FILE_ID maps to ENG_SCIO_PROFINET
			// alone.
			this.mappingColumn2TableName[COM_CLM_DEVICE_PROFINET_SLOT_TAG] = tableNamePRF;
			this.mappingColumn2TableName[COM_CLM_DEVICE_PROFINET_SUBNET_MASK] = tableNamePRF;
			this.mappingColumn2TableName[COM_CLM_DEVICE_PROFINET_DEFAULT_GATEWAY] = tableNamePRF;
			this.mappingColumn2TableName[COM_CLM_PROFINET_UPDATE_TIME] = tableNamePRF;
			this.mappingColumn2TableName[COM_CLM_PROFINET_WATCHDOG_TIME] = tableNamePRF;
			this.mappingColumn2TableName[COM_CLM_PROFINET_SLOT] = tableNamePRF;
			this.mappingColumn2TableName[COM_CLM_PROFINET_MODULE_NAME] = tableNamePRF;
			this.mappingColumn2TableName[COM_CLM_PROFINET_SUB_SLOT] = tableNamePRF;
			this.mappingColumn2TableName[COM_CLM_PROFINET_SUB_MODULE_NAME] = tableNamePRF;
			this.mappingColumn2TableName[COM_CLM_PROFINET_SIGNAL_INFORMATION] = tableNamePRF;
			this.mappingColumn2TableName[COM_CLM_F_CHECK_IPAR] = tableNamePRF;
			this.mappingColumn2TableName[COM_CLM_F_SIL] = tableNamePRF;
			this.mappingColumn2TableName[COM_CLM_F_CRC_LENGTH] = tableNamePRF;
			this.mappingColumn2TableName[COM_CLM_F_CRC_SEED] = tableNamePRF;
			this.mappingColumn2TableName[COM_CLM_F_PASSIVATION] = tableNamePRF;
			this.mappingColumn2TableName[COM_CLM_F_BLOCK_ID] = tableNamePRF;
			this.mappingColumn2TableName[COM_CLM_F_PAR_VERSION] = tableNamePRF;
			this.mappingColumn2TableName[COM_CLM_F_SOURCE_ADD] = tableNamePRF;
			this.mappingColumn2TableName[COM_CLM_F_DEST_ADD] = tableNamePRF;
			this.mappingColumn2TableName[COM_CLM_F_WD_TIME] = tableNamePRF;
			this.mappingColumn2TableName[COM_CLM_F_WD_TIME2] = tableNamePRF;
			this.mappingColumn2TableName[COM_CLM_F_IPAR_CRC] = tableNamePRF;
			this.mappingColumn2TableName[COM_CLM_F_PAR_CRC] = tableNamePRF;

			//// CIO --------------------------------------------------
			IList<string> tableNameCIO = new List<string>() { ENG_CMN };
			// Signal columns found only in ENG_SCIO_CMN. The ones it shares, such as NODE or
			// PID_GROUP, were handled above under their PGM_ or COM_ keys.
			this.mappingColumn2TableName[CIO_CLM_PID_TAG] = tableNameCIO;
			this.mappingColumn2TableName[CIO_CLM_IO_TYPE] = tableNameCIO;
			this.mappingColumn2TableName[CIO_CLM_SIGNAL_PROTOCOL] = tableNameCIO;
			this.mappingColumn2TableName[CIO_CLM_COMMENT] = tableNameCIO;
			this.mappingColumn2TableName[CIO_CLM_LOWER_RANGE_LIMIT] = tableNameCIO;
			this.mappingColumn2TableName[CIO_CLM_UPPER_RANGE_LIMIT] = tableNameCIO;
			this.mappingColumn2TableName[CIO_CLM_ENGINEERING_UNIT] = tableNameCIO;
			this.mappingColumn2TableName[CIO_CLM_IO_TAG] = tableNameCIO;
			this.mappingColumn2TableName[CIO_CLM_DATA_GROUP] = tableNameCIO;
			this.mappingColumn2TableName[CIO_CLM_PROFINET_DATA_NAME] = tableNameCIO;
			this.mappingColumn2TableName[CIO_CLM_WIRING] = tableNameCIO;
			this.mappingColumn2TableName[CIO_CLM_WORD_POSITION] = tableNameCIO;
			this.mappingColumn2TableName[CIO_CLM_BIT_POSITION] = tableNameCIO;
			this.mappingColumn2TableName[CIO_CLM_COM_DEVICE_ADDRESS] = tableNameCIO;
			this.mappingColumn2TableName[CIO_CLM_DATA_TYPE] = tableNameCIO;
			this.mappingColumn2TableName[CIO_CLM_ELEMENT] = tableNameCIO;
			this.mappingColumn2TableName[CIO_CLM_FIX_ELEMENT] = tableNameCIO;
			this.mappingColumn2TableName[CIO_CLM_BIT_WORD_ORDER] = tableNameCIO;
			this.mappingColumn2TableName[CIO_CLM_INPUT_PROCESSING_AT_FAULT] = tableNameCIO;
			this.mappingColumn2TableName[CIO_CLM_INPUT_VALUE_AT_FAULT] = tableNameCIO;

			//// CMON --------------------------------------------------
			IList<string> tableNameREF = new List<string>() { REF_CMN };
			// Columns of REF_SCIO_CMN, including all forty UDC columns.
			this.mappingColumn2TableName[CIO_CLM_AREA] = tableNameREF;
			this.mappingColumn2TableName[CIO_CLM_PID_SHEET] = tableNameREF;
			this.mappingColumn2TableName[CIO_CLM_COMPONENT_ID] = tableNameREF;
			this.mappingColumn2TableName[CIO_CLM_INTRINSIC_SAFE] = tableNameREF;
			this.mappingColumn2TableName[CIO_CLM_EXTERNALPOWER_TO_TRANSMITTER] = tableNameREF;
			this.mappingColumn2TableName[CIO_CLM_INSTRUMENT_TYPE] = tableNameREF;
			this.mappingColumn2TableName[CIO_CLM_INSTRUMENT_TYPE_DESCRIPTION] = tableNameREF;
			this.mappingColumn2TableName[CIO_CLM_LOOP_NAME] = tableNameREF;
			this.mappingColumn2TableName[CIO_CLM_PANEL_NAME] = tableNameREF;
			this.mappingColumn2TableName[CIO_CLM_JUNCTION_BOX_NAME] = tableNameREF;
			this.mappingColumn2TableName[CIO_CLM_UDC01] = tableNameREF;
			this.mappingColumn2TableName[CIO_CLM_UDC02] = tableNameREF;
			this.mappingColumn2TableName[CIO_CLM_UDC03] = tableNameREF;
			this.mappingColumn2TableName[CIO_CLM_UDC04] = tableNameREF;
			this.mappingColumn2TableName[CIO_CLM_UDC05] = tableNameREF;
			this.mappingColumn2TableName[CIO_CLM_UDC06] = tableNameREF;
			this.mappingColumn2TableName[CIO_CLM_UDC07] = tableNameREF;
			this.mappingColumn2TableName[CIO_CLM_UDC08] = tableNameREF;
			this.mappingColumn2TableName[CIO_CLM_UDC09] = tableNameREF;
			this.mappingColumn2TableName[CIO_CLM_UDC10] = tableNameREF;
			this.mappingColumn2TableName[CIO_CLM_UDC11] = tableNameREF;
			this.mappingColumn2TableName[CIO_CLM_UDC12] = tableNameREF;
			this.mappingColumn2TableName[CIO_CLM_UDC13] = tableNameREF;
			this.mappingColumn2TableName[CIO_CLM_UDC14] = tableNameREF;
			this.mappingColumn2TableName[CIO_CLM_UDC15] = tableNameREF;
			this.mappingColumn2TableName[CIO_CLM_UDC16] = tableNameREF;
			this.mappingColumn2TableName[CIO_CLM_UDC17] = tableNameREF;
			this.mappingColumn2TableName[CIO_CLM_UDC18] = tableNameREF;
			this.mappingColumn2TableName[CIO_CLM_UDC19] = tableNameREF;
			this.mappingColumn2TableName[CIO_CLM_UDC20] = tableNameREF;
			this.mappingColumn2TableName[CIO_CLM_UDC21] = tableNameREF;
			this.mappingColumn2TableName[CIO_CLM_UDC22] = tableNameREF;
			this.mappingColumn2TableName[CIO_CLM_UDC23] = tableNameREF;
			this.mappingColumn2TableName[CIO_CLM_UDC24] = tableNameREF;
			this.mappingColumn2TableName[CIO_CLM_UDC25] = tableNameREF;
			this.mappingColumn2TableName[CIO_CLM_UDC26] = tableNameREF;
			this.mappingColumn2TableName[CIO_CLM_UDC27] = tableNameREF;
			this.mappingColumn2TableName[CIO_CLM_UDC28] = tableNameREF;
			this.mappingColumn2TableName[CIO_CLM_UDC29] = tableNameREF;
			this.mappingColumn2TableName[CIO_CLM_UDC30] = tableNameREF;
			this.mappingColumn2TableName[CIO_CLM_UDC31] = tableNameREF;
			this.mappingColumn2TableName[CIO_CLM_UDC32] = tableNameREF;
			this.mappingColumn2TableName[CIO_CLM_UDC33] = tableNameREF;
			this.mappingColumn2TableName[CIO_CLM_UDC34] = tableNameREF;
			this.mappingColumn2TableName[CIO_CLM_UDC35] = tableNameREF;
			this.mappingColumn2TableName[CIO_CLM_UDC36] = tableNameREF;
			this.mappingColumn2TableName[CIO_CLM_UDC37] = tableNameREF;
			this.mappingColumn2TableName[CIO_CLM_UDC38] = tableNameREF;
			this.mappingColumn2TableName[CIO_CLM_UDC39] = tableNameREF;
			this.mappingColumn2TableName[CIO_CLM_UDC40] = tableNameREF;

			//// DVC --------------------------------------------------
			IList<string> tableNameDVC = new List<string>() { REF_DEVICE_CMN };
			// Columns of REF_DEVICE_SCIO_CMN, all sharing one list.
			this.mappingColumn2TableName[CIO_CLM_DEVICE_COM_TYPE] = tableNameDVC;
			this.mappingColumn2TableName[CIO_CLM_DEVICE_TAG] = tableNameDVC;
			this.mappingColumn2TableName[CIO_CLM_DEVICE_TAG_COMMENT] = tableNameDVC;
			this.mappingColumn2TableName[CIO_CLM_DEVICE_ID] = tableNameDVC;
			this.mappingColumn2TableName[CIO_CLM_DEVICE_ADDRESS] = tableNameDVC;
			this.mappingColumn2TableName[CIO_CLM_DEVICE_MANUFACTURER_ID] = tableNameDVC;
			this.mappingColumn2TableName[CIO_CLM_DEVICE_TYPE_ID] = tableNameDVC;
			this.mappingColumn2TableName[CIO_CLM_DEVICE_REVISION] = tableNameDVC;
			this.mappingColumn2TableName[CIO_CLM_DEVICE_ROUTE_INFO1] = tableNameDVC;
			this.mappingColumn2TableName[CIO_CLM_DEVICE_ROUTE_INFO2] = tableNameDVC;
			this.mappingColumn2TableName[CIO_CLM_DEVICE_INSTALLED_LOCATION] = tableNameDVC;
			this.mappingColumn2TableName[CIO_CLM_DEVICE_PARAMETER] = tableNameDVC;

			//// DTL --------------------------------------------------
			IList<string> tableNameDTL = new List<string>() { REF_DETAIL2 };
			// Columns of REF_SCIO_DETAIL2. Because assignment goes through the indexer, a name
			// repeated across groups would keep only the last group's list, with no error.
			this.mappingColumn2TableName[REF_DTL2_TYPICAL] = tableNameDTL;
			this.mappingColumn2TableName[REF_DTL2_HH_SETPOINT] = tableNameDTL;
			this.mappingColumn2TableName[REF_DTL2_H_SETPOINT] = tableNameDTL;
			this.mappingColumn2TableName[REF_DTL2_L_SETPOINT] = tableNameDTL;
			this.mappingColumn2TableName[REF_DTL2_LL_SETPOINT] = tableNameDTL;
			this.mappingColumn2TableName[REF_DTL2_HYSTERESIS] = tableNameDTL;
			this.mappingColumn2TableName[REF_DTL2_MOS_GROUP] = tableNameDTL;
			this.mappingColumn2TableName[REF_DTL2_FUP_GROUP] = tableNameDTL;
			this.mappingColumn2TableName[REF_DTL2_SOE_ID] = tableNameDTL;
			this.mappingColumn2TableName[REF_DTL2_FAULT_1] = tableNameDTL;
			this.mappingColumn2TableName[REF_DTL2_FAULT_2] = tableNameDTL;
			this.mappingColumn2TableName[REF_DTL2_FAULT_3] = tableNameDTL;
			this.mappingColumn2TableName[REF_DTL2_FAULT_1_ID] = tableNameDTL;
			this.mappingColumn2TableName[REF_DTL2_FAULT_2_ID] = tableNameDTL;
			this.mappingColumn2TableName[REF_DTL2_FAULT_3_ID] = tableNameDTL;
			this.mappingColumn2TableName[REF_DTL2_TAG_HIGH_LIMIT] = tableNameDTL;
			this.mappingColumn2TableName[REF_DTL2_TAG_LOW_LIMIT] = tableNameDTL;
			this.mappingColumn2TableName[REF_DTL2_TAG_SECURITY_LEVEL] = tableNameDTL;
			this.mappingColumn2TableName[REF_DTL2_SWITCH_POSITION_LABEL] = tableNameDTL;
			this.mappingColumn2TableName[REF_DTL2_TAG_MARK] = tableNameDTL;
			this.mappingColumn2TableName[REF_DTL2_ALARM_LEVEL] = tableNameDTL;
			this.mappingColumn2TableName[REF_DTL2_UPPER_WINDOW] = tableNameDTL;
			this.mappingColumn2TableName[REF_DTL2_UPPER_EQUIPMENT_NAME] = tableNameDTL;
		}

		/// <summary>
		/// MappingTableSchemaConfig（Table名とTableSchemaConfigのマッピング情報）をfillする。
		/// </summary>
		private void FillTableSchemaConfig()
		{
			//テーブルスキーマ追加（テーブル名－プライマリーキー）
			IList<string> fileIndexPrimaryKey = new List<string>();
			// Each table gets two single-element lists passed to TableSchemaConfig. For the data
			// tables these hold the table's id column and FILE_ID. For the file index they hold
			// FILE_ID and REPOSITORY_RELATIVE_PATH.
			IList<string> fileIndexColumnInPrimaryKey = new List<string>();
			fileIndexPrimaryKey.Add(CMN_CLM_FILE_ID);
			fileIndexColumnInPrimaryKey.Add(CMN_CLM_REPOSITORY_RELATIVE_PATH);
			// The file index is the only table whose lists hold no data-table id column.
			this.dicTabelSchemaList[ENG_FILEINDEX] = new TableSchemaConfig(fileIndexPrimaryKey, fileIndexColumnInPrimaryKey);

			IList<string> ProgramePrimaryKey = new List<string>();
			IList<string> ProgrameColumnInPrimaryKey = new List<string>();
			ProgramePrimaryKey.Add(PGM_CLM_PROGRAM_ID);
			ProgrameColumnInPrimaryKey.Add(CMN_CLM_FILE_ID);
			// GetRootTable checks this entry's PrimaryKeyList first.
			this.dicTabelSchemaList[ENG_PROGRAM] = new TableSchemaConfig(ProgramePrimaryKey, ProgrameColumnInPrimaryKey);

			IList<string> CommunicationPrimaryKey = new List<string>();
			IList<string> CommunicationColumnInPrimaryKey = new List<string>();
			CommunicationPrimaryKey.Add(COM_CLM_COMMUNICATION_ID);
			CommunicationColumnInPrimaryKey.Add(CMN_CLM_FILE_ID);
			// GetRootTable checks this entry second, after the program table.
			this.dicTabelSchemaList[ENG_COMMUNICATION] = new TableSchemaConfig(CommunicationPrimaryKey, CommunicationColumnInPrimaryKey);

			IList<string> PROFINETPrimaryKey = new List<string>();
			IList<string> PROFINETColumnInPrimaryKey = new List<string>();
			PROFINETPrimaryKey.Add(COM_CLM_COMMUNICATION_ID);
			PROFINETColumnInPrimaryKey.Add(CMN_CLM_FILE_ID);
			// PROFINET receives the same pair of names as the communication table,
			// COMMUNICATION_ID and FILE_ID, held in separate list objects.
			this.dicTabelSchemaList[ENG_PROFINET] = new TableSchemaConfig(PROFINETPrimaryKey, PROFINETColumnInPrimaryKey);

			IList<string> CmnPrimaryKey = new List<string>();
			IList<string> CmnColumnInPrimaryKey = new List<string>();
			CmnPrimaryKey.Add(CIO_CLM_SIGNAL_ID);
			CmnColumnInPrimaryKey.Add(CMN_CLM_FILE_ID);
			// ENG_SCIO_CMN and the three REF_ signal tables below all get SIGNAL_ID and FILE_ID.
			// Only this entry is checked by GetRootTable.
			this.dicTabelSchemaList[ENG_CMN] = new TableSchemaConfig(CmnPrimaryKey, CmnColumnInPrimaryKey);

			IList<string> CmonPrimaryKey = new List<string>();
			IList<string> CmonColumnInPrimaryKey = new List<string>();
			CmonPrimaryKey.Add(CIO_CLM_SIGNAL_ID);
			CmonColumnInPrimaryKey.Add(CMN_CLM_FILE_ID);
			this.dicTabelSchemaList[REF_CMN] = new TableSchemaConfig(CmonPrimaryKey, CmonColumnInPrimaryKey);

			IList<string> DeviceCommonPrimaryKey = new List<string>();
			IList<string> DeviceCommonColumnInPrimaryKey = new List<string>();
			DeviceCommonPrimaryKey.Add(CIO_CLM_SIGNAL_ID);
			DeviceCommonColumnInPrimaryKey.Add(CMN_CLM_FILE_ID);
			this.dicTabelSchemaList[REF_DEVICE_CMN] = new TableSchemaConfig(DeviceCommonPrimaryKey, DeviceCommonColumnInPrimaryKey);

			IList<string> DtllPrimaryKey = new List<string>();
			IList<string> DtllColumnInPrimaryKey = new List<string>();
			DtllPrimaryKey.Add(CIO_CLM_SIGNAL_ID);
			DtllColumnInPrimaryKey.Add(CMN_CLM_FILE_ID);
			// All eight tables now have a schema entry, so GetPrimaryKeyNameList accepts any of
			// the eight names.
			this.dicTabelSchemaList[REF_DETAIL2] = new TableSchemaConfig(DtllPrimaryKey, DtllColumnInPrimaryKey);
		}

		/// <summary>
		/// MappingRelation（テーブルの関連定義リスト）をfillする。
		/// </summary>
		private void FillRelation()
		{
			// Rel1 to Rel7 join ENG_SCIO_FILEINDEX to each of the seven other tables on FILE_ID.
			// Every data table carries FILE_ID as its second column.
			mappingRelation.Add(new TableRelationConfiguration("Rel1", ENG_FILEINDEX, CMN_CLM_FILE_ID, ENG_PROGRAM, CMN_CLM_FILE_ID));
			mappingRelation.Add(new TableRelationConfiguration("Rel2", ENG_FILEINDEX, CMN_CLM_FILE_ID, ENG_COMMUNICATION, CMN_CLM_FILE_ID));
			mappingRelation.Add(new TableRelationConfiguration("Rel3", ENG_FILEINDEX, CMN_CLM_FILE_ID, ENG_PROFINET, CMN_CLM_FILE_ID));
			mappingRelation.Add(new TableRelationConfiguration("Rel4", ENG_FILEINDEX, CMN_CLM_FILE_ID, ENG_CMN, CMN_CLM_FILE_ID));
			mappingRelation.Add(new TableRelationConfiguration("Rel5", ENG_FILEINDEX, CMN_CLM_FILE_ID, REF_CMN, CMN_CLM_FILE_ID));
			mappingRelation.Add(new TableRelationConfiguration("Rel6", ENG_FILEINDEX, CMN_CLM_FILE_ID, REF_DEVICE_CMN, CMN_CLM_FILE_ID));
			mappingRelation.Add(new TableRelationConfiguration("Rel7", ENG_FILEINDEX, CMN_CLM_FILE_ID, REF_DETAIL2, CMN_CLM_FILE_ID));

			// Rel11 joins the communication and PROFINET tables on COMMUNICATION_ID, the column
			// both tables start with.
			mappingRelation.Add(new TableRelationConfiguration("Rel11", ENG_COMMUNICATION, COM_CLM_COMMUNICATION_ID, ENG_PROFINET, COM_CLM_COMMUNICATION_ID));
			// Rel21 to Rel23 join ENG_SCIO_CMN to each REF_ signal table on SIGNAL_ID.
			mappingRelation.Add(new TableRelationConfiguration("Rel21", ENG_CMN, CIO_CLM_SIGNAL_ID, REF_CMN, CIO_CLM_SIGNAL_ID));
			mappingRelation.Add(new TableRelationConfiguration("Rel22", ENG_CMN, CIO_CLM_SIGNAL_ID, REF_DEVICE_CMN, CIO_CLM_SIGNAL_ID));
			mappingRelation.Add(new TableRelationConfiguration("Rel23", ENG_CMN, CIO_CLM_SIGNAL_ID, REF_DETAIL2, CIO_CLM_SIGNAL_ID));
		}

		/// <summary>
		/// mappingColumn2ColumnInfoForDB（カラム名と ColumnInfoListのマッピング情報 .Databaseへ保存するときに使用）をfillする。
		/// </summary>
		private void FillMappingColumnName2ColumnInfoForDB()
		{
			// カラム名と ColumnInfoList のマッピング情報作成
			foreach (string tableName in this.mappingTableName2ColumnInfo.Keys)
			{
				// Flattens every table's columns into one map keyed by name. FILE_ID, for example,
				// occurs in all eight tables yet ends up as a single entry.
				foreach (ColumnInfo columnInfo in this.mappingTableName2ColumnInfo[tableName])
				{
					// Indexer assignment overwrites, so for a shared name the ColumnInfo from
					// whichever table is enumerated last survives. Every shared name has the same
					// type in each table that declares it, so the type returned does not depend on
					// which one wins.
					this.mappingColumn2ColumnInfoForDB[columnInfo.Name] = columnInfo;
				}
			}
		}

		/// <summary>
		/// mappingColumn2ColumnInfoForCollection（カラムInfo と ColumnInfoListのマッピング情報 .Collectionへ保存するときに使用）
		/// をfillする。
		/// </summary>
		/// <remarks>使用ロジックよりdictionary化されているので注意!!</remarks>
		private void FillMappingColumnName2ColumnInfoForCollection()
		{
			//Dictionary情報を初期化
			foreach (CommunicationDataType comData in Enum.GetValues(typeof(CommunicationDataType)))
			{
				// Adds one empty dictionary per enum value. Later code can then index any value
				// without checking for a missing key, and a type with no tables still yields an
				// empty copy from GetColumnName2ColumnDicForCollection.
				this.columnInfoDictionariesForCollection.Add(comData, new Dictionary<string, ColumnInfo>());
			}

			// カラム名と ColumnInfoList のマッピング情報作成
			foreach (string tableName in this.mappingTableName2ColumnInfo.Keys)
			{
				// The file index has no data type in tableName2CommunicationDataType, so it must
				// be skipped before the lookup below.
				if (tableName == ENG_FILEINDEX)
				{
					continue;
				}

				// Several tables merge into one dictionary per type. For example,
				// ENG_SCIO_COMMUNICATION and ENG_SCIO_PROFINET both feed CommunicationDefinitions.
				CommunicationDataType comData = this.tableName2CommunicationDataType[tableName];

				//通信データ一覧取得用Indexカラムを作成
				foreach (ColumnInfo columnInfo in this.mappingTableName2ColumnInfo[tableName])
				{
					//PrimarykeyはGetPrimarykeyColumnInfoから取得するのでClm_info_dicが不要

					if (columnInfo.Name.Equals(CMN_CLM_FILE_ID) ||
						columnInfo.Name.Equals(PGM_CLM_PROGRAM_ID) ||
						columnInfo.Name.Equals(COM_CLM_COMMUNICATION_ID) ||
						columnInfo.Name.Equals(CIO_CLM_SIGNAL_ID))
					{
						// FILE_ID and the three id columns are left out, because
						// GetPrimaryKeyColumnInfo supplies the id columns. Example:
						// ENG_SCIO_PROGRAM's twenty columns leave eighteen in the
						// ProgramDefinitions dictionary.
						continue;
					}

					if (this.columnInfoDictionariesForCollection[comData].ContainsKey(columnInfo.Name))
					{
						this.columnInfoDictionariesForCollection[comData].Add(columnInfo.Name, columnInfo);
					}
					// Dictionary.Add throws ArgumentException on a repeated key. Column names must
					// therefore stay unique across all tables of one data type, apart from the
					// skipped ones. The current tables keep that rule: the four signal tables
					// share only SIGNAL_ID and FILE_ID.
					this.columnInfoDictionariesForCollection[comData].Add(columnInfo.Name, columnInfo);
				}
			}
		}

		/// <summary>
		/// Map情報（Table名と通信データTypeとのマッピング情報）をfillする。
		/// </summary>
		private void FillTableName2CommunicationDataType()
		{
			// Add throws on a repeated table name, so each table can be listed only once.
			// ENG_SCIO_FILEINDEX is absent, which makes GetCommunicationDataType reject it and
			// makes the collection fill skip it.
			this.tableName2CommunicationDataType.Add(
				ENG_PROGRAM, CommunicationDataType.ProgramDefinitions);
			this.tableName2CommunicationDataType.Add(
				ENG_COMMUNICATION, CommunicationDataType.CommunicationDefinitions);
			// PROFINET shares CommunicationDefinitions with the communication table.
			this.tableName2CommunicationDataType.Add(
				ENG_PROFINET, CommunicationDataType.CommunicationDefinitions);
			this.tableName2CommunicationDataType.Add(
				ENG_CMN, CommunicationDataType.SignalDefinitions);
			// The three REF_ tables share SignalDefinitions with ENG_SCIO_CMN, giving that type
			// four tables.
			this.tableName2CommunicationDataType.Add(
				REF_CMN, CommunicationDataType.SignalDefinitions);
			this.tableName2CommunicationDataType.Add(
				REF_DEVICE_CMN, CommunicationDataType.SignalDefinitions);
			this.tableName2CommunicationDataType.Add(
				REF_DETAIL2, CommunicationDataType.SignalDefinitions);
		}
		#endregion

		#endregion
	}
}
