using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Collection;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{
   /// <summary>
   /// DataSetConfigurationHolderForModuleRule
   /// </summary>
   [Serializable]
   [DataContract]
   public class DataSetConfigurationHolderForModuleRule : IDataSetConfigurationHolder
   {
      /// <summary>
      /// CurrentDataSetConfigurationVersion
      /// </summary>
      public static readonly DataSetConfigurationVersion CurrentDataSetConfigurationVersion = new DataSetConfigurationVersion(1, 7, 0);
      #region Static Fields
      /// <summary>
      /// Name
      /// </summary>
      public const string Name = "DataSetConfigurationHolderForModuleRule";

      /// <summary>
      /// Name of collection tables.
      /// </summary>
      public const string ENG_MODULE_RULE_CMN = "ENG_MODULE_RULE_CMN";

      /// <summary>
      /// Name of collection tables.
      /// </summary>
      public const string ENG_MODULE_RULE_ACTION = "ENG_MODULE_RULE_ACTION";

      /// <summary>
      /// Column of Add Cause Delay to Cause Table
      /// </summary>
      public const string ENG_RULE_RULE_ID = "RULE_ID";

      /// <summary>
      /// Column of Add Cause Delay to Cause Table
      /// </summary>
      public const string ENG_RULE_FUNCTION_BLOCK_ID = "FUNCTION_BLOCK_ID";

      /// <summary>
      /// Column of Add Cause Delay to Cause Table
      /// </summary>
      public const string ENG_RULE_PARAM_NAME = "PARAM_NAME";

      /// <summary>
      /// Column of Add Cause Delay to Cause Table
      /// </summary>
      public const string ENG_RULE_MODULE_ID = "MODULE_ID";

      /// <summary>
      /// Column of Add Cause Delay to Action Table
      /// </summary>
      public const string ENG_RULE_ACTION_ID = "ACTION_ID";

      /// <summary>
      /// Column of Add Cause Delay to Action Table
      /// </summary>
      public const string ENG_RULE_REFOBJPRM_VALUETYPE = "REFOBJPRM_VALUETYPE";

      /// <summary>
      /// Column of Add Cause Delay to Action Table
      /// </summary>
      public const string ENG_RULE_REFOBJPRM_VALUE = "REFOBJPRM_VALUE";

      /// <summary>
      /// Column of Add Cause Delay to Action Table
      /// </summary>
      public const string ENG_RULE_ACTION_CONDITION_KIND = "ACTION_CONDITION_KIND";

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
      /// Holds TableName to schema information mappings.
      /// </summary>
      [DataMember]
      public Dictionary<string, TableSchemaConfig> dicTabelSchemaList { get; private set; }

      /// <summary>
      /// Holds relation information
      /// </summary>
      [DataMember]
      public IList<TableRelationConfiguration> mappingRelation { get; private set; }

      /// <summary>
      /// Holds ColumnName to ColumnInfo(NameAndType) mappings for DB.
      /// </summary>
      [DataMember]
      public Dictionary<string, ColumnInfo> mappingColumn2ColumnInfoForDB { get; private set; }

      /// <summary>
      /// Holds ColumnName to ColumnInfo(NameAndType) mappings.
      /// </summary>
      [DataMember]
      public Dictionary<string, ColumnInfo> mappingColumn2ColumnInfoForCollection { get; private set; }

      /// <summary>
      /// Version
      /// </summary>
      [DataMember]
      public DataSetConfigurationVersion Version { get; private set; }
     #endregion Properties

      #region Constructors

      /// <summary>
      /// Constructor
      /// </summary>
      public DataSetConfigurationHolderForModuleRule()
      {
         // All collections are created before filling, because each Fill step only adds to them.
         mappingTableName2ColumnInfo = new Dictionary<string, IList<ColumnInfo>>();
         mappingColumn2TableName = new Dictionary<string, IList<string>>();
         dicTabelSchemaList = new Dictionary<string, TableSchemaConfig>();
         mappingRelation = new List<TableRelationConfiguration>();
         mappingColumn2ColumnInfoForDB = new Dictionary<string, ColumnInfo>();
         mappingColumn2ColumnInfoForCollection = new Dictionary<string, ColumnInfo>();

         // Every instance carries the current version, not one chosen by the caller.
         this.Version = CurrentDataSetConfigurationVersion;

         //Assign each of maptables with ColumnInfo of each column
         this.FillTable2Column();
         // This step and the two ColumnInfo maps below are derived from
         // mappingTableName2ColumnInfo. FillTable2Column must therefore run first, or they stay
         // empty.
         this.FillColumm2Table();
         this.FillTableSchemaConfig();
         this.FillRelation();
         this.FillMappingColumnName2ColumnInfoForDB();
         this.FillMappingColumnName2ColumnInfoForCollection();
      }

      #endregion Constructors

      #region Methods
      /// <summary>
      /// Get Root table
      /// </summary>
      /// <param name="ColumnInPramaryKeys"></param>
      /// <returns></returns>
      public string GetRootTable(string ColumnInPramaryKeys)
      {
         // Only RULE_ID is the key of the common table, so any other column, including ACTION_ID
         // or null, leads to NotFoundException.
         foreach (String column in this.dicTabelSchemaList[ENG_MODULE_RULE_CMN].PrimaryKeyList)
         {
            if (column == ColumnInPramaryKeys)
            {
               return ENG_MODULE_RULE_CMN;
            }
         }

         // Raised for every column that is not a primary key of ENG_MODULE_RULE_CMN.
         throw new NotFoundException();
      }

      public string GetFileIndexTableName()
      {
         // The file index table name is a literal here. It must match the keys used in
         // FillTable2Column, FillTableSchemaConfig, FillRelation and the skips in the two map
         // fills.
         return "ENG_FBP_FILEINDEX";
      }

      public string GetCommonTableName()
      {
         return ENG_MODULE_RULE_CMN;
      }

      public IList<string> GetPrimaryKeyNameList(string tableName)
      {
         // An empty name is rejected with ArgumentNullException too, not only null.
         if (String.IsNullOrEmpty(tableName))
         {
            throw new ArgumentNullException("tableName");
         }

         TableSchemaConfig tableSchema = null;
         // The three tables registered in FillTableSchemaConfig are found; any other name throws
         // KeyNotFoundException.
         if (this.dicTabelSchemaList.TryGetValue(tableName, out tableSchema) == false)
         {
            throw new KeyNotFoundException("Not found table. TableName=" + tableName);
         }

         return tableSchema.PrimaryKeyList;
      }
      /// <summary>
      /// Get Name
      /// </summary>
      /// <returns></returns>
      public string GetName()
      {
         return Name;

      }

      /// <summary>
      /// Column Information for each Table
      /// </summary>
      private void FillTable2Column()
      {
         // The file index columns come from a shared EngineeredRDBInfo list that is stored here
         // without being copied. Changing that list through this holder affects every user of it.
         mappingTableName2ColumnInfo["ENG_FBP_FILEINDEX"] = EngineeredRDBInfo.FbpFileIndexColumnList;
         // Add Cause Delay to Cause Table
         IList<ColumnInfo> columnsOfAddCauseDelayCauseTable = new List<ColumnInfo>();
         columnsOfAddCauseDelayCauseTable.Add(new ColumnInfo(ENG_RULE_RULE_ID, Type.GetType("System.String")));
         // FILE_ID takes its name and type from the file index definition, so the join column Rel1
         // uses always matches on both sides.
         columnsOfAddCauseDelayCauseTable.Add(new ColumnInfo(EngineeredRDBInfo.ENG_FBP_FILEINDEX_ColumnInfo.FileId.Name, EngineeredRDBInfo.ENG_FBP_FILEINDEX_ColumnInfo.FileId.DataType));
         columnsOfAddCauseDelayCauseTable.Add(new ColumnInfo(ENG_RULE_FUNCTION_BLOCK_ID, Type.GetType("System.Int32")));
         columnsOfAddCauseDelayCauseTable.Add(new ColumnInfo(ENG_RULE_PARAM_NAME, Type.GetType("System.String")));
         columnsOfAddCauseDelayCauseTable.Add(new ColumnInfo(ENG_RULE_MODULE_ID, Type.GetType("System.String")));
         mappingTableName2ColumnInfo[ENG_MODULE_RULE_CMN] = columnsOfAddCauseDelayCauseTable;

         // Add Cause Delay to Action Table
         IList<ColumnInfo> columnsOfAddCauseDelayActionTable = new List<ColumnInfo>();
         columnsOfAddCauseDelayActionTable.Add(new ColumnInfo(ENG_RULE_ACTION_ID, Type.GetType("System.String")));
         // RULE_ID is repeated in the action table as the child side of Rel2. Its type must stay
         // String as in the common table.
         columnsOfAddCauseDelayActionTable.Add(new ColumnInfo(ENG_RULE_RULE_ID, Type.GetType("System.String")));
         columnsOfAddCauseDelayActionTable.Add(new ColumnInfo(ENG_RULE_ACTION_CONDITION_KIND, Type.GetType("System.Int32")));
         columnsOfAddCauseDelayActionTable.Add(new ColumnInfo(ENG_RULE_REFOBJPRM_VALUETYPE, Type.GetType("System.Int32")));
         columnsOfAddCauseDelayActionTable.Add(new ColumnInfo(ENG_RULE_REFOBJPRM_VALUE, Type.GetType("System.String")));
         mappingTableName2ColumnInfo[ENG_MODULE_RULE_ACTION] = columnsOfAddCauseDelayActionTable;
      }

      /// <summary>
      /// Table Name List of each column
      /// </summary>
      private void FillColumm2Table()
      {
         // Every table that lists a column is collected under that column's name. RULE_ID
         // therefore maps to both rule tables, and FILE_ID maps to every table that contains it.
         foreach (KeyValuePair<string, IList<ColumnInfo>> kvp in this.mappingTableName2ColumnInfo)
         {
            foreach (ColumnInfo columnInfo in kvp.Value)
            {
               mappingColumn2TableName.AddForValueList(columnInfo.Name, kvp.Key);
            }
         }
      }

      /// <summary>
      /// Deliver table schemaconfig infotmation
      /// </summary>
      private void FillTableSchemaConfig()
      {
         //FileIndex Table
         IList<string> primariKeyListForFileIndex = new List<string>(); //PrimariKeyList
         IList<string> mustColumnListForFileIndex = new List<string>(); //MustColumnList
         primariKeyListForFileIndex.Add("FILE_ID");
         mustColumnListForFileIndex.Add("REPOSITORY_RELATIVE_PATH");
         // MODULE_ID is required in the file index table, although its column is defined only in
         // the common table's list.
         mustColumnListForFileIndex.Add(ENG_RULE_MODULE_ID);
         this.dicTabelSchemaList["ENG_FBP_FILEINDEX"] = new TableSchemaConfig(primariKeyListForFileIndex, mustColumnListForFileIndex);

         // Add Cause Delay Cause Table schemaconfig
         IList<string> primariKeyListForCause = new List<string>(); //PrimariKeyList
         IList<string> mustColumnListForCause = new List<string>(); //MustColumnList
         // RULE_ID alone identifies a rule row. FILE_ID is only mandatory, so one file can hold
         // many rules.
         primariKeyListForCause.Add(ENG_RULE_RULE_ID);
         mustColumnListForCause.Add("FILE_ID");
         mustColumnListForCause.Add(ENG_RULE_FUNCTION_BLOCK_ID);
         mustColumnListForCause.Add(ENG_RULE_PARAM_NAME);
         this.dicTabelSchemaList[ENG_MODULE_RULE_CMN] = new TableSchemaConfig(primariKeyListForCause, mustColumnListForCause);


         // Add Cause Delay Action Table schemaconfig
         IList<string> primariKeyListForAction = new List<string>(); //PrimariKeyList
         IList<string> mustColumnListForAction = new List<string>(); //MustColumnList
         // ACTION_ID alone identifies an action. RULE_ID is mandatory, so every action must point
         // to a rule.
         primariKeyListForAction.Add(ENG_RULE_ACTION_ID);
         mustColumnListForAction.Add(ENG_RULE_RULE_ID);
         mustColumnListForAction.Add(ENG_RULE_REFOBJPRM_VALUE);
         this.dicTabelSchemaList[ENG_MODULE_RULE_ACTION] = new TableSchemaConfig(primariKeyListForAction, mustColumnListForAction);
      }

      /// <summary>
      /// FillRelation
      /// </summary>
      private void FillRelation()
      {
         // Rel1 joins file index to rules by FILE_ID, and Rel2 joins rules to actions by RULE_ID.
         // Together they form the chain file, then rule, then action.
         this.mappingRelation.Add(new TableRelationConfiguration(
                                       "Rel1",
                                       "ENG_FBP_FILEINDEX",
                                       "FILE_ID",
                                       ENG_MODULE_RULE_CMN,
                                       "FILE_ID"));
         this.mappingRelation.Add(new TableRelationConfiguration(
                                        "Rel2",
                                        ENG_MODULE_RULE_CMN,
                                        ENG_RULE_RULE_ID,
                                        ENG_MODULE_RULE_ACTION,
                                        ENG_RULE_RULE_ID));
      }


      /// <summary>
      /// Maps each column name of the non-file-index tables to its ColumnInfo for DB.
      /// </summary>
      private void FillMappingColumnName2ColumnInfoForDB()
      {
         foreach (var tableName in this.mappingTableName2ColumnInfo.Keys)
         {
            // File index columns are left out, so the map covers only the rule and action tables.
            if (tableName == "ENG_FBP_FILEINDEX")
            {
               continue;
            }

            foreach (var columnInfo in this.mappingTableName2ColumnInfo[tableName])
            {
               // RULE_ID occurs in both rule tables, so one entry overwrites the other. This is
               // harmless only while both definitions keep the same type.
               this.mappingColumn2ColumnInfoForDB[columnInfo.Name] = columnInfo;
            }
         }
      }

      /// <summary>
      /// Maps each column name of the non-file-index tables, except FILE_ID, to its ColumnInfo for collection.
      /// </summary>
      private void FillMappingColumnName2ColumnInfoForCollection()
      {
         foreach (var tableName in this.mappingTableName2ColumnInfo.Keys)
         {
            if (tableName == "ENG_FBP_FILEINDEX")
            {
               continue;
            }

            foreach (var columnInfo in this.mappingTableName2ColumnInfo[tableName])
            {
               // FILE_ID is left out of the collection map, so collection data carries only rule
               // and action content. The comparison is case-sensitive.
               if (columnInfo.Name.Equals("FILE_ID"))
               {
                  continue;
               }
               this.mappingColumn2ColumnInfoForCollection[columnInfo.Name] = columnInfo;
            }
         }
      }
      #endregion Methods
   }
}
