/*
 * Builds a fixed, in-memory description of three related tables: a file index table, an alarm
 * attribute table and an alarm users/groups table. The constructor fills the maps in a set order.
 * The column-to-table map is derived from the table-to-column map, and the collection column map
 * reads the primary-key lists, so each fill step depends on the ones before it. The result is
 * column lists with types, primary and index keys, FILE_ID parent-child relations, and separate
 * column lists for XML file content and for the file-plus-database view. The public methods only
 * read these maps, and the populated properties are data members, so the whole description can be
 * serialized.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.DataModel;
using System.Diagnostics.CodeAnalysis;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Collection;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;


namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{
    /// <summary>
    /// Holds the schema for the alarm attribute data set. Every map is built once in the
    /// constructor and its property setter is private, so outside code can only read the maps after
    /// construction.
    /// </summary>
    [Serializable]
    [DataContract]
    public class DataSetConfigurationHolderForAlarmAttribute : IDataSetConfigurationHolder
    {
        /// <summary>
        /// Returned unchanged by GetName.
        /// </summary>
        public const string Name = "DataSetConfigurationHolderForAlarmAttribute";

        /// <summary>
        /// Assigned to Version in the constructor, so every new instance reports version 1.6.0 with
        /// an empty label.
        /// </summary>
        public static readonly DataSetConfigurationVersion CurrentDataSetConfigurationVersion
                                                         = new DataSetConfigurationVersion(1, 6, 0, "");

        //Added for Alarm Attributes
        public const string ENG_ALARM_ATTRIBUTE = "ENG_ALARM_ATTRIBUTE";
        /// <summary>
        /// This constant and ENG_ALARM_ATTRIBUTE are the two table names defined here. They serve
        /// as keys in mappingTableName2ColumnInfo and dicTabelSchemaList and in the relations, so
        /// renaming either one changes the keys in all of those places.
        /// </summary>
        public const string ENG_ALARM_USERS_GROUPS = "ENG_ALARM_USERS_GROUPS";
        /// <summary>
        /// The constants from here on are column names. The same constant is reused across the
        /// table column list, the XML list, the merged list and the key lists, so all of them stay
        /// consistent only while every list refers to the constant rather than to a literal.
        /// </summary>
        public const string ENG_ATTR_FUNCTION_BLOCK_ID = "FUNCTION_BLOCK_ID";
        public const string ENG_ATTR_TAG_NAME = "TAG_NAME";
        public const string ENG_ATTR_MODEL = "MODEL";
        public const string ENG_ATTR_ALARM_STATUS = "ALARM_STATUS";
        public const string ENG_ATTR_ALARM_PROFILE_ID = "ALARM_PROFILE_ID";
        public const string ENG_ATTR_ALARM_PROFILE_REVISION = "ALARM_PROFILE_REVISION";
        public const string ENG_ATTR_DETECTION = "DETECTION";
        public const string ENG_ATTR_ALARM_SET_POINT = "ALARM_SET_POINT";
        public const string ENG_ATTR_ALARM_PRIORITY = "ALARM_PRIORITY";
        public const string ENG_ATTR_TAG_MARK_COLOR = "TAG_MARK_COLOR";
        public const string ENG_ATTR_BUZZER_TONE = "BUZZER_TONE";
        public const string ENG_ATTR_ALARM_USER = "ALARM_USER";
        public const string ENG_ATTR_PURPOSE = "PURPOSE";
        public const string ENG_ATTR_CONSEQUENCE = "CONSEQUENCE";
        public const string ENG_ATTR_TIME_TO_RESPOND = "TIME_TO_RESPOND";
        public const string ENG_ATTR_GUIDANCE = "GUIDANCE";
        public const string ENG_ATTR_AUTO_CLEAR = "AUTO_CLEAR";
        public const string ENG_ATTR_MONITORING_DENIED_USER = "MONITORING_DENIED_USER";
        /// <summary>
        /// The _G columns pair with the plain user columns that sit next to them. All eight of them
        /// appear in referingUsersGroupsTableColumnSet.
        /// </summary>
        public const string ENG_ATTR_MONITORING_DENIED_USER_G = "MONITORING_DENIED_USER_G";
        public const string ENG_ATTR_ACKNOWLEDGEMENT_DENIED_USER = "ACKNOWLEDGEMENT_DENIED_USER";
        public const string ENG_ATTR_ACKNOWLEDGEMENT_DENIED_USER_G = "ACKNOWLEDGEMENT_DENIED_USER_G";
        public const string ENG_ATTR_MANUAL_RESET_PERMITTED_USER = "MANUAL_RESET_PERMITTED_USER";
        public const string ENG_ATTR_MANUAL_RESET_PERMITTED_USER_G = "MANUAL_RESET_PERMITTED_USER_G";
        public const string ENG_ATTR_MANUAL_RESET_DENIED_USER = "MANUAL_RESET_DENIED_USER";
        public const string ENG_ATTR_MANUAL_RESET_DENIED_USER_G = "MANUAL_RESET_DENIED_USER_G";
        public const string ENG_ATTR_ALARM_GROUP = "ALARM_GROUP";
        public const string ENG_ATTR_SHELVING = "SHELVING";
        public const string ENG_ATTR_MODULE_ID = "MODULE_ID";
        /// <summary>
        /// These two columns appear only in the users/groups table, and USERS_GROUPS_ID is that
        /// table's whole primary key.
        /// </summary>
        public const string ENG_ALMUG_USERS_GROUPS_ID = "USERS_GROUPS_ID";
        public const string ENG_ALMUG_USERS_GROUPS_VALUE = "USERS_GROUPS_VALUE";
        

        /// <summary>
        /// Constructor
        /// </summary>
        public DataSetConfigurationHolderForAlarmAttribute()
        {
            // The Fill methods only add entries, so these containers must exist before any Fill
            // call. referingUsersGroupsTableColumnSet is not created here; its own Fill method
            // creates it.
            mappingTableName2ColumnInfo = new Dictionary<string, IList<ColumnInfo>>();
            mappingColumn2TableName = new Dictionary<string, IList<string>>();
            dicTabelSchemaList = new Dictionary<string, TableSchemaConfig>();
            mappingRelation = new List<TableRelationConfiguration>();
            mappingColumn2ColumnInfoForDB = new Dictionary<string, ColumnInfo>();
            mappingColumn2ColumnInfoForCollection = new Dictionary<string, ColumnInfo>();
            mappingXmlFileColumnInfo = new List<ColumnInfo>();
            mappingMergedColumnInfo = new List<ColumnInfo>();


            Version = CurrentDataSetConfigurationVersion;
            // FillTable2Column must run first, because the column-to-table map and both
            // column-info maps are read from its result.
            FillTable2Column();
            // Inverts the table-to-column map, so it only sees tables that FillTable2Column has
            // already added.
            FillColumm2Table();
            // FillTableSchemaConfig must come before
            // FillMappingColumnName2ColumnInfoForCollection, which reads each table's primary keys
            // through the dictionary indexer. That indexer would throw KeyNotFoundException if a
            // table's schema were missing.
            FillTableSchemaConfig();
            FillRelation();
            FillMappingColumnName2ColumnInfoForDB();
            // Depends on both the column lists and the schema config built above.
            FillMappingColumnName2ColumnInfoForCollection();
            FillXmlFileColumn();
            FillMergedColumn();
            // Replaces the set outright, so calling it again gives a new set with the same eight
            // names.
            FillReferingUsersGroupsTableColumnSet();
        }

    #region public properties
        /// <summary>
        /// Table name to columninfo list Mapping
        /// </summary>
        [DataMember]
        public Dictionary<string, IList<ColumnInfo>> mappingTableName2ColumnInfo { get; private set; }

        /// <summary>
        /// Column name to table name Mapping
        /// </summary>
        [DataMember]
        public Dictionary<string, IList<string>> mappingColumn2TableName { get; private set; }

        /// <summary>
        /// The collection with table Configinfo (primary key Info)
        /// Key is tablename. Value is TableSchemaConfig.
        /// </summary>
        [DataMember]
        public Dictionary<string, TableSchemaConfig> dicTabelSchemaList { get; private set; }

        /// <summary>
        /// Relation collection
        /// The element's order of list is important
        /// </summary>
        [DataMember]
        public IList<TableRelationConfiguration> mappingRelation { get; private set; }

        /// <summary>
        /// Mapping of Column Name to ColumnInfo for DB
        /// </summary>
        [DataMember]
        public Dictionary<string, ColumnInfo> mappingColumn2ColumnInfoForDB { get; private set; }

        /// <summary>
        /// Mapping of Column Name to ColumnInfo for Collection
        /// </summary>
        [DataMember]
        public Dictionary<string, ColumnInfo> mappingColumn2ColumnInfoForCollection { get; private set; }

        /// <summary>
        /// The version of data set configuration
        /// </summary>
        [DataMember]
        public DataSetConfigurationVersion Version { get; private set; }


        /// <summary>
        /// Xml file column definition
        /// </summary>
        [DataMember]
        public IList<ColumnInfo> mappingXmlFileColumnInfo { get; private set; }




        /// <summary>
        /// Mapping of file column and db table info
        /// </summary>
        [DataMember]
        public IList<ColumnInfo> mappingMergedColumnInfo { get; private set; }
        /// <summary>
        /// ColumnName for referring UsersGroups table.
        /// </summary>
        [DataMember]
        public HashSet<string> referingUsersGroupsTableColumnSet { get; private set; }
    #endregion



    #region Private method

        /// <summary>
        /// Mapping table and key and columns
        /// </summary>
        private void FillTable2Column()
        {
            // The file index table's columns come from EngineeredRDBInfo rather than being listed
            // here. The two DB column-info maps skip this table by name.
            mappingTableName2ColumnInfo["ENG_FBP_FILEINDEX"] = EngineeredRDBInfo.FbpFileIndexColumnList;
            // ENG_ALARM_ATTRIBUTE
            {
                // The alarm attribute row starts with the file index's file-id column, which lets
                // the relation join it to its file. It is followed by 28 attribute columns, 29 in
                // all. Only FUNCTION_BLOCK_ID (Int32) and ALARM_PROFILE_REVISION (Int64) are not
                // strings.
                IList<ColumnInfo> list = new List<ColumnInfo>();
                list.Add(new ColumnInfo(EngineeredRDBInfo.ENG_FBP_FILEINDEX_ColumnInfo.FileId.Name, EngineeredRDBInfo.ENG_FBP_FILEINDEX_ColumnInfo.FileId.DataType));
                list.Add(new ColumnInfo(ENG_ATTR_FUNCTION_BLOCK_ID, typeof(System.Int32)));
                list.Add(new ColumnInfo(ENG_ATTR_TAG_NAME, typeof(System.String)));
                list.Add(new ColumnInfo(ENG_ATTR_MODEL, typeof(System.String)));
                list.Add(new ColumnInfo(ENG_ATTR_ALARM_STATUS, typeof(System.String)));
                list.Add(new ColumnInfo(ENG_ATTR_ALARM_PROFILE_ID, typeof(System.String)));
                list.Add(new ColumnInfo(ENG_ATTR_ALARM_PROFILE_REVISION, typeof(System.Int64)));
                list.Add(new ColumnInfo(ENG_ATTR_DETECTION, typeof(System.String)));
                list.Add(new ColumnInfo(ENG_ATTR_ALARM_SET_POINT, typeof(System.String)));
                list.Add(new ColumnInfo(ENG_ATTR_ALARM_PRIORITY, typeof(System.String)));
                list.Add(new ColumnInfo(ENG_ATTR_TAG_MARK_COLOR, typeof(System.String)));
                list.Add(new ColumnInfo(ENG_ATTR_BUZZER_TONE, typeof(System.String)));
                list.Add(new ColumnInfo(ENG_ATTR_ALARM_USER, typeof(System.String)));
                list.Add(new ColumnInfo(ENG_ATTR_PURPOSE, typeof(System.String)));
                list.Add(new ColumnInfo(ENG_ATTR_CONSEQUENCE, typeof(System.String)));
                list.Add(new ColumnInfo(ENG_ATTR_TIME_TO_RESPOND, typeof(System.String)));
                list.Add(new ColumnInfo(ENG_ATTR_GUIDANCE, typeof(System.String)));
                list.Add(new ColumnInfo(ENG_ATTR_AUTO_CLEAR, typeof(System.String)));
                list.Add(new ColumnInfo(ENG_ATTR_MONITORING_DENIED_USER, typeof(System.String)));
                list.Add(new ColumnInfo(ENG_ATTR_MONITORING_DENIED_USER_G, typeof(System.String)));
                list.Add(new ColumnInfo(ENG_ATTR_ACKNOWLEDGEMENT_DENIED_USER, typeof(System.String)));
                list.Add(new ColumnInfo(ENG_ATTR_ACKNOWLEDGEMENT_DENIED_USER_G, typeof(System.String)));
                list.Add(new ColumnInfo(ENG_ATTR_MANUAL_RESET_PERMITTED_USER, typeof(System.String)));
                list.Add(new ColumnInfo(ENG_ATTR_MANUAL_RESET_PERMITTED_USER_G, typeof(System.String)));
                list.Add(new ColumnInfo(ENG_ATTR_MANUAL_RESET_DENIED_USER, typeof(System.String)));
                list.Add(new ColumnInfo(ENG_ATTR_MANUAL_RESET_DENIED_USER_G, typeof(System.String)));
                list.Add(new ColumnInfo(ENG_ATTR_ALARM_GROUP, typeof(System.String)));
                list.Add(new ColumnInfo(ENG_ATTR_SHELVING, typeof(System.String)));
                list.Add(new ColumnInfo(ENG_ATTR_MODULE_ID, typeof(System.String)));

                mappingTableName2ColumnInfo[ENG_ALARM_ATTRIBUTE] = list;
            }
            // ENG_ALARM_USERS_GROUPS
            {
                // The users/groups table has four columns: the id, the value, the file-id column
                // that links it to its file, and MODULE_ID.
                IList<ColumnInfo> list = new List<ColumnInfo>();
                list.Add(new ColumnInfo(ENG_ALMUG_USERS_GROUPS_ID, typeof(System.String)));
                list.Add(new ColumnInfo(ENG_ALMUG_USERS_GROUPS_VALUE, typeof(System.String)));
                list.Add(new ColumnInfo(EngineeredRDBInfo.ENG_FBP_FILEINDEX_ColumnInfo.FileId.Name, EngineeredRDBInfo.ENG_FBP_FILEINDEX_ColumnInfo.FileId.DataType));
                list.Add(new ColumnInfo(ENG_ATTR_MODULE_ID, typeof(System.String)));

                mappingTableName2ColumnInfo[ENG_ALARM_USERS_GROUPS] = list;
            }
        }

        /// <summary>
        /// Mapping column and belong to tables
        /// </summary>
        private void FillColumm2Table()
        {
            // Each table's column list is walked once. A column found in several tables, such as
            // MODULE_ID, which both alarm tables hold, is therefore passed once with each table
            // name.
            foreach (var tableName2ColumnInfoListPair in mappingTableName2ColumnInfo)
            {
                foreach (var columnInfo in tableName2ColumnInfoListPair.Value)
                {
                    mappingColumn2TableName.AddForValueList(columnInfo.Name, tableName2ColumnInfoListPair.Key);
                }
            }
        }

        /// <summary>
        /// PrimaryKey and IndexKey table info
        /// </summary>
        private void FillTableSchemaConfig()
        {
            // for ENG_FBP_FILEINDEX
            {
                // The file index is keyed by FILE_ID alone, with REPOSITORY_RELATIVE_PATH and
                // MODULE_ID as index columns.
                IList<string> primaryKeyList = new List<string>();
                IList<string> indexKeyList = new List<string>();

                primaryKeyList.Add("FILE_ID");
                indexKeyList.Add("REPOSITORY_RELATIVE_PATH");
                indexKeyList.Add(ENG_ATTR_MODULE_ID);
                dicTabelSchemaList["ENG_FBP_FILEINDEX"] = new TableSchemaConfig(primaryKeyList, indexKeyList);
            }
            // for ENG_ALARM_ATTRIBUTE
            {
                IList<string> primaryKeyList = new List<string>();
                IList<string> indexKeyList = new List<string>();

                // An alarm attribute row is identified by four columns together. For example, the
                // same FUNCTION_BLOCK_ID and MODEL in one file with two ALARM_STATUS values gives
                // two distinct rows. TAG_NAME is not part of the key.
                primaryKeyList.Add("FILE_ID");
                primaryKeyList.Add(ENG_ATTR_FUNCTION_BLOCK_ID);
                primaryKeyList.Add(ENG_ATTR_MODEL);
                primaryKeyList.Add(ENG_ATTR_ALARM_STATUS);
                indexKeyList.Add(ENG_ATTR_MODULE_ID);
                dicTabelSchemaList[ENG_ALARM_ATTRIBUTE] = new TableSchemaConfig(primaryKeyList, indexKeyList);
            }
            // for ENG_ALARM_USERS_GROUPS
            {
                IList<string> primaryKeyList = new List<string>();
                IList<string> indexKeyList = new List<string>();

                // Here FILE_ID is only an index column and USERS_GROUPS_ID alone is the key,
                // unlike the attribute table, whose key includes FILE_ID.
                primaryKeyList.Add(ENG_ALMUG_USERS_GROUPS_ID);
                indexKeyList.Add("FILE_ID");
                indexKeyList.Add(ENG_ATTR_MODULE_ID);
                dicTabelSchemaList[ENG_ALARM_USERS_GROUPS] = new TableSchemaConfig(primaryKeyList, indexKeyList);
            }
        }
        

        /// <summary>
        /// Relation between parent and child tables.
        /// </summary>
        private void FillRelation()
        {
            // Both relations join the literal column "FILE_ID" in the parent to the same name in
            // the child. They match the column lists only while the file-id column built from
            // EngineeredRDBInfo carries that name.
            mappingRelation.Add(new TableRelationConfiguration("Rel1", "ENG_FBP_FILEINDEX", "FILE_ID", ENG_ALARM_ATTRIBUTE, "FILE_ID"));
            mappingRelation.Add(new TableRelationConfiguration("Rel2", "ENG_FBP_FILEINDEX", "FILE_ID", ENG_ALARM_USERS_GROUPS, "FILE_ID"));
        }


        /// <summary>
        /// Mapping of Column Name to ColumnInfo for DB
        /// </summary>
        private void FillMappingColumnName2ColumnInfoForDB()
        {
            foreach (var tableName in mappingTableName2ColumnInfo.Keys)
            {
                // The file index columns are left out of this map, so it covers only the two alarm
                // tables.
                if (tableName == "ENG_FBP_FILEINDEX") continue;

                foreach (var columnInfo in mappingTableName2ColumnInfo[tableName])
                {
                    // FILE_ID and MODULE_ID are in both alarm tables, so the later table's entry
                    // overwrites the earlier one. Both entries are built with the same name and
                    // type, so either result describes the column the same way.
                    mappingColumn2ColumnInfoForDB[columnInfo.Name] = columnInfo;
                }
            }
        }


        /// <summary>
        /// Mapping of Column Name to ColumnInfo for Collection
        /// </summary>
        private void FillMappingColumnName2ColumnInfoForCollection()
        {
            foreach (var tableName in mappingTableName2ColumnInfo.Keys)
            {
                // Only ENG_ALARM_ATTRIBUTE passes both checks, so this map describes the attribute
                // table alone.
                if (tableName == "ENG_FBP_FILEINDEX") continue;
                if (tableName == ENG_ALARM_USERS_GROUPS) continue;
                foreach (var columnInfo in mappingTableName2ColumnInfo[tableName])
                {
                    // Key columns are left out. If the file-id column is named FILE_ID, the four
                    // key columns are dropped and 25 of the 29 attribute columns remain in the
                    // map. The dicTabelSchemaList indexer throws if the table has no schema entry.
                    if (dicTabelSchemaList[tableName].PrimaryKeyList.Contains(columnInfo.Name))
                    {
                        continue;
                    }
                    mappingColumn2ColumnInfoForCollection[columnInfo.Name] = columnInfo;
                }
            }
        }


        /// <summary>
        /// Xml file column definition
        /// </summary>
        private void FillXmlFileColumn()
        {
            // These 27 columns are the attribute table's list without the leading file-id column
            // and without MODULE_ID, in the same order and with the same types.
            mappingXmlFileColumnInfo.Add(new ColumnInfo(ENG_ATTR_FUNCTION_BLOCK_ID, typeof(System.Int32)));
            mappingXmlFileColumnInfo.Add(new ColumnInfo(ENG_ATTR_TAG_NAME, typeof(System.String)));
            mappingXmlFileColumnInfo.Add(new ColumnInfo(ENG_ATTR_MODEL, typeof(System.String)));
            mappingXmlFileColumnInfo.Add(new ColumnInfo(ENG_ATTR_ALARM_STATUS, typeof(System.String)));
            mappingXmlFileColumnInfo.Add(new ColumnInfo(ENG_ATTR_ALARM_PROFILE_ID, typeof(System.String)));
            mappingXmlFileColumnInfo.Add(new ColumnInfo(ENG_ATTR_ALARM_PROFILE_REVISION, typeof(System.Int64)));
            mappingXmlFileColumnInfo.Add(new ColumnInfo(ENG_ATTR_DETECTION, typeof(System.String)));
            mappingXmlFileColumnInfo.Add(new ColumnInfo(ENG_ATTR_ALARM_SET_POINT, typeof(System.String)));
            mappingXmlFileColumnInfo.Add(new ColumnInfo(ENG_ATTR_ALARM_PRIORITY, typeof(System.String)));
            mappingXmlFileColumnInfo.Add(new ColumnInfo(ENG_ATTR_TAG_MARK_COLOR, typeof(System.String)));
            mappingXmlFileColumnInfo.Add(new ColumnInfo(ENG_ATTR_BUZZER_TONE, typeof(System.String)));
            mappingXmlFileColumnInfo.Add(new ColumnInfo(ENG_ATTR_ALARM_USER, typeof(System.String)));
            mappingXmlFileColumnInfo.Add(new ColumnInfo(ENG_ATTR_PURPOSE, typeof(System.String)));
            mappingXmlFileColumnInfo.Add(new ColumnInfo(ENG_ATTR_CONSEQUENCE, typeof(System.String)));
            mappingXmlFileColumnInfo.Add(new ColumnInfo(ENG_ATTR_TIME_TO_RESPOND, typeof(System.String)));
            mappingXmlFileColumnInfo.Add(new ColumnInfo(ENG_ATTR_GUIDANCE, typeof(System.String)));
            mappingXmlFileColumnInfo.Add(new ColumnInfo(ENG_ATTR_AUTO_CLEAR, typeof(System.String)));
            mappingXmlFileColumnInfo.Add(new ColumnInfo(ENG_ATTR_MONITORING_DENIED_USER, typeof(System.String)));
            mappingXmlFileColumnInfo.Add(new ColumnInfo(ENG_ATTR_MONITORING_DENIED_USER_G, typeof(System.String)));
            mappingXmlFileColumnInfo.Add(new ColumnInfo(ENG_ATTR_ACKNOWLEDGEMENT_DENIED_USER, typeof(System.String)));
            mappingXmlFileColumnInfo.Add(new ColumnInfo(ENG_ATTR_ACKNOWLEDGEMENT_DENIED_USER_G, typeof(System.String)));
            mappingXmlFileColumnInfo.Add(new ColumnInfo(ENG_ATTR_MANUAL_RESET_PERMITTED_USER, typeof(System.String)));
            mappingXmlFileColumnInfo.Add(new ColumnInfo(ENG_ATTR_MANUAL_RESET_PERMITTED_USER_G, typeof(System.String)));
            mappingXmlFileColumnInfo.Add(new ColumnInfo(ENG_ATTR_MANUAL_RESET_DENIED_USER, typeof(System.String)));
            mappingXmlFileColumnInfo.Add(new ColumnInfo(ENG_ATTR_MANUAL_RESET_DENIED_USER_G, typeof(System.String)));
            mappingXmlFileColumnInfo.Add(new ColumnInfo(ENG_ATTR_ALARM_GROUP, typeof(System.String)));
            mappingXmlFileColumnInfo.Add(new ColumnInfo(ENG_ATTR_SHELVING, typeof(System.String)));

        }

        /// <summary>
        /// Mapping of file column and db table info
        /// </summary>
        private void FillMergedColumn()
        {
            // ENG_FBP_FILEINDEX
            mappingMergedColumnInfo.Add(new ColumnInfo(EngineeredRDBInfo.ENG_FBP_FILEINDEX_ColumnInfo.RepositoryRelativePath.Name, EngineeredRDBInfo.ENG_FBP_FILEINDEX_ColumnInfo.RepositoryRelativePath.DataType));

            // The merged list starts with the file index's REPOSITORY_RELATIVE_PATH column, then
            // adds the same 27 XML columns and ends with MODULE_ID, 29 columns in all. Keep the
            // types here equal to the XML list's types.
            mappingMergedColumnInfo.Add(new ColumnInfo(ENG_ATTR_FUNCTION_BLOCK_ID, typeof(System.Int32)));
            mappingMergedColumnInfo.Add(new ColumnInfo(ENG_ATTR_TAG_NAME, typeof(System.String)));
            mappingMergedColumnInfo.Add(new ColumnInfo(ENG_ATTR_MODEL, typeof(System.String)));
            mappingMergedColumnInfo.Add(new ColumnInfo(ENG_ATTR_ALARM_STATUS, typeof(System.String)));
            mappingMergedColumnInfo.Add(new ColumnInfo(ENG_ATTR_ALARM_PROFILE_ID, typeof(System.String)));
            mappingMergedColumnInfo.Add(new ColumnInfo(ENG_ATTR_ALARM_PROFILE_REVISION, typeof(System.Int64)));
            mappingMergedColumnInfo.Add(new ColumnInfo(ENG_ATTR_DETECTION, typeof(System.String)));
            mappingMergedColumnInfo.Add(new ColumnInfo(ENG_ATTR_ALARM_SET_POINT, typeof(System.String)));
            mappingMergedColumnInfo.Add(new ColumnInfo(ENG_ATTR_ALARM_PRIORITY, typeof(System.String)));
            mappingMergedColumnInfo.Add(new ColumnInfo(ENG_ATTR_TAG_MARK_COLOR, typeof(System.String)));
            mappingMergedColumnInfo.Add(new ColumnInfo(ENG_ATTR_BUZZER_TONE, typeof(System.String)));
            mappingMergedColumnInfo.Add(new ColumnInfo(ENG_ATTR_ALARM_USER, typeof(System.String)));
            mappingMergedColumnInfo.Add(new ColumnInfo(ENG_ATTR_PURPOSE, typeof(System.String)));
            mappingMergedColumnInfo.Add(new ColumnInfo(ENG_ATTR_CONSEQUENCE, typeof(System.String)));
            mappingMergedColumnInfo.Add(new ColumnInfo(ENG_ATTR_TIME_TO_RESPOND, typeof(System.String)));
            mappingMergedColumnInfo.Add(new ColumnInfo(ENG_ATTR_GUIDANCE, typeof(System.String)));
            mappingMergedColumnInfo.Add(new ColumnInfo(ENG_ATTR_AUTO_CLEAR, typeof(System.String)));
            mappingMergedColumnInfo.Add(new ColumnInfo(ENG_ATTR_MONITORING_DENIED_USER, typeof(System.String)));
            mappingMergedColumnInfo.Add(new ColumnInfo(ENG_ATTR_MONITORING_DENIED_USER_G, typeof(System.String)));
            mappingMergedColumnInfo.Add(new ColumnInfo(ENG_ATTR_ACKNOWLEDGEMENT_DENIED_USER, typeof(System.String)));
            mappingMergedColumnInfo.Add(new ColumnInfo(ENG_ATTR_ACKNOWLEDGEMENT_DENIED_USER_G, typeof(System.String)));
            mappingMergedColumnInfo.Add(new ColumnInfo(ENG_ATTR_MANUAL_RESET_PERMITTED_USER, typeof(System.String)));
            mappingMergedColumnInfo.Add(new ColumnInfo(ENG_ATTR_MANUAL_RESET_PERMITTED_USER_G, typeof(System.String)));
            mappingMergedColumnInfo.Add(new ColumnInfo(ENG_ATTR_MANUAL_RESET_DENIED_USER, typeof(System.String)));
            mappingMergedColumnInfo.Add(new ColumnInfo(ENG_ATTR_MANUAL_RESET_DENIED_USER_G, typeof(System.String)));
            mappingMergedColumnInfo.Add(new ColumnInfo(ENG_ATTR_ALARM_GROUP, typeof(System.String)));
            mappingMergedColumnInfo.Add(new ColumnInfo(ENG_ATTR_SHELVING, typeof(System.String)));
            mappingMergedColumnInfo.Add(new ColumnInfo(ENG_ATTR_MODULE_ID, typeof(System.String)));
        }


        /// <summary>
        /// Columns referring to the UsersGroups table
        /// </summary>
        private void FillReferingUsersGroupsTableColumnSet()
        {
            // Holds the four user columns and their four _G counterparts, eight names in all.
            // HashSet uses the default string comparer, so lookups are case-sensitive.
            referingUsersGroupsTableColumnSet = new HashSet<string>
            {
                ENG_ATTR_MONITORING_DENIED_USER,
                ENG_ATTR_ACKNOWLEDGEMENT_DENIED_USER,
                ENG_ATTR_MANUAL_RESET_PERMITTED_USER,
                ENG_ATTR_MANUAL_RESET_DENIED_USER,
                ENG_ATTR_MONITORING_DENIED_USER_G,
                ENG_ATTR_ACKNOWLEDGEMENT_DENIED_USER_G,
                ENG_ATTR_MANUAL_RESET_PERMITTED_USER_G,
                ENG_ATTR_MANUAL_RESET_DENIED_USER_G,                
            };

        }
    #endregion


    #region Public method

        /// <summary>
        /// Only the attribute table's four key columns are checked, using case-sensitive ==. For
        /// example, "MODEL" returns ENG_ALARM_ATTRIBUTE, but "USERS_GROUPS_ID" throws even though
        /// it is the key of the users/groups table. A null argument matches nothing and also
        /// throws.
        /// </summary>
        public string GetRootTable(string ColumnInPramaryKeys)
        {
            foreach (var primarykey in dicTabelSchemaList[ENG_ALARM_ATTRIBUTE].PrimaryKeyList)
            {
                if (primarykey == ColumnInPramaryKeys)
                {
                    return ENG_ALARM_ATTRIBUTE;
                }
            }
            // Reached for any name that is not one of the attribute table's key columns, including
            // null and the empty string.
            throw new NotFoundException();
        }

        /// <summary>
        /// This literal must equal the key used throughout the Fill methods for the file index
        /// table.
        /// </summary>
        public string GetFileIndexTableName()
        {
            return "ENG_FBP_FILEINDEX";
        }

        /// <summary>
        /// The attribute table, the one that GetRootTable returns.
        /// </summary>
        public string GetCommonTableName()
        {
            return ENG_ALARM_ATTRIBUTE;
        }
        /// <summary>
        /// Gets the primary key columns of a table.
        /// </summary>
        /// <param name="tableName">target table</param>
        /// <returns>combination primaryKey of the table</returns>
        public IList<string> GetPrimaryKeyNameList(string tableName)
        {
            // Null and empty are both rejected with ArgumentNullException before any lookup.
            if (string.IsNullOrEmpty(tableName)) { throw new ArgumentNullException("tableName"); }

            TableSchemaConfig schemaInfo;
            // TryGetValue lets an unknown name raise an exception that includes the name. Only the
            // three names that FillTableSchemaConfig registers succeed.
            if (!dicTabelSchemaList.TryGetValue(tableName, out schemaInfo))
            {
                throw new KeyNotFoundException("Not found table. TableName=" + tableName);
            }
            // For ENG_ALARM_ATTRIBUTE this is the four-column key. For the other two tables it is
            // a single column.
            return schemaInfo.PrimaryKeyList;
        }

        /// <summary>
        /// Gives the same text as the Name constant.
        /// </summary>
        public string GetName()
        {
            return Name;
        }
    #endregion
    }
}
