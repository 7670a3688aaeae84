namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Runtime.Serialization;

    /// <summary>
    /// Configuring data set table, column, relation information for tag parameter
    /// </summary>
    [Serializable]
    [DataContract]
    public partial class DataSetConfigurationHolderForTagParameter : IDataSetConfigurationHolder
    {
        /// <summary>
        /// name
        /// </summary>
        public const string Name = "DataSetConfigurationHolderForTagParameter";

        /// <summary>
        /// _FLAGS
        /// </summary>
        public const string FLAGS_TABLE_SUFFIX = "_FLAGS";

        /// <summary>
        /// Mapping ColumnName to its table name
        /// Key: TableName , Value: Table name list of that column
        /// </summary>
        [DataMember]
        public Dictionary<string, IList<string>> mappingColumn2TableName { get; private set; }

        /// <summary>
        /// Mapping TableName to its Columns
        /// Key: TableName , Value: Columns infomation of that table name
        /// </summary>
        [DataMember]
        public Dictionary<string, IList<ColumnInfo>> mappingTableName2ColumnInfo { get; private set; }

        /// <summary>
        /// Mapping tablename to table schema
        /// </summary>
        [DataMember]
        public Dictionary<string, TableSchemaConfig> dicTabelSchemaList { get; private set; }

        /// <summary>
        /// total relation
        /// </summary>
        [DataMember]
        public IList<TableRelationConfiguration> mappingRelation { get; private set; }

        /// <summary>
        /// mapping ColumnName to its ColumnInfo. For DB.
        /// key: ColumnName
        /// value: ColumnInfo Data
        /// </summary>
        [DataMember]
        public Dictionary<string, ColumnInfo> mappingColumn2ColumnInfoForDB { get; private set; }

        /// <summary>
        /// mapping ColumnName to its ColumnInfo. For Collection.
        /// key: ColumnName
        /// value: ColumnInfo Data
        /// </summary>
        [DataMember]
        public Dictionary<string, ColumnInfo> mappingColumn2ColumnInfoForCollection { get; private set; }

        /// <summary>
        /// config version
        /// </summary>
        [DataMember]
        public DataSetConfigurationVersion Version { get; private set; }

        /// <summary>
        /// constructor
        /// </summary>
        public DataSetConfigurationHolderForTagParameter()
        {
            // Every mapping is created empty here and the setters are private, so only this class
            // fills them.
            this.mappingColumn2TableName = new Dictionary<string, IList<string>>();
            this.mappingTableName2ColumnInfo = new Dictionary<string, IList<ColumnInfo>>();
            this.dicTabelSchemaList = new Dictionary<string, TableSchemaConfig>();
            this.mappingRelation = new List<TableRelationConfiguration>();
            this.mappingColumn2ColumnInfoForDB = new Dictionary<string, ColumnInfo>();
            this.mappingColumn2ColumnInfoForCollection = new Dictionary<string, ColumnInfo>();

            // Version is set from CurrentDataSetConfigurationVersion, so a newly built holder
            // always carries the current layout version, whatever version a deserialized copy
            // carries.
            this.Version = CurrentDataSetConfigurationVersion;

            // The fill steps write into the collections created above, so those collections must
            // exist before any fill step runs.
            FillTable2Column();
            FillColumm2Table();
            FillTableSchemaConfig();
            FillRelation();
            FillmappingColumnName2ColumnInfo();
        }

        /// <summary>
        /// Get Root Table of the ColumnInPramaryKeys
        /// </summary>
        /// <param name="ColumnInPramaryKeys">Column Name In Pramary Keys</param>
        /// <returns>Root Table Name</returns>
        public string GetRootTable(string ColumnInPramaryKeys)
        {
            // Only the common table's primary keys are searched, so the common table is the only
            // root this holder can return.
            foreach (var cur in this.dicTabelSchemaList[TABLE_NAME_ENG_FBP_CMN01].PrimaryKeyList)
            {
                if (cur == ColumnInPramaryKeys)
                {
                    return TABLE_NAME_ENG_FBP_CMN01;
                }
            }

            // A column that is not a primary key of the common table has no root here, and the
            // caller gets NotFoundException instead of null.
            throw new NotFoundException();
        }

        /// <summary>
        /// get root table in tag parameter
        /// </summary>
        /// <returns>root table name</returns>
        public string GetFileIndexTableName()
        {
            // The file-index table name is a fixed constant and does not depend on any filled
            // mapping.
            return TABLE_NAME_FILEINDEX;
        }

        /// <summary>
        /// get Common table in tag parameter
        /// </summary>
        /// <returns>table name</returns>
        public string GetCommonTableName()
        {
            return TABLE_NAME_ENG_FBP_CMN01;
        }

        /// <summary>
        /// Get Primary Key Column Name List
        /// </summary>
        /// <param name="tableName">table name</param>
        /// <returns>list of primary keys</returns>
        public IList<string> GetPrimaryKeyNameList(string tableName)
        {
            // A null or empty name is rejected as ArgumentNullException before the lookup, so an
            // empty string never reaches the dictionary.
            if (string.IsNullOrEmpty(tableName))
            {
                throw new ArgumentNullException("tableName");
            }

            TableSchemaConfig schemaConfig;
            // TryGetValue is used so an unknown table raises KeyNotFoundException with the table
            // name in its message.
            if (!this.dicTabelSchemaList.TryGetValue(tableName, out schemaConfig))
            {
                throw new KeyNotFoundException("Not found table. TableName=" + tableName);
            }

            // The stored list is returned as it is, so a change the caller makes to it also
            // changes this holder's schema.
            return schemaConfig.PrimaryKeyList;
        }

        /// <summary>
        /// Get Name
        /// </summary>
        /// <returns>Name</returns>
        public string GetName()
        {
            // Returns the same constant as Name, so the holder's type name is also the name it
            // reports.
            return Name;
        }
    }
}
