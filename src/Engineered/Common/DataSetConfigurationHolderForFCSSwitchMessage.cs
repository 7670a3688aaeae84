/*
 * Holds a fixed, in-memory description of the tables used for switch and message engineering data:
 * one file index table, one common table, six display tables (switch GS, switch CS, process data,
 * operator guide, event, annunciator) and two user/group tables, each with typed columns. The
 * constructor builds every map in one fixed order. It stores the per-table column lists first. It
 * then derives from them a column-to-tables map and a single ColumnInfo per column name, adds key
 * schemas and relations, and finally builds per-message-type maps from data-model parameter names
 * to those same ColumnInfo objects. The public methods leave the maps unchanged: they report the
 * common table name, a registered table's primary keys, or the subset of tables and columns that
 * belongs to one FCSSwitchMessageType. Many constants share one string, so equally named columns
 * in different tables collapse into one entry in every map keyed by column name.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Collection;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.FCSSwitchMessage;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{
    /// <summary>
    /// 適化スイッチ・メッセージプロセスSI間IF
    /// データセット定義ホルダー
    /// </summary>
    [Serializable]
    [DataContract]
    public class DataSetConfigurationHolderForFCSSwitchMessage : IDataSetConfigurationHolder
    {
        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF
        /// </summary>
        public static readonly DataSetConfigurationVersion CurrentDataSetConfigurationVersion = new DataSetConfigurationVersion(1, 7, 0, "");

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF
        /// </summary>
        public const string Name = "DataSetConfigurationHolderForFCSSwitchMessage";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのTable
        /// 固定部_ファイル管理
        /// </summary>
        public const string ENG_SYS_FILE_INDEX = "ENG_SYS_FILE_INDEX";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのTable
        /// システム共通部
        /// </summary>
        public const string ENG_SYS_CMN = "ENG_SYS_CMN";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのTable
        /// スイッチ/GS計器値表示（トップガイド）
        /// </summary>
        public const string ENG_SYS_SW_GS = "ENG_SYS_SW_GS";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのTable
        /// スイッチ/CS計器制御表示（トップガイド）
        /// </summary>
        public const string ENG_SYS_SW_CS = "ENG_SYS_SW_CS";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのTable
        /// メッセージ/プロセスデータ表示（オペレーション＆モニタガイド）
        /// </summary>
        public const string ENG_SYS_MSG_PR = "ENG_SYS_MSG_PR";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのTable
        /// メッセージ/オペレータガイド表示（オペレーション＆モニタガイド）
        /// </summary>
        public const string ENG_SYS_MSG_OG = "ENG_SYS_MSG_OG";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのTable
        /// メッセージ/イベント表示（オペレーション＆モニタガイド）
        /// </summary>
        public const string ENG_SYS_MSG_EV = "ENG_SYS_MSG_EV";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのTable
        /// メッセージ/アナンシエータ表示（アナンシエータガイド）
        /// </summary>
        public const string ENG_SYS_MSG_AN = "ENG_SYS_MSG_AN";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのTable
        /// オペレーションガイド表示
        /// </summary>
        public const string ENG_SYS_MSG_OG_USERS_GROUPS = "ENG_SYS_MSG_OG_USERS_GROUPS";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのTable
        /// アナンシエータガイド
        /// </summary>
        public const string ENG_SYS_MSG_AN_USERS_GROUPS = "ENG_SYS_MSG_AN_USERS_GROUPS";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// </summary>
        public const string COMMON_FILE_ID = "FILE_ID";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// </summary>
        public const string COMMON_IO_MODULE_ID = "IO_MODULE_ID";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// 固定部_ファイル管理
        /// </summary>
        public const string ENG_FIX_REPOSITORY_RELATIVE_PATH = "REPOSITORY_RELATIVE_PATH";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// 固定部_ファイル管理
        /// </summary>
        public const string ENG_FIX_CHANGE_SET_ID = "CHANGE_SET_ID";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// システム共通部
        /// </summary>
        public const string ENG_CMN_SYSTEM_PROJECT_ID = "SYSTEM_PROJECT_ID";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// システム共通部
        /// </summary>
        public const string ENG_CMN_STATION_NAME = "STATION_NAME";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// システム共通部
        /// </summary>
        public const string ENG_CMN_ELEMENT_NUMBER_STR = "ELEMENT_NUMBER_STR";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// システム共通部
        /// </summary>
        public const string ENG_CMN_ELEMENT_NUMBER_D = "ELEMENT_NUMBER_D";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// システム共通部
        /// </summary>
        public const string ENG_CMN_TAG_NAME = "TAG_NAME";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// システム共通部
        /// </summary>
        public const string ENG_CMN_TAG_COMMENT = "TAG_COMMENT";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// システム共通部
        /// </summary>
        public const string ENG_CMN_TYPE = "TYPE";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// スイッチ/GS計器値表示（トップガイド）
        /// </summary>
        public const string ENG_GS_SWPOSITION = "SWPOSITION";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// スイッチ/GS計器値表示（トップガイド）
        /// </summary>
        public const string ENG_GS_LABEL = "LABEL";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// スイッチ/GS計器値表示（トップガイド）
        /// </summary>
        public const string ENG_GS_COLOR1 = "COLOR1";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// スイッチ/GS計器値表示（トップガイド）
        /// </summary>
        public const string ENG_GS_COLOR2 = "COLOR2";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// スイッチ/GS計器値表示（トップガイド）
        /// </summary>
        public const string ENG_GS_SECURITY = "SECURITY";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// スイッチ/GS計器値表示（トップガイド）
        /// </summary>
        public const string ENG_GS_TAGMARK = "TAGMARK";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// スイッチ/GS計器値表示（トップガイド）
        /// </summary>
        public const string ENG_GS_UPPERWINDOW = "UPPERWINDOW";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// スイッチ/GS計器値表示（トップガイド）
        /// </summary>
        public const string ENG_GS_HELP = "HELP";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// スイッチ/CS計器値表示（トップガイド）
        /// </summary>
        public const string ENG_CS_SWPOSITION = "SWPOSITION";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// スイッチ/CS計器値表示（トップガイド）
        /// </summary>
        public const string ENG_CS_LABEL = "LABEL";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// スイッチ/CS計器値表示（トップガイド）
        /// </summary>
        public const string ENG_CS_COLOR1 = "COLOR1";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// スイッチ/CS計器値表示（トップガイド）
        /// </summary>
        public const string ENG_CS_COLOR2 = "COLOR2";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// スイッチ/CS計器値表示（トップガイド）
        /// </summary>
        public const string ENG_CS_SECURITY = "SECURITY";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// スイッチ/CS計器値表示（トップガイド）
        /// </summary>
        public const string ENG_CS_TAGMARK = "TAGMARK";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// スイッチ/CS計器値表示（トップガイド）
        /// </summary>
        public const string ENG_CS_UPPERWINDOW = "UPPERWINDOW";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// スイッチ/CS計器値表示（トップガイド）
        /// </summary>
        public const string ENG_CS_HELP = "HELP";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// メッセージ/プロセスデータ表示（オペレーション＆モニタガイド）
        /// </summary>
        public const string ENG_PR_DATA1 = "DATA1";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// メッセージ/プロセスデータ表示（オペレーション＆モニタガイド）
        /// </summary>
        public const string ENG_PR_FORMAT1 = "FORMAT1";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// メッセージ/プロセスデータ表示（オペレーション＆モニタガイド）
        /// </summary>
        public const string ENG_PR_DATA2 = "DATA2";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// メッセージ/プロセスデータ表示（オペレーション＆モニタガイド）
        /// </summary>
        public const string ENG_PR_FORMAT2 = "FORMAT2";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// メッセージ/プロセスデータ表示（オペレーション＆モニタガイド）
        /// </summary>
        public const string ENG_PR_DATA3 = "DATA3";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// メッセージ/プロセスデータ表示（オペレーション＆モニタガイド）
        /// </summary>
        public const string ENG_PR_FORMAT3 = "FORMAT3";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// メッセージ/オペレータガイド表示（オペレーション＆モニタガイド）
        /// </summary>
        public const string ENG_OG_COLOR = "COLOR";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// メッセージ/オペレータガイド表示（オペレーション＆モニタガイド）
        /// </summary>
        public const string ENG_OG_RELATEDWINDOWNAME = "RELATEDWINDOWNAME";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのDBColumn
        /// </summary>
        public const string ENG_OG_ALM_TAG_ID = "ALARM_TAG_ID";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのDBColumn
        /// </summary>
        public const string ENG_OG_ALM_TAG_NAME = "TAG_NAME";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのDBColumn
        /// </summary>
        public const string ENG_OG_ALM_MODEL = "MODEL";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのDBColumn
        /// </summary>
        public const string ENG_OG_ALM_STATUS = "ALARM_STATUS";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのDBColumn
        /// </summary>
        public const string ENG_OG_ALM_PROFILE_REVISION = "ALARM_PROFILE_REVISION";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのDBColumn
        /// </summary>
        public const string ENG_OG_ALM_DETECTION = "DETECTION";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのDBColumn
        /// </summary>
        public const string ENG_OG_ALM_PROFILE_ID = "ALARM_PROFILE_ID";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのDBColumn
        /// </summary>
        public const string ENG_OG_ALM_PRIORITY = "ALARM_PRIORITY";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのDBColumn
        /// </summary>
        public const string ENG_OG_ALM_USER = "ALARM_USER";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのDBColumn
        /// </summary>
        public const string ENG_OG_ALM_PURPOSE = "PURPOSE";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのDBColumn
        /// </summary>
        public const string ENG_OG_ALM_CONSEQUENCE = "CONSEQUENCE";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのDBColumn
        /// </summary>
        public const string ENG_OG_ALM_TIME_TO_RESPOND = "TIME_TO_RESPOND";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのDBColumn
        /// </summary>
        public const string ENG_OG_ALM_GUIDANCE = "GUIDANCE";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのDBColumn
        /// </summary>
        public const string ENG_OG_ALM_AUTO_CLEAR = "AUTO_CLEAR";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのDBColumn
        /// </summary>
        public const string ENG_OG_ALM_MNTR_DNY_USER = "MONITORING_DENIED_USER";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのDBColumn
        /// </summary>
        public const string ENG_OG_ALM_MNTR_DNY_USER_G = "MONITORING_DENIED_USER_G";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのDBColumn
        /// </summary>
        public const string ENG_OG_ALM_ACK_DNY_USER = "ACKNOWLEDGEMENT_DENIED_USER";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのDBColumn
        /// </summary>
        public const string ENG_OG_ALM_ACK_DNY_USER_G = "ACKNOWLEDGEMENT_DENIED_USER_G";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのDBColumn
        /// </summary>
        public const string ENG_OG_ALM_MNL_RST_PRMT_USER = "MANUAL_RESET_PERMITTED_USER";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのDBColumn
        /// </summary>
        public const string ENG_OG_ALM_MNL_RST_PRMT_USER_G = "MANUAL_RESET_PERMITTED_USER_G";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのDBColumn
        /// </summary>
        public const string ENG_OG_ALM_MNL_RST_DNY_USER = "MANUAL_RESET_DENIED_USER";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのDBColumn
        /// </summary>
        public const string ENG_OG_ALM_MNL_RST_DNY_USER_G = "MANUAL_RESET_DENIED_USER_G";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのDBColumn
        /// </summary>
        public const string ENG_OG_ALM_GROUP = "ALARM_GROUP";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのDBColumn
        /// </summary>
        public const string ENG_OG_ALM_SHELVING = "SHELVING";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// メッセージ/イベント表示（オペレーション＆モニタガイド）
        /// </summary>
        public const string ENG_EV_SIGNALNAME = "SIGNALNAME";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// メッセージ/イベント表示（オペレーション＆モニタガイド）
        /// </summary>
        public const string ENG_EV_DESTINATIONTAGNAME = "DESTINATIONTAGNAME";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// メッセージ/イベント表示（オペレーション＆モニタガイド）
        /// </summary>
        public const string ENG_EV_PARAMETER2 = "PARAMETER2";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// メッセージ/アナンシエータ表示（アナンシエータガイド）
        /// </summary>
        public const string ENG_AN_SWPOSITION = "SWPOSITION";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// メッセージ/アナンシエータ表示（アナンシエータガイド）
        /// </summary>
        public const string ENG_AN_LABEL = "LABEL";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// メッセージ/アナンシエータ表示（アナンシエータガイド）
        /// </summary>
        public const string ENG_AN_SECURITY = "SECURITY";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// メッセージ/アナンシエータ表示（アナンシエータガイド）
        /// </summary>
        public const string ENG_AN_TAGMARK = "TAGMARK";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// メッセージ/アナンシエータ表示（アナンシエータガイド）
        /// </summary>
        public const string ENG_AN_ALARMLEVEL = "ALARMLEVEL";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// メッセージ/アナンシエータ表示（アナンシエータガイド）
        /// </summary>
        public const string ENG_AN_UPPERWINDOW = "UPPERWINDOW";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// メッセージ/アナンシエータ表示（アナンシエータガイド）
        /// </summary>
        public const string ENG_AN_HELP = "HELP";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// メッセージ/アナンシエータ表示（アナンシエータガイド）
        /// </summary>
        public const string ENG_AN_UPPEREQUIPMENT = "UPPEREQUIPMENT";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのDBColumn
        /// </summary>
        public const string ENG_AN_ALM_TAG_ID = "ALARM_TAG_ID";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのDBColumn
        /// </summary>
        public const string ENG_AN_ALM_TAG_NAME = "TAG_NAME";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのDBColumn
        /// </summary>
        public const string ENG_AN_ALM_MODEL = "MODEL";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのDBColumn
        /// </summary>
        public const string ENG_AN_ALM_STATUS = "ALARM_STATUS";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのDBColumn
        /// </summary>
        public const string ENG_AN_ALM_PROFILE_REVISION = "ALARM_PROFILE_REVISION";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのDBColumn
        /// </summary>
        public const string ENG_AN_ALM_DETECTION = "DETECTION";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのDBColumn
        /// </summary>
        public const string ENG_AN_ALM_PROFILE_ID = "ALARM_PROFILE_ID";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのDBColumn
        /// </summary>
        public const string ENG_AN_ALM_PRIORITY = "ALARM_PRIORITY";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのDBColumn
        /// </summary>
        public const string ENG_AN_ALM_TAG_MARK_COLOR = "TAG_MARK_COLOR";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのDBColumn
        /// </summary>
        public const string ENG_AN_ALM_USER = "ALARM_USER";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのDBColumn
        /// </summary>
        public const string ENG_AN_ALM_PURPOSE = "PURPOSE";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのDBColumn
        /// </summary>
        public const string ENG_AN_ALM_CONSEQUENCE = "CONSEQUENCE";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのDBColumn
        /// </summary>
        public const string ENG_AN_ALM_TIME_TO_RESPOND = "TIME_TO_RESPOND";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのDBColumn
        /// </summary>
        public const string ENG_AN_ALM_GUIDANCE = "GUIDANCE";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのDBColumn
        /// </summary>
        public const string ENG_AN_ALM_AUTO_CLEAR = "AUTO_CLEAR";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのDBColumn
        /// </summary>
        public const string ENG_AN_ALM_MNTR_DNY_USER = "MONITORING_DENIED_USER";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのDBColumn
        /// </summary>
        public const string ENG_AN_ALM_MNTR_DNY_USER_G = "MONITORING_DENIED_USER_G";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのDBColumn
        /// </summary>
        public const string ENG_AN_ALM_ACK_DNY_USER = "ACKNOWLEDGEMENT_DENIED_USER";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのDBColumn
        /// </summary>
        public const string ENG_AN_ALM_ACK_DNY_USER_G = "ACKNOWLEDGEMENT_DENIED_USER_G";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのDBColumn
        /// </summary>
        public const string ENG_AN_ALM_MNL_RST_PRMT_USER = "MANUAL_RESET_PERMITTED_USER";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのDBColumn
        /// </summary>
        public const string ENG_AN_ALM_MNL_RST_PRMT_USER_G = "MANUAL_RESET_PERMITTED_USER_G";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのDBColumn
        /// </summary>
        public const string ENG_AN_ALM_MNL_RST_DNY_USER = "MANUAL_RESET_DENIED_USER";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのDBColumn
        /// </summary>
        public const string ENG_AN_ALM_MNL_RST_DNY_USER_G = "MANUAL_RESET_DENIED_USER_G";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのDBColumn
        /// </summary>
        public const string ENG_AN_ALM_GROUP = "ALARM_GROUP";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのDBColumn
        /// </summary>
        public const string ENG_AN_ALM_SHELVING = "SHELVING";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// オペレーションガイド
        /// </summary>
        public const string ENG_ALMUG_USERS_GROUPS_ID = "USERS_GROUPS_ID";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// オペレーションガイド
        /// </summary>
        public const string ENG_ALMUG_USERS_GROUPS_VALUE = "USERS_GROUPS_VALUE";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// オペレーションガイド
        /// </summary>
        public const string ENG_OG_USERS_GROUPS_ID = "USERS_GROUPS_ID";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// オペレーションガイド
        /// </summary>
        public const string ENG_OG_USERS_GROUPS_VALUE = "USERS_GROUPS_VALUE";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// アナンシエータガイド
        /// </summary>
        public const string ENG_AN_USERS_GROUPS_ID = "USERS_GROUPS_ID";

        /// <summary>
        /// 適化スイッチ・メッセージプロセスSI間IF エンジニアリングレファレンスのColumn
        /// アナンシエータガイド
        /// </summary>
        public const string ENG_AN_USERS_GROUPS_VALUE = "USERS_GROUPS_VALUE";

        /// <summary>
        /// テーブルName毎のカラムリスト
        /// </summary>
        [DataMember]
        public Dictionary<string, IList<ColumnInfo>> mappingTableName2ColumnInfo { get; private set; }

        /// <summary>
        /// [カラム名, テーブル名]
        /// </summary>
        [DataMember]
        public Dictionary<string, IList<string>> mappingColumn2TableName { get; private set; }

        /// <summary>
        /// [テーブル名, テーブルスキーマ定義]
        /// </summary>
        [DataMember]
        public Dictionary<string, TableSchemaConfig> dicTabelSchemaList { get; private set; }

        /// <summary>
        /// [関係名, 関係定義]
        /// </summary>
        [DataMember]
        public IList<TableRelationConfiguration> mappingRelation { get; private set; }

        /// <summary>
        /// [カラム名, カラム情報(DB)]
        /// </summary>
        [DataMember]
        public Dictionary<string, ColumnInfo> mappingColumn2ColumnInfoForDB { get; private set; }

        /// <summary>
        /// [カラム名, カラム情報(Collection)]
        /// </summary>
        [DataMember]
        public Dictionary<string, ColumnInfo> mappingColumn2ColumnInfoForCollection { get; private set; }

        /// <summary>
        /// バージョン
        /// </summary>
        [DataMember]
        public DataSetConfigurationVersion Version { get; private set; }

        /// <summary>
        /// [適化メッセージ・切替え制御のタイプ, [key1:DBのテーブル名, [key2:データモデルのパラメータ 名前(GS_IOM.xml等のカラム相当) ,DBのカラム]]
        /// </summary>
        public IDictionary<FCSSwitchMessageType, IDictionary<string, IDictionary<string, ColumnInfo>>> mappingType2DataModelParamNameDBColumn { get; private set; }

        /// <summary>
        /// [適化メッセージ・切替え制御のタイプ, ChildTableList]
        /// </summary>
        public IDictionary<FCSSwitchMessageType, IList<string>> mappingType2ChildTableList { get; private set; }

        /// <summary>
        /// ユーザー、ユーザーグループ 参照中テーブル 検索用キーセット
        /// </summary>
        [DataMember]
        public HashSet<string> referingUsersGroupsTableColumnSet { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DataSetConfigurationHolderForFCSSwitchMessage()
        {
            // Each collection is created before any Fill call because those methods add into these
            // instances rather than assigning new ones. referingUsersGroupsTableColumnSet is the
            // exception: it is created inside FillReferingUsersGroupsTableColumnSet itself, so it
            // stays unset until that call runs.
            mappingTableName2ColumnInfo = new Dictionary<string, IList<ColumnInfo>>();
            mappingColumn2TableName = new Dictionary<string, IList<string>>();
            dicTabelSchemaList = new Dictionary<string, TableSchemaConfig>();
            mappingRelation = new List<TableRelationConfiguration>();
            mappingColumn2ColumnInfoForDB = new Dictionary<string, ColumnInfo>();
            mappingColumn2ColumnInfoForCollection = new Dictionary<string, ColumnInfo>();
            // Version takes CurrentDataSetConfigurationVersion, the only value the code of this
            // class assigns to it, since its setter is private.
            Version = CurrentDataSetConfigurationVersion;
            // Unlike the maps above, this dictionary and the child-table dictionary on the next
            // line have no DataMember attribute, so data-contract serialization of the holder
            // leaves them out. Their contents come only from
            // FillmappingDBColumnDataModelParameterName and FillmappingType2ChildTableList.
            mappingType2DataModelParamNameDBColumn = new Dictionary<FCSSwitchMessageType, IDictionary<string, IDictionary<string, ColumnInfo>>>();
            mappingType2ChildTableList = new Dictionary<FCSSwitchMessageType, IList<string>>();

            // FillTable2Column must run first. It is the single place where tables and their typed
            // columns are defined, and the next calls enumerate mappingTableName2ColumnInfo to
            // derive the column-to-table map and the column-name-to-ColumnInfo map.
            FillTable2Column();
            // Runs after FillTable2Column because it walks the column lists already stored there.
            // Called earlier, it would find an empty dictionary and leave mappingColumn2TableName
            // empty without any error.
            FillColumm2Table();
            // FillTableSchemaConfig and FillRelation use constant names only and read none of the
            // other maps, so their position in this order does not matter. GetRootTable and
            // GetPrimaryKeyNameList depend on the schemas stored here, and GetRootTable indexes
            // the common table's schema directly.
            FillTableSchemaConfig();
            FillRelation();
            // Builds the name-to-ColumnInfo map from the same column lists. It throws during
            // construction if two tables declare one column name with ColumnInfo values that are
            // not Equal, so changing a shared column's definition in one table alone stops the
            // holder from being built.
            FillMappingColumnName2ColumnInfoForDB();
            // Adds nothing, so mappingColumn2ColumnInfoForCollection remains the empty dictionary
            // created above, even though it is still a serialized member.
            FillMappingColumnName2ColumnInfoForCollection();
            // Fills the set of column names that hold user and user-group references. It reads no
            // other map, but it must run before anything uses referingUsersGroupsTableColumnSet,
            // which is unset until this point.
            FillReferingUsersGroupsTableColumnSet();
            // Must follow FillMappingColumnName2ColumnInfoForDB. Every entry it adds is fetched
            // from mappingColumn2ColumnInfoForDB through the indexer, which throws
            // KeyNotFoundException for a name not yet present, so swapping these two calls makes
            // construction fail at the first lookup.
            FillmappingDBColumnDataModelParameterName();
            // Independent of the other maps. It records, for each of the six message types handled
            // here, the one display table that belongs to that type.
            FillmappingType2ChildTableList();
        }

        /// <summary>
        /// ルートテーブル名 取得
        /// </summary>
        /// <param name="ColumnInPramaryKeys">プライマリーキーに含まれるカラム名</param>
        /// <returns>ルートテーブル名</returns>
        [SuppressMessage("Microsoft.Design", "CA1021:OutParametersMayNotBeUsed", MessageId = "1#", Justification = "For out parameter")]
        public string GetRootTable(string ColumnInPramaryKeys)
        {
            // 共通部のプライマリーキーリストからカラム名と一致するキーを探す
            foreach (string key in dicTabelSchemaList[DataSetConfigurationHolderForFCSSwitchMessage.ENG_SYS_CMN].PrimaryKeyList)
            {
                // The string == operator makes this an ordinal, case-sensitive comparison against
                // the common table's key list, FILE_ID then ELEMENT_NUMBER_D, as set in
                // FillTableSchemaConfig. For example, "ELEMENT_NUMBER_D" matches on the second
                // pass, while "element_number_d" matches nothing.
                if (key == ColumnInPramaryKeys)
                {
                    // The common table is the only possible answer. No other table's keys are
                    // consulted, even though every display table carries the same two key columns.
                    return DataSetConfigurationHolderForFCSSwitchMessage.ENG_SYS_CMN;
                }
            }
            // Any name outside the common table's two keys ends here with NotFoundException rather
            // than a null return. This includes null, which equals no key, and a non-key column
            // such as TAG_NAME.
            throw new NotFoundException();
        }

        /// <summary>
        /// ファイル管理テーブル名を取得する
        /// </summary>
        /// <returns>ファイル管理テーブル名</returns>
        public String GetFileIndexTableName()
        {
            // ファイル管理テーブル名は流動で作られないので、定数を設定する
            return "ENG_FBP_FILEINDEX";
        }

        /// <summary>
        /// 共通テーブル名を取得する
        /// </summary>
        /// <returns>共通テーブル名</returns>
        public String GetCommonTableName()
        {
            // Returns the same constant that GetMappingTable2Column always includes in its result
            // and that appears as the first table of relations Rel2 to Rel13.
            return DataSetConfigurationHolderForFCSSwitchMessage.ENG_SYS_CMN;
        }

        /// <summary>
        /// プライマリキー名リスト取得
        /// </summary>
        /// <param name="tableName">テーブル名</param>
        /// <returns>プライマリキー名リスト</returns>
        [SuppressMessage("Microsoft.Design", "CA1021:OutParametersMayNotBeUsed", MessageId = "1#", Justification = "For out parameter")]
        public IList<string> GetPrimaryKeyNameList(string tableName)
        {
            // Null and the empty string are both rejected here, and both are reported as
            // ArgumentNullException naming tableName, so callers cannot tell the two cases apart
            // by exception type.
            if (string.IsNullOrEmpty(tableName))
            {
                throw new ArgumentNullException("tableName");
            }
            TableSchemaConfig schema;
            // TryGetValue turns a missing table into an exception whose message carries the
            // requested name. The names that succeed are the ten ENG_SYS_* table constants stored
            // by FillTableSchemaConfig, compared case-sensitively by the default string comparer.
            if (!dicTabelSchemaList.TryGetValue(tableName, out schema))
            {
                // The message is "Not found table. TableName=" joined to the requested name;
                // tableName cannot be null here, because the check above has already thrown for
                // null.
                throw new KeyNotFoundException("Not found table. TableName=" + tableName);
            }
            // For the common table and each display table, the list was built from FILE_ID then
            // ELEMENT_NUMBER_D. The two user/group tables were built from USERS_GROUPS_ID alone,
            // and the file index table from FILE_ID alone.
            return schema.PrimaryKeyList;
        }

        /// <summary>
        /// 定義ホルダー名を取得する
        /// </summary>
        /// <returns>定義ホルダー名</returns>
        public string GetName()
        {
            // Returns the Name constant, which spells the class name as a string.
            return Name;
        }

        /// <summary>
        /// テーブル、コラム関係定義Map取得
        /// </summary>
        /// <param name="type">適化メッセージ・切替え制御のタイプ</param>
        /// <returns>テーブル、コラム関係定義のディクショナリ</returns>
        public IDictionary<string, IList<ColumnInfo>> GetMappingTable2Column(FCSSwitchMessageType type)
        {
            // A new dictionary is built on every call, so adding or removing keys in the result
            // does not affect the holder. The column lists placed in it are the holder's own list
            // objects taken from mappingTableName2ColumnInfo, so changing a list's contents does.
            Dictionary<string, IList<ColumnInfo>> result = new Dictionary<string, IList<ColumnInfo>>();
            // 共通テーブル
            result.Add(DataSetConfigurationHolderForFCSSwitchMessage.ENG_SYS_CMN, mappingTableName2ColumnInfo[DataSetConfigurationHolderForFCSSwitchMessage.ENG_SYS_CMN]);
            // The common table entry is added for every type before this switch. Each case then
            // adds that type's display table, and MSG_OG and MSG_AN also add their user/group
            // table. Four of the six types therefore give two entries and those two give three.
            switch (type)
            {
                case FCSSwitchMessageType.SW_GS:
                    // For SW_GS the result is exactly ENG_SYS_CMN plus ENG_SYS_SW_GS, the same two
                    // tables that FillmappingDBColumnDataModelParameterName gives parameter maps
                    // for under this type.
                    result.Add(DataSetConfigurationHolderForFCSSwitchMessage.ENG_SYS_SW_GS, mappingTableName2ColumnInfo[DataSetConfigurationHolderForFCSSwitchMessage.ENG_SYS_SW_GS]);
                    break;
                case FCSSwitchMessageType.SW_CS:
                    result.Add(DataSetConfigurationHolderForFCSSwitchMessage.ENG_SYS_SW_CS, mappingTableName2ColumnInfo[DataSetConfigurationHolderForFCSSwitchMessage.ENG_SYS_SW_CS]);
                    break;
                case FCSSwitchMessageType.MSG_PR:
                    result.Add(DataSetConfigurationHolderForFCSSwitchMessage.ENG_SYS_MSG_PR, mappingTableName2ColumnInfo[DataSetConfigurationHolderForFCSSwitchMessage.ENG_SYS_MSG_PR]);
                    break;
                // For MSG_OG the result holds ENG_SYS_CMN, ENG_SYS_MSG_OG and
                // ENG_SYS_MSG_OG_USERS_GROUPS. This is wider than mappingType2ChildTableList,
                // whose MSG_OG entry lists ENG_SYS_MSG_OG alone, and wider than the parameter map,
                // which has no user/group table.
                case FCSSwitchMessageType.MSG_OG:
                    result.Add(DataSetConfigurationHolderForFCSSwitchMessage.ENG_SYS_MSG_OG, mappingTableName2ColumnInfo[DataSetConfigurationHolderForFCSSwitchMessage.ENG_SYS_MSG_OG]);
                    result.Add(DataSetConfigurationHolderForFCSSwitchMessage.ENG_SYS_MSG_OG_USERS_GROUPS, mappingTableName2ColumnInfo[DataSetConfigurationHolderForFCSSwitchMessage.ENG_SYS_MSG_OG_USERS_GROUPS]);
                    break;
                case FCSSwitchMessageType.MSG_EV:
                    result.Add(DataSetConfigurationHolderForFCSSwitchMessage.ENG_SYS_MSG_EV, mappingTableName2ColumnInfo[DataSetConfigurationHolderForFCSSwitchMessage.ENG_SYS_MSG_EV]);
                    break;
                case FCSSwitchMessageType.MSG_AN:
                    // As with MSG_OG, the annunciator result includes its user/group table, so
                    // three keys are returned: ENG_SYS_CMN, ENG_SYS_MSG_AN and
                    // ENG_SYS_MSG_AN_USERS_GROUPS.
                    result.Add(DataSetConfigurationHolderForFCSSwitchMessage.ENG_SYS_MSG_AN, mappingTableName2ColumnInfo[DataSetConfigurationHolderForFCSSwitchMessage.ENG_SYS_MSG_AN]);
                    result.Add(DataSetConfigurationHolderForFCSSwitchMessage.ENG_SYS_MSG_AN_USERS_GROUPS, mappingTableName2ColumnInfo[DataSetConfigurationHolderForFCSSwitchMessage.ENG_SYS_MSG_AN_USERS_GROUPS]);
                    break;
                // A type with no case of its own returns the common table's columns only, instead
                // of throwing.
                default:
                    break;
            }
            return result;
        }

        /// <summary>
        /// テーブル、コラム関係定義
        /// </summary>
        private void FillTable2Column()
        {
            // 固定部_ファイル管理 定義
            IList<ColumnInfo> tmpColList = new List<ColumnInfo>();
            // The file id column takes its name and type from EngineeredRDBInfo rather than from
            // COMMON_FILE_ID. The same construction appears in all ten tables below, so every
            // table's file id column has the same name and type source.
            tmpColList.Add(new ColumnInfo(EngineeredRDBInfo.ENG_FBP_FILEINDEX_ColumnInfo.FileId.Name, EngineeredRDBInfo.ENG_FBP_FILEINDEX_ColumnInfo.FileId.DataType));
            // Type.GetType with a name that has no assembly part finds these System types in the
            // core library. For a misspelled name it returns null instead of throwing, and that
            // null would then be stored in the ColumnInfo.
            tmpColList.Add(new ColumnInfo(ENG_FIX_REPOSITORY_RELATIVE_PATH, System.Type.GetType("System.String")));
            // CHANGE_SET_ID is the only Int64 column of the file index table and appears in no
            // other table, so FillColumm2Table passes it with ENG_SYS_FILE_INDEX alone.
            tmpColList.Add(new ColumnInfo(ENG_FIX_CHANGE_SET_ID, System.Type.GetType("System.Int64")));
            // Indexer assignment rather than Add, so assigning a table key a second time would
            // replace its list without error. Each table constant is assigned exactly once in this
            // method.
            mappingTableName2ColumnInfo[ENG_SYS_FILE_INDEX] = tmpColList;

            // システム共通部 定義
            tmpColList = new List<ColumnInfo>();
            tmpColList.Add(new ColumnInfo(EngineeredRDBInfo.ENG_FBP_FILEINDEX_ColumnInfo.FileId.Name, EngineeredRDBInfo.ENG_FBP_FILEINDEX_ColumnInfo.FileId.DataType));
            tmpColList.Add(new ColumnInfo(ENG_CMN_SYSTEM_PROJECT_ID, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_CMN_STATION_NAME, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_CMN_ELEMENT_NUMBER_STR, System.Type.GetType("System.String")));
            // ELEMENT_NUMBER_D is the Int32 column that serves as the second key of the common and
            // display tables. ELEMENT_NUMBER_STR on the line above is a string column defined only
            // in the common table.
            tmpColList.Add(new ColumnInfo(ENG_CMN_ELEMENT_NUMBER_D, System.Type.GetType("System.Int32")));
            // TAG_NAME has the same string as ENG_OG_ALM_TAG_NAME and ENG_AN_ALM_TAG_NAME, so the
            // common, operator guide and annunciator tables share one column name. Any change must
            // keep those three ColumnInfo values Equal, or FillMappingColumnName2ColumnInfoForDB
            // throws.
            tmpColList.Add(new ColumnInfo(ENG_CMN_TAG_NAME, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_CMN_TAG_COMMENT, System.Type.GetType("System.String")));
            // TYPE is Int16 and exists only in the common table; no parameter map exposes it.
            tmpColList.Add(new ColumnInfo(ENG_CMN_TYPE, System.Type.GetType("System.Int16")));
            // The common table's list is what GetMappingTable2Column always returns under
            // ENG_SYS_CMN, whatever the message type.
            mappingTableName2ColumnInfo[ENG_SYS_CMN] = tmpColList;

            // スイッチ/GS計器値表示（トップガイド） 定義
            tmpColList = new List<ColumnInfo>();
            // Each display table repeats the file id column and ELEMENT_NUMBER_D.
            // FillTableSchemaConfig keys every display table on FILE_ID plus ELEMENT_NUMBER_D,
            // matching the common table's key.
            tmpColList.Add(new ColumnInfo(EngineeredRDBInfo.ENG_FBP_FILEINDEX_ColumnInfo.FileId.Name, EngineeredRDBInfo.ENG_FBP_FILEINDEX_ColumnInfo.FileId.DataType));
            tmpColList.Add(new ColumnInfo(ENG_CMN_ELEMENT_NUMBER_D, System.Type.GetType("System.Int32")));
            tmpColList.Add(new ColumnInfo(ENG_GS_SWPOSITION, System.Type.GetType("System.String")));
            // LABEL is numeric (Int16) in the switch tables, and the SW_GS parameter "Label"
            // points at this column. For MSG_PR, MSG_EV and MSG_OG, the parameter "Label" points
            // instead at the common table's string TAG_NAME.
            tmpColList.Add(new ColumnInfo(ENG_GS_LABEL, System.Type.GetType("System.Int16")));
            tmpColList.Add(new ColumnInfo(ENG_GS_COLOR1, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_GS_COLOR2, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_GS_SECURITY, System.Type.GetType("System.Int16")));
            tmpColList.Add(new ColumnInfo(ENG_GS_TAGMARK, System.Type.GetType("System.Int16")));
            tmpColList.Add(new ColumnInfo(ENG_GS_UPPERWINDOW, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_GS_HELP, System.Type.GetType("System.String")));
            // The GS definition; its column names, apart from the key pair and COLOR1/COLOR2, are
            // repeated in the annunciator table through the same GS constants.
            mappingTableName2ColumnInfo[ENG_SYS_SW_GS] = tmpColList;

            // スイッチ/CS計器制御表示（トップガイド） 定義
            tmpColList = new List<ColumnInfo>();
            // The CS table repeats the GS layout entry for entry. The ENG_CS_* constants hold the
            // same strings as the ENG_GS_* ones, so both tables feed the same entries of
            // mappingColumn2ColumnInfoForDB, and their ColumnInfo values must stay Equal pairwise.
            tmpColList.Add(new ColumnInfo(EngineeredRDBInfo.ENG_FBP_FILEINDEX_ColumnInfo.FileId.Name, EngineeredRDBInfo.ENG_FBP_FILEINDEX_ColumnInfo.FileId.DataType));
            tmpColList.Add(new ColumnInfo(ENG_CMN_ELEMENT_NUMBER_D, System.Type.GetType("System.Int32")));
            tmpColList.Add(new ColumnInfo(ENG_CS_SWPOSITION, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_CS_LABEL, System.Type.GetType("System.Int16")));
            tmpColList.Add(new ColumnInfo(ENG_CS_COLOR1, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_CS_COLOR2, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_CS_SECURITY, System.Type.GetType("System.Int16")));
            tmpColList.Add(new ColumnInfo(ENG_CS_TAGMARK, System.Type.GetType("System.Int16")));
            tmpColList.Add(new ColumnInfo(ENG_CS_UPPERWINDOW, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_CS_HELP, System.Type.GetType("System.String")));
            mappingTableName2ColumnInfo[ENG_SYS_SW_CS] = tmpColList;

            // メッセージ/プロセスデータ表示（オペレーション＆モニタガイド） 定義
            tmpColList = new List<ColumnInfo>();
            tmpColList.Add(new ColumnInfo(EngineeredRDBInfo.ENG_FBP_FILEINDEX_ColumnInfo.FileId.Name, EngineeredRDBInfo.ENG_FBP_FILEINDEX_ColumnInfo.FileId.DataType));
            tmpColList.Add(new ColumnInfo(ENG_CMN_ELEMENT_NUMBER_D, System.Type.GetType("System.Int32")));
            // The three DATA/FORMAT pairs are all strings and belong only to the process data
            // table. The MSG_PR parameter map later exposes them as Data1 to Data3 and Format1 to
            // Format3.
            tmpColList.Add(new ColumnInfo(ENG_PR_DATA1, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_PR_FORMAT1, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_PR_DATA2, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_PR_FORMAT2, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_PR_DATA3, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_PR_FORMAT3, System.Type.GetType("System.String")));
            // Apart from the key pair, the process data table shares no column with the other
            // tables.
            mappingTableName2ColumnInfo[ENG_SYS_MSG_PR] = tmpColList;

            // メッセージ/オペレータガイド表示（オペレーション＆モニタガイド） 定義
            tmpColList = new List<ColumnInfo>();
            tmpColList.Add(new ColumnInfo(EngineeredRDBInfo.ENG_FBP_FILEINDEX_ColumnInfo.FileId.Name, EngineeredRDBInfo.ENG_FBP_FILEINDEX_ColumnInfo.FileId.DataType));
            tmpColList.Add(new ColumnInfo(ENG_CMN_ELEMENT_NUMBER_D, System.Type.GetType("System.Int32")));
            // COLOR and RELATEDWINDOWNAME appear only in this table. From ALARM_TAG_ID on, the
            // list matches the annunciator table's alarm columns in order, except that the
            // annunciator inserts TAG_MARK_COLOR after ALARM_PRIORITY.
            tmpColList.Add(new ColumnInfo(ENG_OG_COLOR, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_OG_RELATEDWINDOWNAME, System.Type.GetType("System.String")));
            // ALARM_TAG_ID is Int32 and ALARM_PROFILE_REVISION is Int64; every other alarm column
            // is a string. Because the annunciator table uses the same names, a type change to
            // either column must be made there too, so that the shared name's ColumnInfo values
            // stay Equal.
            tmpColList.Add(new ColumnInfo(ENG_OG_ALM_TAG_ID, System.Type.GetType("System.Int32")));
            tmpColList.Add(new ColumnInfo(ENG_OG_ALM_TAG_NAME, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_OG_ALM_MODEL, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_OG_ALM_STATUS, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_OG_ALM_PROFILE_REVISION, System.Type.GetType("System.Int64")));
            tmpColList.Add(new ColumnInfo(ENG_OG_ALM_DETECTION, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_OG_ALM_PROFILE_ID, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_OG_ALM_PRIORITY, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_OG_ALM_USER, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_OG_ALM_PURPOSE, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_OG_ALM_CONSEQUENCE, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_OG_ALM_TIME_TO_RESPOND, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_OG_ALM_GUIDANCE, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_OG_ALM_AUTO_CLEAR, System.Type.GetType("System.String")));
            // These eight user and user-group columns are exactly the names collected in
            // referingUsersGroupsTableColumnSet. Renaming one here without updating that set makes
            // membership tests in the set miss the column.
            tmpColList.Add(new ColumnInfo(ENG_OG_ALM_MNTR_DNY_USER, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_OG_ALM_MNTR_DNY_USER_G, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_OG_ALM_ACK_DNY_USER, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_OG_ALM_ACK_DNY_USER_G, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_OG_ALM_MNL_RST_PRMT_USER, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_OG_ALM_MNL_RST_PRMT_USER_G, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_OG_ALM_MNL_RST_DNY_USER, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_OG_ALM_MNL_RST_DNY_USER_G, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_OG_ALM_GROUP, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_OG_ALM_SHELVING, System.Type.GetType("System.String")));
            // The operator guide list is the longest but one; the annunciator list below adds
            // eight display columns and TAG_MARK_COLOR to the same alarm columns.
            mappingTableName2ColumnInfo[ENG_SYS_MSG_OG] = tmpColList;

            // メッセージ/イベント表示（オペレーション＆モニタガイド） 定義
            tmpColList = new List<ColumnInfo>();
            tmpColList.Add(new ColumnInfo(EngineeredRDBInfo.ENG_FBP_FILEINDEX_ColumnInfo.FileId.Name, EngineeredRDBInfo.ENG_FBP_FILEINDEX_ColumnInfo.FileId.DataType));
            tmpColList.Add(new ColumnInfo(ENG_CMN_ELEMENT_NUMBER_D, System.Type.GetType("System.Int32")));
            // The event table adds only three string columns after the key pair. The MSG_EV
            // parameter map exposes them as SignalName, DestinationTagName and Parameter2.
            tmpColList.Add(new ColumnInfo(ENG_EV_SIGNALNAME, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_EV_DESTINATIONTAGNAME, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_EV_PARAMETER2, System.Type.GetType("System.String")));
            mappingTableName2ColumnInfo[ENG_SYS_MSG_EV] = tmpColList;

            // メッセージ/アナンシエータ表示（アナンシエータガイド） 定義
            tmpColList = new List<ColumnInfo>();
            tmpColList.Add(new ColumnInfo(EngineeredRDBInfo.ENG_FBP_FILEINDEX_ColumnInfo.FileId.Name, EngineeredRDBInfo.ENG_FBP_FILEINDEX_ColumnInfo.FileId.DataType));
            tmpColList.Add(new ColumnInfo(ENG_CMN_ELEMENT_NUMBER_D, System.Type.GetType("System.Int32")));
            // The display columns are named by GS constants plus ALARMLEVEL and UPPEREQUIPMENT, and
            // the alarm columns by OG constants. Both share their strings with the AN constants, so
            // they name the same columns.
            tmpColList.Add(new ColumnInfo(ENG_GS_SWPOSITION, System.Type.GetType("System.String")));
            // Unlike the GS table, no COLOR1 or COLOR2 column is defined here, so the MSG_AN
            // parameter map has no colour entry apart from TAG_MARK_COLOR.
            tmpColList.Add(new ColumnInfo(ENG_GS_LABEL, System.Type.GetType("System.Int16")));
            tmpColList.Add(new ColumnInfo(ENG_GS_SECURITY, System.Type.GetType("System.Int16")));
            tmpColList.Add(new ColumnInfo(ENG_GS_TAGMARK, System.Type.GetType("System.Int16")));
            // ALARMLEVEL, and UPPEREQUIPMENT further down, exist in no other table. They are named
            // by ENG_AN_* constants because no GS constant carries either string.
            tmpColList.Add(new ColumnInfo(ENG_AN_ALARMLEVEL, System.Type.GetType("System.Int16")));
            tmpColList.Add(new ColumnInfo(ENG_GS_UPPERWINDOW, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_GS_HELP, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_AN_UPPEREQUIPMENT, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_OG_ALM_TAG_ID, System.Type.GetType("System.Int32")));
            tmpColList.Add(new ColumnInfo(ENG_OG_ALM_TAG_NAME, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_OG_ALM_MODEL, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_OG_ALM_STATUS, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_OG_ALM_PROFILE_REVISION, System.Type.GetType("System.Int64")));
            tmpColList.Add(new ColumnInfo(ENG_OG_ALM_DETECTION, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_OG_ALM_PROFILE_ID, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_OG_ALM_PRIORITY, System.Type.GetType("System.String")));
            // TAG_MARK_COLOR is the one alarm column missing from the operator guide table. It is
            // named by its ENG_AN_ALM_ constant because no OG constant carries that string.
            tmpColList.Add(new ColumnInfo(ENG_AN_ALM_TAG_MARK_COLOR, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_OG_ALM_USER, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_OG_ALM_PURPOSE, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_OG_ALM_CONSEQUENCE, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_OG_ALM_TIME_TO_RESPOND, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_OG_ALM_GUIDANCE, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_OG_ALM_AUTO_CLEAR, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_OG_ALM_MNTR_DNY_USER, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_OG_ALM_MNTR_DNY_USER_G, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_OG_ALM_ACK_DNY_USER, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_OG_ALM_ACK_DNY_USER_G, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_OG_ALM_MNL_RST_PRMT_USER, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_OG_ALM_MNL_RST_PRMT_USER_G, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_OG_ALM_MNL_RST_DNY_USER, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_OG_ALM_MNL_RST_DNY_USER_G, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_OG_ALM_GROUP, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_OG_ALM_SHELVING, System.Type.GetType("System.String")));
            // The annunciator table ends with the same GROUP and SHELVING columns as the operator
            // guide, keeping the shared alarm names in the same relative order.
            mappingTableName2ColumnInfo[ENG_SYS_MSG_AN] = tmpColList;

            // オペレーションガイドユーザーグループ 定義
            tmpColList = new List<ColumnInfo>();
            // In the user/group tables, USERS_GROUPS_ID and USERS_GROUPS_VALUE come first and the
            // key pair last, the reverse of the other tables. This order is what
            // GetMappingTable2Column hands back for these tables.
            tmpColList.Add(new ColumnInfo(ENG_ALMUG_USERS_GROUPS_ID, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_ALMUG_USERS_GROUPS_VALUE, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(EngineeredRDBInfo.ENG_FBP_FILEINDEX_ColumnInfo.FileId.Name, EngineeredRDBInfo.ENG_FBP_FILEINDEX_ColumnInfo.FileId.DataType));
            tmpColList.Add(new ColumnInfo(ENG_CMN_ELEMENT_NUMBER_D, System.Type.GetType("System.Int32")));
            // Stored under ENG_SYS_MSG_OG_USERS_GROUPS, which GetMappingTable2Column returns only
            // for MSG_OG.
            mappingTableName2ColumnInfo[ENG_SYS_MSG_OG_USERS_GROUPS] = tmpColList;

            // アナンシエータガイドユーザーグループ 定義
            tmpColList = new List<ColumnInfo>();
            // Built with the ENG_AN_USERS_GROUPS_* constants, whose strings equal the ENG_ALMUG_*
            // ones used in the table above, so both user/group tables define the same four column
            // names.
            tmpColList.Add(new ColumnInfo(ENG_AN_USERS_GROUPS_ID, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(ENG_AN_USERS_GROUPS_VALUE, System.Type.GetType("System.String")));
            tmpColList.Add(new ColumnInfo(EngineeredRDBInfo.ENG_FBP_FILEINDEX_ColumnInfo.FileId.Name, EngineeredRDBInfo.ENG_FBP_FILEINDEX_ColumnInfo.FileId.DataType));
            tmpColList.Add(new ColumnInfo(ENG_CMN_ELEMENT_NUMBER_D, System.Type.GetType("System.Int32")));
            // Returned by GetMappingTable2Column only for MSG_AN; no parameter map or child-table
            // list refers to this table.
            mappingTableName2ColumnInfo[ENG_SYS_MSG_AN_USERS_GROUPS] = tmpColList;
        }

        /// <summary>
        /// [カラム名, テーブル名]を埋め込む
        /// </summary>
        private void FillColumm2Table()
        {
            // Each table's list is walked in full, so a column name used by several tables is
            // passed once per table. With the lists above, ELEMENT_NUMBER_D is passed with nine
            // table names; the file index table is the only one without it.
            foreach (KeyValuePair<string, IList<ColumnInfo>> keyValue in mappingTableName2ColumnInfo)
            {
                foreach (ColumnInfo val in keyValue.Value)
                {
                    // AddForValueList receives the column name as key and the table name as value.
                    // The outer loop visits each table once, and no table lists a column name
                    // twice, so the same pair is never passed twice.
                    mappingColumn2TableName.AddForValueList<string, string>(val.Name, keyValue.Key);
                }
            }
        }

        /// <summary>
        /// [テーブル名, テーブルスキーマ定義]
        /// </summary>
        private void FillTableSchemaConfig()
        {
            // New list objects are created for each group of tables. Within a group, the same two
            // lists are passed to every TableSchemaConfig constructor, so all tables in a group
            // share one key definition.
            IList<string> tmpPKList = new List<string>();
            IList<string> tmpFKList = new List<string>();

            // 固定部_ファイル管理のスキーマ
            tmpPKList.Add(COMMON_FILE_ID);
            // The file index table is the only one whose second list is non-empty, holding
            // REPOSITORY_RELATIVE_PATH; every other schema receives an empty one.
            tmpFKList.Add(ENG_FIX_REPOSITORY_RELATIVE_PATH);
            // The file index key is FILE_ID alone. GetRootTable never consults this schema, so
            // FILE_ID still resolves to the common table there.
            dicTabelSchemaList[ENG_SYS_FILE_INDEX] = new TableSchemaConfig(tmpPKList, tmpFKList);

            // 共通部、各表示部のスキーマ
            tmpPKList = new List<string>();
            tmpFKList = new List<string>();
            tmpPKList.Add(COMMON_FILE_ID);
            // The two-part key, FILE_ID then ELEMENT_NUMBER_D, is what GetRootTable searches and
            // what GetPrimaryKeyNameList reports for the common table and each display table.
            tmpPKList.Add(ENG_CMN_ELEMENT_NUMBER_D);
            // Seven tables, the common table and the six display tables, are built from this one
            // key list and one empty foreign-key list.
            dicTabelSchemaList[ENG_SYS_CMN] = new TableSchemaConfig(tmpPKList, tmpFKList);
            dicTabelSchemaList[ENG_SYS_SW_GS] = new TableSchemaConfig(tmpPKList, tmpFKList);
            dicTabelSchemaList[ENG_SYS_SW_CS] = new TableSchemaConfig(tmpPKList, tmpFKList);
            dicTabelSchemaList[ENG_SYS_MSG_PR] = new TableSchemaConfig(tmpPKList, tmpFKList);
            dicTabelSchemaList[ENG_SYS_MSG_OG] = new TableSchemaConfig(tmpPKList, tmpFKList);
            dicTabelSchemaList[ENG_SYS_MSG_EV] = new TableSchemaConfig(tmpPKList, tmpFKList);
            // ENG_SYS_MSG_AN is the last table of this group; the user/group tables get a
            // different key below.
            dicTabelSchemaList[ENG_SYS_MSG_AN] = new TableSchemaConfig(tmpPKList, tmpFKList);

            // ユーザーグループのスキーマ
            tmpPKList = new List<string>();
            tmpFKList = new List<string>();
            // The user/group tables are keyed by USERS_GROUPS_ID alone, without FILE_ID or
            // ELEMENT_NUMBER_D, although their column lists carry both of those columns as well.
            tmpPKList.Add(ENG_ALMUG_USERS_GROUPS_ID);
            dicTabelSchemaList[ENG_SYS_MSG_OG_USERS_GROUPS] = new TableSchemaConfig(tmpPKList, tmpFKList);
            dicTabelSchemaList[ENG_SYS_MSG_AN_USERS_GROUPS] = new TableSchemaConfig(tmpPKList, tmpFKList);
        }

        /// <summary>
        /// 関係定義
        /// </summary>
        private void FillRelation()
        {
            // Each relation takes a name, then a table and column, then a second table and column.
            // Rel1 joins the file index table to the common table on FILE_ID, and the common table
            // then comes first in Rel2 to Rel13.
            mappingRelation.Add(new TableRelationConfiguration("Rel1", ENG_SYS_FILE_INDEX, COMMON_FILE_ID, ENG_SYS_CMN, COMMON_FILE_ID));
            // Rel2 to Rel7 join the common table to each display table on FILE_ID. Rel8 to Rel13
            // join the same tables, in the same order, on ELEMENT_NUMBER_D, so every display table
            // gets one relation for each column of its two-part key.
            mappingRelation.Add(new TableRelationConfiguration("Rel2", ENG_SYS_CMN, COMMON_FILE_ID, ENG_SYS_SW_GS, COMMON_FILE_ID));
            mappingRelation.Add(new TableRelationConfiguration("Rel3", ENG_SYS_CMN, COMMON_FILE_ID, ENG_SYS_SW_CS, COMMON_FILE_ID));
            mappingRelation.Add(new TableRelationConfiguration("Rel4", ENG_SYS_CMN, COMMON_FILE_ID, ENG_SYS_MSG_PR, COMMON_FILE_ID));
            mappingRelation.Add(new TableRelationConfiguration("Rel5", ENG_SYS_CMN, COMMON_FILE_ID, ENG_SYS_MSG_OG, COMMON_FILE_ID));
            mappingRelation.Add(new TableRelationConfiguration("Rel6", ENG_SYS_CMN, COMMON_FILE_ID, ENG_SYS_MSG_EV, COMMON_FILE_ID));
            mappingRelation.Add(new TableRelationConfiguration("Rel7", ENG_SYS_CMN, COMMON_FILE_ID, ENG_SYS_MSG_AN, COMMON_FILE_ID));
            // Rel8 pairs with Rel2 for the GS table; Rel9 to Rel13 pair in turn with Rel3 to Rel7.
            mappingRelation.Add(new TableRelationConfiguration("Rel8", ENG_SYS_CMN, ENG_CMN_ELEMENT_NUMBER_D, ENG_SYS_SW_GS, ENG_CMN_ELEMENT_NUMBER_D));
            mappingRelation.Add(new TableRelationConfiguration("Rel9", ENG_SYS_CMN, ENG_CMN_ELEMENT_NUMBER_D, ENG_SYS_SW_CS, ENG_CMN_ELEMENT_NUMBER_D));
            mappingRelation.Add(new TableRelationConfiguration("Rel10", ENG_SYS_CMN, ENG_CMN_ELEMENT_NUMBER_D, ENG_SYS_MSG_PR, ENG_CMN_ELEMENT_NUMBER_D));
            mappingRelation.Add(new TableRelationConfiguration("Rel11", ENG_SYS_CMN, ENG_CMN_ELEMENT_NUMBER_D, ENG_SYS_MSG_OG, ENG_CMN_ELEMENT_NUMBER_D));
            mappingRelation.Add(new TableRelationConfiguration("Rel12", ENG_SYS_CMN, ENG_CMN_ELEMENT_NUMBER_D, ENG_SYS_MSG_EV, ENG_CMN_ELEMENT_NUMBER_D));
            mappingRelation.Add(new TableRelationConfiguration("Rel13", ENG_SYS_CMN, ENG_CMN_ELEMENT_NUMBER_D, ENG_SYS_MSG_AN, ENG_CMN_ELEMENT_NUMBER_D));
            // Rel14 and Rel15 join the operator guide and annunciator tables to their user/group
            // tables. The first column is named by ENG_OG_USERS_GROUPS_ID or
            // ENG_AN_USERS_GROUPS_ID and the second by ENG_ALMUG_USERS_GROUPS_ID, and all three
            // hold the same string.
            mappingRelation.Add(new TableRelationConfiguration("Rel14", ENG_SYS_MSG_OG, ENG_OG_USERS_GROUPS_ID, ENG_SYS_MSG_OG_USERS_GROUPS, ENG_ALMUG_USERS_GROUPS_ID));
            mappingRelation.Add(new TableRelationConfiguration("Rel15", ENG_SYS_MSG_AN, ENG_AN_USERS_GROUPS_ID, ENG_SYS_MSG_AN_USERS_GROUPS, ENG_ALMUG_USERS_GROUPS_ID));
        }

        /// <summary>
        /// [カラム名, カラム情報(DB)]
        /// </summary>
        private void FillMappingColumnName2ColumnInfoForDB()
        {
            // Walks every table's column list and keeps one ColumnInfo per column name, so a name
            // shared by several tables, such as LABEL or TAG_NAME, ends with a single entry.
            foreach (string key in mappingTableName2ColumnInfo.Keys)
            {
                // ファイル管理テーブルをスキップする
                if (key == "ENG_FBP_FILEINDEX")
                {
                    continue;
                }

                foreach (ColumnInfo columnInfo in mappingTableName2ColumnInfo[key])
                {
                    ColumnInfo existingInfo = null;
                    // The first table to declare a name stores its ColumnInfo, and each later
                    // table with that name must supply one that Equals the stored value. For
                    // example, LABEL is declared in the GS, CS and annunciator tables; if the CS
                    // table's LABEL were built so that it did not Equal the others, the check
                    // would throw at whichever of these tables the loop reached second.
                    if (mappingColumn2ColumnInfoForDB.TryGetValue(columnInfo.Name, out existingInfo) && (!existingInfo.Equals(columnInfo)))
                    {
                        // The message is "Mismatch" joined directly to the column name, for
                        // example "MismatchLABEL". A plain Exception propagates out of the
                        // constructor, so no holder is created.
                        throw new Exception("Mismatch" + existingInfo.Name);
                    }

                    // Indexer assignment replaces the stored value with an equal one for repeated
                    // names, so the ColumnInfo kept is the one from the table enumerated last.
                    mappingColumn2ColumnInfoForDB[columnInfo.Name] = columnInfo;
                }
            }
        }

        /// <summary>
        /// [カラム名, カラム情報(Collection)]
        /// </summary>
        private void FillMappingColumnName2ColumnInfoForCollection()
        {
            //なし
        }

        /// <summary>
        /// ユーザー、ユーザーグループ 参照中テーブル 検索用キーセットを作成する
        /// </summary>
        private void FillReferingUsersGroupsTableColumnSet()
        {
            // A HashSet with the default string comparer, so membership tests are ordinal and
            // case-sensitive. It holds the four user and four user-group alarm column names. The
            // ENG_AN_ALM_* constants for those columns hold identical strings, so the set matches
            // the annunciator table's columns as well.
            referingUsersGroupsTableColumnSet = new HashSet<string>()
            {
                DataSetConfigurationHolderForFCSSwitchMessage.ENG_OG_ALM_MNTR_DNY_USER,
                DataSetConfigurationHolderForFCSSwitchMessage.ENG_OG_ALM_ACK_DNY_USER,
                DataSetConfigurationHolderForFCSSwitchMessage.ENG_OG_ALM_MNL_RST_PRMT_USER,
                DataSetConfigurationHolderForFCSSwitchMessage.ENG_OG_ALM_MNL_RST_DNY_USER,
                DataSetConfigurationHolderForFCSSwitchMessage.ENG_OG_ALM_MNTR_DNY_USER_G,
                DataSetConfigurationHolderForFCSSwitchMessage.ENG_OG_ALM_ACK_DNY_USER_G,
                DataSetConfigurationHolderForFCSSwitchMessage.ENG_OG_ALM_MNL_RST_PRMT_USER_G,
                DataSetConfigurationHolderForFCSSwitchMessage.ENG_OG_ALM_MNL_RST_DNY_USER_G
            };
            return;
        }

        /// <summary>
        /// TableColumn2DataModelColumnMap
        /// </summary>
        private void FillmappingDBColumnDataModelParameterName()
        {
            // スイッチ/GS計器制御表示（トップガイド）
            this.mappingType2DataModelParamNameDBColumn.Add(FCSSwitchMessageType.SW_GS, new Dictionary<string, IDictionary<string, ColumnInfo>>());
            // For each type, this adds an outer entry and then, per table, a dictionary from
            // data-model parameter name to the ColumnInfo already held in
            // mappingColumn2ColumnInfoForDB, so these are the same objects, not new ones. Add is
            // used throughout, so running this a second time on one holder throws
            // ArgumentException at the first type.
            IDictionary<string, IDictionary<string, ColumnInfo>> switchGS = this.mappingType2DataModelParamNameDBColumn[FCSSwitchMessageType.SW_GS];
            // 共通部のテーブル名
            switchGS.Add(ENG_SYS_CMN, new Dictionary<string, ColumnInfo>());
            // The common-table entry uses the column name ELEMENT_NUMBER_STR itself as its
            // parameter name, while the other entries use mixed-case names. These are default
            // Dictionary instances, so parameter lookups are case-sensitive.
            IDictionary<string, ColumnInfo> common = switchGS[ENG_SYS_CMN];
            common.Add(ENG_CMN_ELEMENT_NUMBER_STR, this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_CMN_ELEMENT_NUMBER_STR]);
            // For the switch types, the common TAG_NAME and TAG_COMMENT columns are exposed as
            // TagName and TagComment. Other types map the same two columns under different
            // parameter names, so a caller must use the names defined for its own type.
            common.Add("TagName" , this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_CMN_TAG_NAME]);
            common.Add("TagComment" , this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_CMN_TAG_COMMENT]);

            // GSのテーブル名
            switchGS.Add(ENG_SYS_SW_GS, new Dictionary<string, ColumnInfo>());
            // Every GS column except the key pair gets a parameter. The file id column and
            // ELEMENT_NUMBER_D are exposed in none of the parameter maps built by this method.
            IDictionary<string, ColumnInfo> generationGroup = switchGS[ENG_SYS_SW_GS];
            generationGroup.Add("SwPosition" , this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_GS_SWPOSITION]);
            // Label here resolves through the shared LABEL entry, which is Int16; it is not the
            // common table's TAG_NAME.
            generationGroup.Add("Label" ,      this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_GS_LABEL]);
            generationGroup.Add("Color1", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_GS_COLOR1]);
            generationGroup.Add("Color2", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_GS_COLOR2]);
            generationGroup.Add("Security" ,   this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_GS_SECURITY]);
            generationGroup.Add("TagMark" , this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_GS_TAGMARK]);
            generationGroup.Add("UpperWindow" , this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_GS_UPPERWINDOW]);
            generationGroup.Add("Help" ,     this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_GS_HELP]);

            // スイッチ/CS計器制御表示（トップガイド）
            this.mappingType2DataModelParamNameDBColumn.Add(FCSSwitchMessageType.SW_CS, new Dictionary<string, IDictionary<string, ColumnInfo>>());
            // SW_CS is built the same way as SW_GS, with identical parameter names. Because the CS
            // and GS constants hold the same strings, each CS parameter resolves to the very
            // ColumnInfo object its GS counterpart does.
            IDictionary<string, IDictionary<string, ColumnInfo>> switchCS = this.mappingType2DataModelParamNameDBColumn[FCSSwitchMessageType.SW_CS];
            // 共通部のテーブル名
            switchCS.Add(ENG_SYS_CMN, new Dictionary<string, ColumnInfo>());
            common = switchCS[ENG_SYS_CMN];
            common.Add(ENG_CMN_ELEMENT_NUMBER_STR, this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_CMN_ELEMENT_NUMBER_STR]);
            common.Add("TagName", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_CMN_TAG_NAME]);
            common.Add("TagComment", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_CMN_TAG_COMMENT]);

            // CSのテーブル名
            switchCS.Add(ENG_SYS_SW_CS, new Dictionary<string, ColumnInfo>());
            IDictionary<string, ColumnInfo> controlCS = switchCS[ENG_SYS_SW_CS];
            controlCS.Add("SwPosition", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_CS_SWPOSITION]);
            controlCS.Add("Label", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_CS_LABEL]);
            controlCS.Add("Color1", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_CS_COLOR1]);
            controlCS.Add("Color2", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_CS_COLOR2]);
            controlCS.Add("Security", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_CS_SECURITY]);
            controlCS.Add("TagMark", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_CS_TAGMARK]);
            controlCS.Add("UpperWindow", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_CS_UPPERWINDOW]);
            // The CS table gets eight parameters, the same count and names as GS.
            controlCS.Add("Help", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_CS_HELP]);

            // メッセージ/プロセスデータ表示（オペレーション＆モニタガイド）
            this.mappingType2DataModelParamNameDBColumn.Add(FCSSwitchMessageType.MSG_PR, new Dictionary<string, IDictionary<string, ColumnInfo>>());
            // MSG_PR exposes the common TAG_NAME as Label and TAG_COMMENT as Message, unlike the
            // switch types, which use TagName and TagComment.
            IDictionary<string, IDictionary<string, ColumnInfo>> process = this.mappingType2DataModelParamNameDBColumn[FCSSwitchMessageType.MSG_PR];
            // 共通部のテーブル名
            process.Add(ENG_SYS_CMN, new Dictionary<string, ColumnInfo>());
            common = process[ENG_SYS_CMN];
            common.Add(ENG_CMN_ELEMENT_NUMBER_STR, this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_CMN_ELEMENT_NUMBER_STR]);
            common.Add("Label", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_CMN_TAG_NAME]);
            common.Add("Message", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_CMN_TAG_COMMENT]);
            // プロセスデータのテーブル名
            process.Add(ENG_SYS_MSG_PR, new Dictionary<string, ColumnInfo>());
            IDictionary<string, ColumnInfo> processData = process[ENG_SYS_MSG_PR];
            // The Data parameters are added before the Format ones, unlike the interleaved column
            // order of the process data table.
            processData.Add("Data1", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_PR_DATA1]);
            processData.Add("Data2", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_PR_DATA2]);
            processData.Add("Data3", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_PR_DATA3]);
            processData.Add("Format1", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_PR_FORMAT1]);
            processData.Add("Format2", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_PR_FORMAT2]);
            processData.Add("Format3", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_PR_FORMAT3]);

            // メッセージ/イベント表示（オペレーション＆モニタガイド）
            this.mappingType2DataModelParamNameDBColumn.Add(FCSSwitchMessageType.MSG_EV, new Dictionary<string, IDictionary<string, ColumnInfo>>());
            // MSG_EV maps TAG_COMMENT to Comment rather than Message, so that one column goes by
            // three different parameter names across the message types.
            IDictionary<string, IDictionary<string, ColumnInfo>> eventInfo = this.mappingType2DataModelParamNameDBColumn[FCSSwitchMessageType.MSG_EV];
            // 共通部のテーブル名
            eventInfo.Add(ENG_SYS_CMN, new Dictionary<string, ColumnInfo>());
            common = eventInfo[ENG_SYS_CMN];
            common.Add(ENG_CMN_ELEMENT_NUMBER_STR, this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_CMN_ELEMENT_NUMBER_STR]);
            common.Add("Label", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_CMN_TAG_NAME]);
            common.Add("Comment", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_CMN_TAG_COMMENT]);
            // イベントのテーブル名
            eventInfo.Add(ENG_SYS_MSG_EV, new Dictionary<string, ColumnInfo>());
            IDictionary<string, ColumnInfo> generationEvent = eventInfo[ENG_SYS_MSG_EV];
            // The event parameters appear in a different order from the table's columns; only the
            // names link them to SIGNALNAME, DESTINATIONTAGNAME and PARAMETER2.
            generationEvent.Add("DestinationTagName", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_EV_DESTINATIONTAGNAME]);
            generationEvent.Add("SignalName", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_EV_SIGNALNAME]);
            generationEvent.Add("Parameter2", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_EV_PARAMETER2]);

            //メッセージ/オペレータガイド
            this.mappingType2DataModelParamNameDBColumn.Add(FCSSwitchMessageType.MSG_OG, new Dictionary<string, IDictionary<string, ColumnInfo>>());
            IDictionary<string, IDictionary<string, ColumnInfo>> operationGuideTables = this.mappingType2DataModelParamNameDBColumn[FCSSwitchMessageType.MSG_OG];
            // 共通部のテーブル名
            operationGuideTables.Add(ENG_SYS_CMN, new Dictionary<string, ColumnInfo>());
            common = operationGuideTables[ENG_SYS_CMN];
            common.Add(ENG_CMN_ELEMENT_NUMBER_STR, this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_CMN_ELEMENT_NUMBER_STR]);
            // Uses the same Label and Message names as MSG_PR for the two common columns.
            common.Add("Label", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_CMN_TAG_NAME]);
            common.Add("Message", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_CMN_TAG_COMMENT]);
            // オペレータガイドのテーブル名
            operationGuideTables.Add(ENG_SYS_MSG_OG, new Dictionary<string, ColumnInfo>());
            IDictionary<string, ColumnInfo> operationGuide = operationGuideTables[ENG_SYS_MSG_OG];
            // Only Color and RelatedWindowName have mixed-case parameter names here; every alarm
            // parameter from ALARM_TAG_ID on is named exactly like its column.
            operationGuide.Add("Color", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_OG_COLOR]);
            operationGuide.Add("RelatedWindowName", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_OG_RELATEDWINDOWNAME]);
            operationGuide.Add("ALARM_TAG_ID", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_OG_ALM_TAG_ID]);
            // TAG_NAME as a parameter of the operator guide table resolves to the same shared
            // TAG_NAME ColumnInfo that the common table exposes as Label, since both tables use
            // one column name.
            operationGuide.Add("TAG_NAME", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_OG_ALM_TAG_NAME]);
            operationGuide.Add("MODEL", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_OG_ALM_MODEL]);
            operationGuide.Add("ALARM_STATUS", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_OG_ALM_STATUS]);
            operationGuide.Add("ALARM_PROFILE_REVISION", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_OG_ALM_PROFILE_REVISION]);
            operationGuide.Add("DETECTION", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_OG_ALM_DETECTION]);
            operationGuide.Add("ALARM_PROFILE_ID", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_OG_ALM_PROFILE_ID]);
            operationGuide.Add("ALARM_PRIORITY", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_OG_ALM_PRIORITY]);
            operationGuide.Add("ALARM_USER", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_OG_ALM_USER]);
            operationGuide.Add("PURPOSE", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_OG_ALM_PURPOSE]);
            operationGuide.Add("CONSEQUENCE", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_OG_ALM_CONSEQUENCE]);
            operationGuide.Add("TIME_TO_RESPOND", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_OG_ALM_TIME_TO_RESPOND]);
            operationGuide.Add("GUIDANCE", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_OG_ALM_GUIDANCE]);
            operationGuide.Add("AUTO_CLEAR", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_OG_ALM_AUTO_CLEAR]);
            // The eight user and user-group parameters here are the same names held in
            // referingUsersGroupsTableColumnSet.
            operationGuide.Add("MONITORING_DENIED_USER", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_OG_ALM_MNTR_DNY_USER]);
            operationGuide.Add("MONITORING_DENIED_USER_G", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_OG_ALM_MNTR_DNY_USER_G]);
            operationGuide.Add("ACKNOWLEDGEMENT_DENIED_USER", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_OG_ALM_ACK_DNY_USER]);
            operationGuide.Add("ACKNOWLEDGEMENT_DENIED_USER_G", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_OG_ALM_ACK_DNY_USER_G]);
            operationGuide.Add("MANUAL_RESET_PERMITTED_USER", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_OG_ALM_MNL_RST_PRMT_USER]);
            operationGuide.Add("MANUAL_RESET_PERMITTED_USER_G", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_OG_ALM_MNL_RST_PRMT_USER_G]);
            operationGuide.Add("MANUAL_RESET_DENIED_USER", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_OG_ALM_MNL_RST_DNY_USER]);
            operationGuide.Add("MANUAL_RESET_DENIED_USER_G", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_OG_ALM_MNL_RST_DNY_USER_G]);
            operationGuide.Add("ALARM_GROUP", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_OG_ALM_GROUP]);
            operationGuide.Add("SHELVING", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_OG_ALM_SHELVING]);

            // メッセージ/アナンシエータ
            this.mappingType2DataModelParamNameDBColumn.Add(FCSSwitchMessageType.MSG_AN, new Dictionary<string, IDictionary<string, ColumnInfo>>());
            IDictionary<string, IDictionary<string, ColumnInfo>> annuncIator = this.mappingType2DataModelParamNameDBColumn[FCSSwitchMessageType.MSG_AN];
            // 共通部のテーブル名
            annuncIator.Add(ENG_SYS_CMN, new Dictionary<string, ColumnInfo>());
            common = annuncIator[ENG_SYS_CMN];
            common.Add(ENG_CMN_ELEMENT_NUMBER_STR, this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_CMN_ELEMENT_NUMBER_STR]);
            // The annunciator uses TagName, like the switch types, but uses Message, like MSG_PR
            // and MSG_OG, for the same two common columns.
            common.Add("TagName", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_CMN_TAG_NAME]);
            common.Add("Message", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_CMN_TAG_COMMENT]);
            // アナンシエータのテーブル名
            annuncIator.Add(ENG_SYS_MSG_AN, new Dictionary<string, ColumnInfo>());
            IDictionary<string, ColumnInfo> analogInfo = annuncIator[ENG_SYS_MSG_AN];
            // The annunciator table's Label parameter points at its own Int16 LABEL column. For
            // MSG_AN, therefore, TagName rather than Label is the name that reaches the common
            // TAG_NAME.
            analogInfo.Add("SwPosition", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_AN_SWPOSITION]);
            analogInfo.Add("Label", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_AN_LABEL]);
            analogInfo.Add("Security", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_AN_SECURITY]);
            analogInfo.Add("TagMark", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_AN_TAGMARK]);
            // AlarmLevel and UpperEquipment, further down, appear only in this map, matching the
            // two display columns unique to the annunciator table.
            analogInfo.Add("AlarmLevel", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_AN_ALARMLEVEL]);
            analogInfo.Add("UpperWindow", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_AN_UPPERWINDOW]);
            analogInfo.Add("Help", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_AN_HELP]);
            analogInfo.Add("UpperEquipment", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_AN_UPPEREQUIPMENT]);
            // From ALARM_TAG_ID onward, entries are looked up by the ENG_AN_ALM_* constants. Their
            // strings equal the ENG_OG_ALM_* ones used to define the table, so each resolves to
            // the same ColumnInfo the MSG_OG map uses.
            analogInfo.Add("ALARM_TAG_ID", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_AN_ALM_TAG_ID]);
            analogInfo.Add("TAG_NAME", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_AN_ALM_TAG_NAME]);
            analogInfo.Add("MODEL", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_AN_ALM_MODEL]);
            analogInfo.Add("ALARM_STATUS", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_AN_ALM_STATUS]);
            analogInfo.Add("ALARM_PROFILE_REVISION", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_AN_ALM_PROFILE_REVISION]);
            analogInfo.Add("DETECTION", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_AN_ALM_DETECTION]);
            analogInfo.Add("ALARM_PROFILE_ID", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_AN_ALM_PROFILE_ID]);
            analogInfo.Add("ALARM_PRIORITY", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_AN_ALM_PRIORITY]);
            // TAG_MARK_COLOR is the one alarm parameter found only in the MSG_AN map.
            analogInfo.Add("TAG_MARK_COLOR", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_AN_ALM_TAG_MARK_COLOR]);
            analogInfo.Add("ALARM_USER", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_AN_ALM_USER]);
            analogInfo.Add("PURPOSE", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_AN_ALM_PURPOSE]);
            analogInfo.Add("CONSEQUENCE", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_AN_ALM_CONSEQUENCE]);
            analogInfo.Add("TIME_TO_RESPOND", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_AN_ALM_TIME_TO_RESPOND]);
            analogInfo.Add("GUIDANCE", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_AN_ALM_GUIDANCE]);
            analogInfo.Add("AUTO_CLEAR", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_AN_ALM_AUTO_CLEAR]);
            analogInfo.Add("MONITORING_DENIED_USER", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_AN_ALM_MNTR_DNY_USER]);
            analogInfo.Add("MONITORING_DENIED_USER_G", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_AN_ALM_MNTR_DNY_USER_G]);
            analogInfo.Add("ACKNOWLEDGEMENT_DENIED_USER", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_AN_ALM_ACK_DNY_USER]);
            analogInfo.Add("ACKNOWLEDGEMENT_DENIED_USER_G", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_AN_ALM_ACK_DNY_USER_G]);
            analogInfo.Add("MANUAL_RESET_PERMITTED_USER", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_AN_ALM_MNL_RST_PRMT_USER]);
            analogInfo.Add("MANUAL_RESET_PERMITTED_USER_G", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_AN_ALM_MNL_RST_PRMT_USER_G]);
            analogInfo.Add("MANUAL_RESET_DENIED_USER", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_AN_ALM_MNL_RST_DNY_USER]);
            analogInfo.Add("MANUAL_RESET_DENIED_USER_G", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_AN_ALM_MNL_RST_DNY_USER_G]);
            analogInfo.Add("ALARM_GROUP", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_AN_ALM_GROUP]);
            analogInfo.Add("SHELVING", this.mappingColumn2ColumnInfoForDB[DataSetConfigurationHolderForFCSSwitchMessage.ENG_AN_ALM_SHELVING]);
        }

        /// <summary>
        /// ChildTableのリストを作成する
        /// </summary>
        private void FillmappingType2ChildTableList()
        {
            // Each message type gets a one-element list naming its display table; the common table
            // and the user/group tables appear in none of them. A type not listed here has no key,
            // and reading it with the indexer throws KeyNotFoundException.
            this.mappingType2ChildTableList[FCSSwitchMessageType.SW_CS] = new List<string>() { ENG_SYS_SW_CS };
            this.mappingType2ChildTableList[FCSSwitchMessageType.SW_GS] = new List<string>() { ENG_SYS_SW_GS };
            this.mappingType2ChildTableList[FCSSwitchMessageType.MSG_AN] = new List<string>() { ENG_SYS_MSG_AN };
            this.mappingType2ChildTableList[FCSSwitchMessageType.MSG_PR] = new List<string>() { ENG_SYS_MSG_PR };
            this.mappingType2ChildTableList[FCSSwitchMessageType.MSG_OG] = new List<string>() { ENG_SYS_MSG_OG };
            // The indexer assignments would replace an existing list for a type; each of the six
            // types is assigned once.
            this.mappingType2ChildTableList[FCSSwitchMessageType.MSG_EV] = new List<string>() { ENG_SYS_MSG_EV };
        }
    }
}
