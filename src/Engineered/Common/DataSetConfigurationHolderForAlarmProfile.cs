/*
 * Builds a fixed, serializable description of two alarm-profile tables: a file-index table and a
 * common table that holds one row per profile. The constructor first creates every collection and
 * then fills each one from the constants: column names and types per table, a column-to-table
 * lookup, primary and required columns, one relation joining the tables on the file id, and column
 * lists for the XML file and for a merged view. GetRootTable and GetPrimaryKeyNameList only read
 * the schema dictionary that the constructor fills. The two column-to-ColumnInfo dictionaries are
 * never built, and reading either one throws.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Collection;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{
    /// <summary>
    /// With DataContract, only members marked DataMember are serialized. The two throwing
    /// properties have no DataMember, so the serializer never calls their getters.
    /// </summary>
    [Serializable]
    [DataContract]
    public class DataSetConfigurationHolderForAlarmProfile : IDataSetConfigurationHolder
    {
        /// <summary>
        /// Each new instance copies this value into Version. A DataContract deserializer creates
        /// the object without running the constructor, so a deserialized instance has whatever
        /// Version and collections were stored.
        /// </summary>
        public static readonly DataSetConfigurationVersion CurrentDataSetConfigurationVersion = new DataSetConfigurationVersion(1, 1, 10);



        #region Static Fields

        /// <summary>
        /// Name
        /// </summary>
        public const string Name = "DataSetConfigurationHolderForAlarmProfile";

        #region TableName
        /// <summary>
        /// Name of collection tables.
        /// </summary>
        public const string PROFILE_TBL_FILEINDEX = "ENG_ALARM_PROFILE_FILEINDEX";
        /// <summary>
        /// Name of collection tables.
        /// </summary>
        public const string PROFILE_TBL_CMN = "ENG_ALARM_PROFILE";
        #endregion
        #region ColumnName
        /// <summary>
        /// File_ID
        /// </summary>
        public const string PROFILE_FIT_FILE_ID = "FILE_ID";
        /// <summary>
        /// Repository_Relative_Path
        /// </summary>
        public const string PROFILE_FIT_RPR_COLUMN = "REPOSITORY_RELATIVE_PATH";
        /// <summary>
        /// Column of ChangeSetId
        /// </summary>
        public const string PROFILE_FIT_CHANGE_SET_ID_COLUMN = "CHANGE_SET_ID";

        /// <summary>
        /// Column of File Id
        /// </summary>
        public const string PROFILE_CMN_FILE_ID = "FILE_ID";

        /// <summary>
        /// Column of Alarm Profile Id
        /// </summary>
        public const string PROFILE_CMN_ALARM_PROFILE_ID = "ALARM_PROFILE_ID";

        /// <summary>
        /// Column of Alarm Profile Revision
        /// </summary>
        public const string PROFILE_CMN_ALARM_PROFILE_REVISION = "ALARM_PROFILE_REVISION";

        /// <summary>
        /// Column of Alarm Profile Name
        /// </summary>
        public const string PROFILE_CMN_ALARM_PROFILE_NAME = "ALARM_PROFILE_NAME";

        /// <summary>
        /// Column of Alarm Profile Comment
        /// </summary>
        public const string PROFILE_CMN_ALARM_PROFILE_COMMENT = "ALARM_PROFILE_COMMENT";

        /// <summary>
        /// Column of Alarm Priority
        /// </summary>
        public const string PROFILE_CMN_ALARM_PRIORITY = "ALARM_PRIORITY";

        /// <summary>
        /// Column of Tag Mark Color
        /// </summary>
        public const string PROFILE_CMN_TAG_MARK_COLOR = "TAG_MARK_COLOR";

        /// <summary>
        /// Column of Alarm User
        /// </summary>
        public const string PROFILE_CMN_ALARM_USER = "ALARM_USER";

        /// <summary>
        /// Column of Purpose
        /// </summary>
        public const string PROFILE_CMN_PURPOSE = "PURPOSE";

        /// <summary>
        /// Column of Consequence
        /// </summary>
        public const string PROFILE_CMN_CONSEQUENCE = "CONSEQUENCE";

        /// <summary>
        /// Column of Time To Respond
        /// </summary>
        public const string PROFILE_CMN_TIME_TO_RESPOND = "TIME_TO_RESPOND";

        /// <summary>
        /// Column of Guidance
        /// </summary>
        public const string PROFILE_CMN_GUIDANCE = "GUIDANCE";

        /// <summary>
        /// Column of Auto Clear
        /// </summary>
        public const string PROFILE_CMN_AUTO_CLEAR = "AUTO_CLEAR";

        /// <summary>
        /// Column of Alarm Group
        /// </summary>
        public const string PROFILE_CMN_ALARM_GROUP = "ALARM_GROUP";

        /// <summary>
        /// Column of Shelving
        /// </summary>
        public const string PROFILE_CMN_SHELVING = "SHELVING";
        #endregion

        #region ColumnList
        /// <summary>
        /// Alarm Profile Column List
        /// </summary>
        public static readonly IList<string> ALARM_PROFILE_COLUMN_LIST = new List<string>() {
                                                                                PROFILE_CMN_ALARM_PROFILE_ID,
                                                                                PROFILE_CMN_ALARM_PROFILE_REVISION,
                                                                                PROFILE_CMN_ALARM_PROFILE_NAME,
                                                                                PROFILE_CMN_ALARM_PROFILE_COMMENT,
                                                                                PROFILE_CMN_ALARM_PRIORITY,
                                                                                PROFILE_CMN_TAG_MARK_COLOR,
                                                                                PROFILE_CMN_ALARM_USER,
                                                                                PROFILE_CMN_PURPOSE,
                                                                                PROFILE_CMN_CONSEQUENCE,
                                                                                PROFILE_CMN_TIME_TO_RESPOND,
                                                                                PROFILE_CMN_GUIDANCE,
                                                                                PROFILE_CMN_AUTO_CLEAR,
                                                                                PROFILE_CMN_ALARM_GROUP,
                                                                                PROFILE_CMN_SHELVING};
        #endregion
        #endregion Static Fields



        #region Member Fields
        #endregion Member Fields

        #region Properties

        /// <summary>
        /// Holds table name to ColumnInfo(NameAndType) list mappings.
        /// </summary>
        [DataMember]
        public Dictionary<string, IList<ColumnInfo>> mappingTableName2ColumnInfo { get; private set; }

        /// <summary>
        /// Holds ColumnName to TableName list mappings.
        /// </summary>
        [DataMember]
        public Dictionary<string, IList<string>> mappingColumn2TableName { get; private set; }

        /// <summary>
        /// Holds TableName to Schema Information mappings.
        /// </summary>
        [DataMember]
        public Dictionary<string, TableSchemaConfig> dicTabelSchemaList { get; private set; }

        /// <summary>
        /// Holds Relation Information
        /// </summary>
        [DataMember]
        public IList<TableRelationConfiguration> mappingRelation { get; private set; }

        /// <summary>
        /// Holds ColumnName to ColumnInfo(NameAndType) mappings for DB.
        /// </summary>
        public Dictionary<string, ColumnInfo> mappingColumn2ColumnInfoForDB
        {
            // This getter has no backing data. Any caller that reads this property through
            // IDataSetConfigurationHolder gets an exception for alarm profiles.
            get
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Holds ColumnName to ColumnInfo(NameAndType) mappings.
        /// </summary>
        public Dictionary<string, ColumnInfo> mappingColumn2ColumnInfoForCollection
        {
            // This getter behaves like the DB variant above: it always throws and holds no data.
            get
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Version
        /// </summary>
        [DataMember]
        public DataSetConfigurationVersion Version { get; private set; }

        /// <summary>
        /// ColumnInfo List of XMLFile
        /// </summary>
        [DataMember]
        public IList<ColumnInfo> mappingXmlFileColumnInfo { get; private set; }

        /// <summary>
        /// Merged ColumnInfo List
        /// </summary>
        [DataMember]
        public IList<ColumnInfo> mappingMergedColumnInfo { get; private set; }
        #endregion Properties

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public DataSetConfigurationHolderForAlarmProfile()
        {
            // Every collection must exist before the Create methods run, because they index into
            // or Add to these collections. Calling a Create method first would throw
            // NullReferenceException.
            mappingTableName2ColumnInfo = new Dictionary<string, IList<ColumnInfo>>();
            mappingColumn2TableName = new Dictionary<string, IList<string>>();
            dicTabelSchemaList = new Dictionary<string, TableSchemaConfig>();
            mappingRelation = new List<TableRelationConfiguration>();
            mappingXmlFileColumnInfo = new List<ColumnInfo>();
            mappingMergedColumnInfo = new List<ColumnInfo>();

            // The version is taken from the static field, so all instances built in this process
            // report the same version.
            this.Version = CurrentDataSetConfigurationVersion;

            //Assign each of maptables with ColumnInfo of each column
            this.CreateTable2Column();
            // Each Create method fills its own collection from constants, and none of them reads
            // another's result, so their relative order is not a data dependency.
            this.CreateColumm2Table();
            this.CreateTableSchemaConfig();
            this.CreateRelation();
            this.CreateXmlFileColumn();
            this.CreateMergedColumn();
        }

        #endregion Constructors

        #region Methods
        /// <summary>
        /// Get Root table
        /// </summary>
        /// <param name="ColumnInPramaryKeys">Column object in Primary keys</param>
        public string GetRootTable(string ColumnInPramaryKeys)
        {
            // Only the common table's primary keys are searched. The indexer cannot miss after
            // construction, because CreateTableSchemaConfig always adds this key.
            foreach (String column in dicTabelSchemaList[PROFILE_TBL_CMN].PrimaryKeyList)
            {
                // The comparison is an ordinal, case-sensitive string comparison. For example,
                // "ALARM_PROFILE_ID" matches and returns "ENG_ALARM_PROFILE", while
                // "alarm_profile_id" or null matches nothing.
                if (column == ColumnInPramaryKeys)
                {
                    return PROFILE_TBL_CMN;
                }
            }

            // A column that is not one of the three common-table keys ends here. For example,
            // "REPOSITORY_RELATIVE_PATH" reaches this throw because it is only a required column
            // of the file-index table.
            throw new NotFoundException();
        }

        /// <summary>
        /// Get Name of table of output file.
        /// </summary>
        public string GetFileIndexTableName()
        {
            // This returns the same constant that keys the file-index table in
            // mappingTableName2ColumnInfo, dicTabelSchemaList and the relation.
            return PROFILE_TBL_FILEINDEX;
        }

        /// <summary>
        /// Get Name of common table.
        /// </summary>
        public string GetCommonTableName()
        {
            // This table is the only one GetRootTable can return.
            return PROFILE_TBL_CMN;
        }

        /// <summary>
        /// The method returns the primary-key list stored for a table. For "ENG_ALARM_PROFILE" it
        /// yields three names (the file id name, ALARM_PROFILE_ID, ALARM_PROFILE_REVISION), and for
        /// "ENG_ALARM_PROFILE_FILEINDEX" it yields one.
        /// </summary>
        public IList<string> GetPrimaryKeyNameList(string tableName)
        {
            // An empty string is rejected the same way as null, with ArgumentNullException rather
            // than ArgumentException.
            if (string.IsNullOrEmpty(tableName))
            {
                throw new ArgumentNullException("tableName");
            }

            TableSchemaConfig tableSchema = null;
            // TryGetValue avoids the indexer's generic exception, so the message can name the
            // missing table. Keys are case-sensitive, because the dictionary uses the default
            // comparer.
            if (this.dicTabelSchemaList.TryGetValue(tableName, out tableSchema) == false)
            {
                throw new KeyNotFoundException("Not found table. TableName=" + tableName);
            }

            return tableSchema.PrimaryKeyList;
        }
        /// <summary>
        /// Get Name
        /// </summary>
        public string GetName()
        {
            // This returns the Name constant, which is spelled the same as the class name.
            return Name;

        }

        /// <summary>
        /// Column Information for each Table
        /// </summary>
        private void CreateTable2Column()
        {
            //Column Information for File Index Table
            var columnListFileIndex = new List<ColumnInfo>();
            // The literal has the same text as PROFILE_FIT_FILE_ID. All three file-index columns
            // are typed as string.
            columnListFileIndex.Add(new ColumnInfo("FILE_ID", typeof(string)));
            columnListFileIndex.Add(new ColumnInfo(PROFILE_FIT_RPR_COLUMN, typeof(string)));
            columnListFileIndex.Add(new ColumnInfo(PROFILE_FIT_CHANGE_SET_ID_COLUMN, typeof(string)));
            // The indexer assignment replaces any earlier entry for the table, so filling twice
            // would overwrite the entry instead of throwing.
            mappingTableName2ColumnInfo[PROFILE_TBL_FILEINDEX] = columnListFileIndex;

            //Column Information for Common Table
            var columnListCommon = new List<ColumnInfo>();
            // FILE_ID is repeated here so that the common table can join to the file-index table.
            // After it come the 14 names of ALARM_PROFILE_COLUMN_LIST in the same order, 15
            // columns in all.
            columnListCommon.Add(new ColumnInfo("FILE_ID", typeof(string)));
            columnListCommon.Add(new ColumnInfo(PROFILE_CMN_ALARM_PROFILE_ID, typeof(string)));
            // The revision is the only column that is not a string. CreateXmlFileColumn and
            // CreateMergedColumn give it the same Int64 type.
            columnListCommon.Add(new ColumnInfo(PROFILE_CMN_ALARM_PROFILE_REVISION, typeof(Int64)));
            columnListCommon.Add(new ColumnInfo(PROFILE_CMN_ALARM_PROFILE_NAME, typeof(string)));
            columnListCommon.Add(new ColumnInfo(PROFILE_CMN_ALARM_PROFILE_COMMENT, typeof(string)));
            columnListCommon.Add(new ColumnInfo(PROFILE_CMN_ALARM_PRIORITY, typeof(string)));
            columnListCommon.Add(new ColumnInfo(PROFILE_CMN_TAG_MARK_COLOR, typeof(string)));
            columnListCommon.Add(new ColumnInfo(PROFILE_CMN_ALARM_USER, typeof(string)));
            columnListCommon.Add(new ColumnInfo(PROFILE_CMN_PURPOSE, typeof(string)));
            columnListCommon.Add(new ColumnInfo(PROFILE_CMN_CONSEQUENCE, typeof(string)));
            columnListCommon.Add(new ColumnInfo(PROFILE_CMN_TIME_TO_RESPOND, typeof(string)));
            columnListCommon.Add(new ColumnInfo(PROFILE_CMN_GUIDANCE, typeof(string)));
            columnListCommon.Add(new ColumnInfo(PROFILE_CMN_AUTO_CLEAR, typeof(string)));
            columnListCommon.Add(new ColumnInfo(PROFILE_CMN_ALARM_GROUP, typeof(string)));
            columnListCommon.Add(new ColumnInfo(PROFILE_CMN_SHELVING, typeof(string)));
            // The common table's column list is built from the local constants, while its keys and
            // relation use EngineeredRDBInfo names for the file id.
            mappingTableName2ColumnInfo[PROFILE_TBL_CMN] = columnListCommon;
        }
        /// <summary>
        /// Table Name List of each column
        /// </summary>
        private void CreateColumm2Table()
        {
            //For Filename
            var tableNameIndex = new List<string>() { PROFILE_TBL_FILEINDEX };

            // The file-id column exists in both tables, so its lookup lists both tables, file
            // index first. The other file-index columns use tableNameIndex, which lists only the
            // index table.
            var tableNameFileIndex = new List<string>() { PROFILE_TBL_FILEINDEX, PROFILE_TBL_CMN };
            // One list instance is shared as the value for all 14 profile columns, so any change
            // made through one key would show under every profile column.
            var tableNameCommon = new List<string>() { PROFILE_TBL_CMN };
            // These three keys come from EngineeredRDBInfo.Column rather than from the PROFILE_FIT
            // constants declared above.
            mappingColumn2TableName[EngineeredRDBInfo.Column.FileId.Name] = tableNameFileIndex;
            mappingColumn2TableName[EngineeredRDBInfo.Column.RepositoryRelativePath.Name] = tableNameIndex;
            mappingColumn2TableName[EngineeredRDBInfo.Column.ChangeSetId.Name] = tableNameIndex;
            // Every profile column maps to the common table only.
            mappingColumn2TableName[PROFILE_CMN_ALARM_PROFILE_ID] = tableNameCommon;
            mappingColumn2TableName[PROFILE_CMN_ALARM_PROFILE_REVISION] = tableNameCommon;
            mappingColumn2TableName[PROFILE_CMN_ALARM_PROFILE_NAME] = tableNameCommon;
            mappingColumn2TableName[PROFILE_CMN_ALARM_PROFILE_COMMENT] = tableNameCommon;
            mappingColumn2TableName[PROFILE_CMN_ALARM_PRIORITY] = tableNameCommon;
            mappingColumn2TableName[PROFILE_CMN_TAG_MARK_COLOR] = tableNameCommon;
            mappingColumn2TableName[PROFILE_CMN_ALARM_USER] = tableNameCommon;
            mappingColumn2TableName[PROFILE_CMN_PURPOSE] = tableNameCommon;
            mappingColumn2TableName[PROFILE_CMN_CONSEQUENCE] = tableNameCommon;
            mappingColumn2TableName[PROFILE_CMN_TIME_TO_RESPOND] = tableNameCommon;
            mappingColumn2TableName[PROFILE_CMN_GUIDANCE] = tableNameCommon;
            mappingColumn2TableName[PROFILE_CMN_AUTO_CLEAR] = tableNameCommon;
            mappingColumn2TableName[PROFILE_CMN_ALARM_GROUP] = tableNameCommon;
            mappingColumn2TableName[PROFILE_CMN_SHELVING] = tableNameCommon;
        }
        /// <summary>
        /// Deliver table schemaconfig information
        /// </summary>
        private void CreateTableSchemaConfig()
        {
            //PrimariKeyList,MustColumnList
            var primariKeyListForFileIndex = new List<string>() { EngineeredRDBInfo.Column.FileId.Name };//PrimaryKeyList
            // A file-index row is keyed by the file id alone and must carry the repository
            // relative path.
            var mustColumnListForFileIndex = new List<string>() { EngineeredRDBInfo.Column.RepositoryRelativePath.Name }; //MustColumnList
            // These lists are what GetPrimaryKeyNameList returns for the file-index table.
            dicTabelSchemaList[PROFILE_TBL_FILEINDEX] = new TableSchemaConfig(primariKeyListForFileIndex, mustColumnListForFileIndex);

            // A common row is identified by file id, profile id and revision together. The same
            // profile id can therefore appear in several files, or with several revisions in one
            // file.
            var primariKeyListForCommon = new List<string>() { EngineeredRDBInfo.Column.FileId.Name,
                                                               PROFILE_CMN_ALARM_PROFILE_ID,
                                                               PROFILE_CMN_ALARM_PROFILE_REVISION};
            // The common table's only required column is the file id, which is also the column the
            // relation joins on.
            var mustColumnListForCommon = new List<string>() { EngineeredRDBInfo.Column.FileId.Name };
            // GetRootTable depends on this entry being present.
            dicTabelSchemaList[PROFILE_TBL_CMN] = new TableSchemaConfig(primariKeyListForCommon, mustColumnListForCommon);
        }

        /// <summary>
        /// CreateRelation
        /// </summary>
        private void CreateRelation()
        {
            // This is the single relation, named "Rel1". It goes from the file-index table to the
            // common table and uses the same file-id column name on both sides.
            mappingRelation.Add(new TableRelationConfiguration("Rel1",
                                                               PROFILE_TBL_FILEINDEX,
                                                               EngineeredRDBInfo.Column.FileId.Name,
                                                               PROFILE_TBL_CMN,
                                                               EngineeredRDBInfo.Column.FileId.Name));

        }

        /// <summary>
        /// Create XML File Column List
        /// </summary>
        private void CreateXmlFileColumn()
        {
            // The XML file list holds the 14 profile columns in common-table order, without
            // FILE_ID. These are new ColumnInfo instances, separate from the ones in
            // mappingTableName2ColumnInfo.
            mappingXmlFileColumnInfo.Add(new ColumnInfo(PROFILE_CMN_ALARM_PROFILE_ID, typeof(string)));
            // The revision stays Int64 here, matching the common table.
            mappingXmlFileColumnInfo.Add(new ColumnInfo(PROFILE_CMN_ALARM_PROFILE_REVISION, typeof(Int64)));
            mappingXmlFileColumnInfo.Add(new ColumnInfo(PROFILE_CMN_ALARM_PROFILE_NAME, typeof(string)));
            mappingXmlFileColumnInfo.Add(new ColumnInfo(PROFILE_CMN_ALARM_PROFILE_COMMENT, typeof(string)));
            mappingXmlFileColumnInfo.Add(new ColumnInfo(PROFILE_CMN_ALARM_PRIORITY, typeof(string)));
            mappingXmlFileColumnInfo.Add(new ColumnInfo(PROFILE_CMN_TAG_MARK_COLOR, typeof(string)));
            mappingXmlFileColumnInfo.Add(new ColumnInfo(PROFILE_CMN_ALARM_USER, typeof(string)));
            mappingXmlFileColumnInfo.Add(new ColumnInfo(PROFILE_CMN_PURPOSE, typeof(string)));
            mappingXmlFileColumnInfo.Add(new ColumnInfo(PROFILE_CMN_CONSEQUENCE, typeof(string)));
            mappingXmlFileColumnInfo.Add(new ColumnInfo(PROFILE_CMN_TIME_TO_RESPOND, typeof(string)));
            mappingXmlFileColumnInfo.Add(new ColumnInfo(PROFILE_CMN_GUIDANCE, typeof(string)));
            mappingXmlFileColumnInfo.Add(new ColumnInfo(PROFILE_CMN_AUTO_CLEAR, typeof(string)));
            mappingXmlFileColumnInfo.Add(new ColumnInfo(PROFILE_CMN_ALARM_GROUP, typeof(string)));
            // This list ends with SHELVING, in the same order as ALARM_PROFILE_COLUMN_LIST.
            mappingXmlFileColumnInfo.Add(new ColumnInfo(PROFILE_CMN_SHELVING, typeof(string)));
        }

        /// <summary>
        /// Create Merged Column List
        /// </summary>
        private void CreateMergedColumn()
        {
            // The merged list starts with the file-index table's repository relative path instead
            // of the file id. The 14 profile columns follow, 15 entries in all.
            mappingMergedColumnInfo.Add(new ColumnInfo(EngineeredRDBInfo.Column.RepositoryRelativePath.Name, typeof(string)));
            mappingMergedColumnInfo.Add(new ColumnInfo(PROFILE_CMN_ALARM_PROFILE_ID, typeof(string)));
            // The Int64 type for the revision matches the common table and the XML list, so all
            // three lists agree on this column.
            mappingMergedColumnInfo.Add(new ColumnInfo(PROFILE_CMN_ALARM_PROFILE_REVISION, typeof(Int64)));
            mappingMergedColumnInfo.Add(new ColumnInfo(PROFILE_CMN_ALARM_PROFILE_NAME, typeof(string)));
            mappingMergedColumnInfo.Add(new ColumnInfo(PROFILE_CMN_ALARM_PROFILE_COMMENT, typeof(string)));
            mappingMergedColumnInfo.Add(new ColumnInfo(PROFILE_CMN_ALARM_PRIORITY, typeof(string)));
            mappingMergedColumnInfo.Add(new ColumnInfo(PROFILE_CMN_TAG_MARK_COLOR, typeof(string)));
            mappingMergedColumnInfo.Add(new ColumnInfo(PROFILE_CMN_ALARM_USER, typeof(string)));
            mappingMergedColumnInfo.Add(new ColumnInfo(PROFILE_CMN_PURPOSE, typeof(string)));
            mappingMergedColumnInfo.Add(new ColumnInfo(PROFILE_CMN_CONSEQUENCE, typeof(string)));
            mappingMergedColumnInfo.Add(new ColumnInfo(PROFILE_CMN_TIME_TO_RESPOND, typeof(string)));
            mappingMergedColumnInfo.Add(new ColumnInfo(PROFILE_CMN_GUIDANCE, typeof(string)));
            mappingMergedColumnInfo.Add(new ColumnInfo(PROFILE_CMN_AUTO_CLEAR, typeof(string)));
            mappingMergedColumnInfo.Add(new ColumnInfo(PROFILE_CMN_ALARM_GROUP, typeof(string)));
            // Like the other lists, this one is built once in the constructor and never changed
            // afterwards by any method here.
            mappingMergedColumnInfo.Add(new ColumnInfo(PROFILE_CMN_SHELVING, typeof(string)));

        }
        #endregion Methods
    }
}
