/*
 * Describes a fixed relational layout for module rule IO update states. It has a file-index table
 * and a module-rule table keyed by file id plus IO tag, and the two are joined by one relation on
 * FILE_ID. The constructor fills every lookup in a set order, because the column-to-table map and
 * both column-info maps are built by walking the table-to-column map that is filled first. After
 * construction the maps are only read, through the methods for the root table, primary keys and
 * table names, and the whole holder can be serialized as a data contract together with its
 * version.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Collection;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{
    /// <summary>
    /// Releated with table named ENG_FBP_MODULE_RULE_IOUPDATE_ST
    /// </summary>
    [Serializable]
    [DataContract]
    public class DataSetConfigurationHolderForModuleRuleIOUpdateStates : IDataSetConfigurationHolder
    {
        public const String Name = "DataSetConfigurationHolderForModuleRuleIOUpdateStates";
        public static readonly DataSetConfigurationVersion CurrentDataSetConfigurationVersion
                                                             = new DataSetConfigurationVersion(1, 7, 0, "");


        public const string ENG_FBP_MODULE_RULE_IOUPDATE_ST = "ENG_FBP_MODULE_RULE_IOUPDATE_ST";
        public const string ENG_FBP_MODULE_RULE_IOUPDATE_ST_IO_TAG = "IO_TAG";
        public const string ENG_FBP_MODULE_RULE_IOUPDATE_ST_SIGNAL_MODIFICATION_TOKEN = "SIGNAL_MODIFICATION_TOKEN";

        /// <summary>
        /// Maps each table name to its ordered column list; every other column map is derived from
        /// this one.
        /// </summary>
        [DataMember]
        public Dictionary<string, IList<ColumnInfo>> mappingTableName2ColumnInfo { get; private set; }

        /// <summary>
        /// Maps each column name to every table that holds it, so a column found in both tables
        /// lists both table names.
        /// </summary>
        [DataMember]
        public Dictionary<string, IList<string>> mappingColumn2TableName { get; private set; }

        [DataMember]
        public Dictionary<string, TableSchemaConfig> dicTabelSchemaList { get; private set; }

        [DataMember]
        public IList<TableRelationConfiguration> mappingRelation { get; private set; }

        /// <summary>
        /// Holds columns of the module-rule table only, since the file-index table is skipped when
        /// this is filled.
        /// </summary>
        [DataMember]
        public Dictionary<string, ColumnInfo> mappingColumn2ColumnInfoForDB { get; private set; }

        /// <summary>
        /// Same as the DB map, except that a column named exactly FILE_ID is left out.
        /// </summary>
        [DataMember]
        public Dictionary<string, ColumnInfo> mappingColumn2ColumnInfoForCollection { get; private set; }

        [DataMember]
        public DataSetConfigurationVersion Version { get; private set; }


        public DataSetConfigurationHolderForModuleRuleIOUpdateStates()
        {
            mappingTableName2ColumnInfo = new Dictionary<string, IList<ColumnInfo>>();

            mappingColumn2TableName = new Dictionary<string, IList<string>>();

            dicTabelSchemaList = new Dictionary<string, TableSchemaConfig>();

            mappingRelation = new List<TableRelationConfiguration>();

            mappingColumn2ColumnInfoForDB = new Dictionary<string, ColumnInfo>();

            mappingColumn2ColumnInfoForCollection = new Dictionary<string, ColumnInfo>();


            // Every instance points at the one shared static version object.
            Version = CurrentDataSetConfigurationVersion;

            // Order matters: FillColumm2Table and both column-info fills read
            // mappingTableName2ColumnInfo, so FillTable2Column must run first or they would find
            // nothing.
            FillTable2Column();
            FillColumm2Table();
            FillTableSchemaConfig();
            FillRelation();
            FillMappingColumnName2ColumnInfoForDB();
            FillMappingColumnName2ColumnInfoForCollection();
        }

        /// <summary>
        /// Only the module-rule table's keys are checked, so FILE_ID or IO_TAG returns that table,
        /// while MODULE_ID throws NotFoundException. The match is an exact, case-sensitive string
        /// compare.
        /// </summary>
        public string GetRootTable(string ColumnInPramaryKeys)
        {
            foreach (string PramaryKey in dicTabelSchemaList[ENG_FBP_MODULE_RULE_IOUPDATE_ST].PrimaryKeyList)
            {
                if (PramaryKey == ColumnInPramaryKeys)
                {
                    return ENG_FBP_MODULE_RULE_IOUPDATE_ST;
                }
            }

            throw new NotFoundException();
        }

        public string GetFileIndexTableName()
        {
            return "ENG_FBP_FILEINDEX";
        }

        public string GetCommonTableName()
        {
            return ENG_FBP_MODULE_RULE_IOUPDATE_ST;
        }

        public IList<string> GetPrimaryKeyNameList(string tableName)
        {
            // A null or empty name fails here, and an unknown name fails below with
            // KeyNotFoundException, so callers never get a null list back.
            if (string.IsNullOrEmpty(tableName))
            {
                throw new ArgumentNullException("tableName");
            }

            TableSchemaConfig tableSchemaConfig;
            if (!dicTabelSchemaList.TryGetValue(tableName, out tableSchemaConfig))
            {
                throw new KeyNotFoundException("Not found table. TableName=" + tableName);
            }

            return tableSchemaConfig.PrimaryKeyList;
        }

        public string GetName()
        {
            return Name;
        }

        private void FillTable2Column()
        {
            // Stores the list reference from EngineeredRDBInfo directly rather than building a new
            // list.
            mappingTableName2ColumnInfo["ENG_FBP_FILEINDEX"] = EngineeredRDBInfo.FbpFileIndexColumnList;

            IList<ColumnInfo> tmpHaedLitst = new List<ColumnInfo>();

            // The first column takes its name and type from the file-index FileId column, so the
            // join column matches across both tables.
            tmpHaedLitst.Add(new ColumnInfo(EngineeredRDBInfo.ENG_FBP_FILEINDEX_ColumnInfo.FileId.Name, EngineeredRDBInfo.ENG_FBP_FILEINDEX_ColumnInfo.FileId.DataType));
            tmpHaedLitst.Add(new ColumnInfo(ENG_FBP_MODULE_RULE_IOUPDATE_ST_IO_TAG, typeof(string)));
            tmpHaedLitst.Add(new ColumnInfo(ENG_FBP_MODULE_RULE_IOUPDATE_ST_SIGNAL_MODIFICATION_TOKEN, typeof(string)));

            mappingTableName2ColumnInfo[ENG_FBP_MODULE_RULE_IOUPDATE_ST] = tmpHaedLitst;
        }

        private void FillColumm2Table()
        {
            foreach (KeyValuePair<string, IList<ColumnInfo>> keyValue in mappingTableName2ColumnInfo)
            {
                foreach (ColumnInfo columnInfo in keyValue.Value)
                {
                    // Registers the table name under each column name through AddForValueList.
                    mappingColumn2TableName.AddForValueList(columnInfo.Name, keyValue.Key);
                }
            }
        }

        private void FillTableSchemaConfig()
        {
            {
                IList<string> tmpKeyList = new List<string>();
                IList<string> tmpFKeyList = new List<string>();
                // The file-index table is keyed on FILE_ID alone and lists
                // REPOSITORY_RELATIVE_PATH and MODULE_ID as foreign keys.
                tmpKeyList.Add("FILE_ID");
                tmpFKeyList.Add("REPOSITORY_RELATIVE_PATH");
                tmpFKeyList.Add("MODULE_ID");
                dicTabelSchemaList["ENG_FBP_FILEINDEX"] = new TableSchemaConfig(tmpKeyList, tmpFKeyList);
            }

            {
                IList<string> tmpKeyList = new List<string>();
                IList<string> tmpFKeyList = new List<string>();
                // Composite key: one file can hold many IO tags, but each tag appears at most once
                // per file.
                tmpKeyList.Add("FILE_ID");
                tmpKeyList.Add(ENG_FBP_MODULE_RULE_IOUPDATE_ST_IO_TAG);

                // The module-rule table gets an empty foreign-key list.
                dicTabelSchemaList[ENG_FBP_MODULE_RULE_IOUPDATE_ST] = new TableSchemaConfig(tmpKeyList, tmpFKeyList);
            }
        }

        private void FillRelation()
        {
            // Rel1 links FILE_ID in the file index as the parent to FILE_ID in the module-rule
            // table as the child.
            mappingRelation.Add(new TableRelationConfiguration("Rel1", "ENG_FBP_FILEINDEX", "FILE_ID",
                                                                                   ENG_FBP_MODULE_RULE_IOUPDATE_ST, "FILE_ID"));
        }

        private void FillMappingColumnName2ColumnInfoForDB()
        {
            foreach (string key in mappingTableName2ColumnInfo.Keys)
            {
                if (key != "ENG_FBP_FILEINDEX")
                {
                    foreach (ColumnInfo x in mappingTableName2ColumnInfo[key])
                    {
                        // Writes by indexer, so a repeated column name overwrites the earlier
                        // entry instead of throwing.
                        mappingColumn2ColumnInfoForDB[x.Name] = x;
                    }
                }
            }
        }

        private void FillMappingColumnName2ColumnInfoForCollection()
        {
            foreach (string key in mappingTableName2ColumnInfo.Keys)
            {
                if (key != "ENG_FBP_FILEINDEX")
                {
                    foreach (ColumnInfo x in mappingTableName2ColumnInfo[key])
                    {
                        // Ordinal comparison, so a differently cased name such as file_id would
                        // still be kept.
                        if (!x.Name.Equals("FILE_ID"))
                        {
                            mappingColumn2ColumnInfoForCollection[x.Name] = x;
                        }
                    }
                }
            }
        }
    }
}
