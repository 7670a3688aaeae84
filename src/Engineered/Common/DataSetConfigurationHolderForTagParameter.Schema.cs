using System;
using System.Collections.Generic;
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Collection;

using Welbetor.IA.daltaRix.ChronusENG.DataModel.RS;


namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{
    public partial class DataSetConfigurationHolderForTagParameter : IDataSetConfigurationHolder
    {
		#region Fill Filter, Relation, Table...
		private void FillColumm2Table()
        {
            // A column found in several tables maps to all of them (FILE_ID and FUNCTION_BLOCK_ID
            // to every table).
            foreach (KeyValuePair<string, IList<ColumnInfo>> keyValue in mappingTableName2ColumnInfo)
            {
                foreach (ColumnInfo columnInfo in keyValue.Value)
                {
                    mappingColumn2TableName.AddForValueList(columnInfo.Name, keyValue.Key);
                }
            }
        }

        /// <summary>
        /// The file index is keyed by FILE_ID; every other table that has a function block column
        /// by FILE_ID and FUNCTION_BLOCK_ID (the key the row creator finds a tag's rows by), the
        /// rest by FILE_ID alone. The generic tag and TOKUCHU tables hold one row per parameter of
        /// a tag, so their keys also take the column that tells a tag's rows apart: the generic
        /// tag's index (DATA_INDEX) and the TOKUCHU column name.
        /// </summary>
        private void FillTableSchemaConfig()
        {
            foreach (KeyValuePair<string, IList<ColumnInfo>> keyValue in mappingTableName2ColumnInfo)
            {
                IList<string> keyList = new List<string>();
                IList<string> indexKeyList = new List<string>();
                keyList.Add(TAGP_CLM_FILE_ID);
                if (keyValue.Key == TABLE_NAME_FILEINDEX)
                {
                    indexKeyList.Add(EngineeredRDBInfo.Column.RepositoryRelativePath.Name);
                }
                else if (keyValue.Value.Any(c => c.Name == TAGP_CLM_FUNCTION_BLOCK_ID))
                {
                    keyList.Add(TAGP_CLM_FUNCTION_BLOCK_ID);
                    if (keyValue.Key == TABLE_NAME_ENG_FBP_GENERICTAG)
                    {
                        keyList.Add(TAGP_CLM_DATA_INDEX);
                    }
                    else if (keyValue.Key == TABLE_NAME_ENG_FBP_TOKUCHU)
                    {
                        keyList.Add(TAGP_CLM_TOKUCHU_COLUMN_NAME);
                    }
                }
                dicTabelSchemaList[keyValue.Key] = new TableSchemaConfig(keyList, indexKeyList);
            }
        }

        /// <summary>
        /// Every table hangs off the file index by FILE_ID.
        /// </summary>
        private void FillRelation()
        {
            foreach (string table in mappingTableName2ColumnInfo.Keys)
            {
                if (table != TABLE_NAME_FILEINDEX)
                {
                    mappingRelation.Add(new TableRelationConfiguration("Rel_" + table, TABLE_NAME_FILEINDEX, TAGP_CLM_FILE_ID, table, TAGP_CLM_FILE_ID));
                }
            }
        }

        /// <summary>
        /// Builds two name-keyed lookups from the per-table column lists: one for the database with
        /// every column, one for the collection with a subset. A name found in several tables keeps
        /// the entry from the last table visited.
        /// </summary>
        private void FillmappingColumnName2ColumnInfo()
        {
            foreach (String table in mappingTableName2ColumnInfo.Keys)
            {
                foreach (ColumnInfo columnInfo in mappingTableName2ColumnInfo[table])
                {
                    mappingColumn2ColumnInfoForDB[columnInfo.Name] = columnInfo;
                }

                // The file index, TOKUCHU and generic tag tables feed only the database lookup.
                if ((table != "ENG_FBP_FILEINDEX") &&
                    (table != TABLE_NAME_ENG_FBP_TOKUCHU) &&
                    (table != TABLE_NAME_ENG_FBP_GENERICTAG))
                {
                    foreach (ColumnInfo columnInfo in mappingTableName2ColumnInfo[table])
                    {
                        mappingColumn2ColumnInfoForCollection[columnInfo.Name] = columnInfo;
                    }
                }
            }

			//remove uneeded mapping
			mappingColumn2ColumnInfoForCollection.Remove(TAGP_CLM_FILE_ID);
			// Removal runs after both loops so these columns stay out of the collection even when
			// an included table lists them. Removing an absent key does nothing.
			mappingColumn2ColumnInfoForCollection.Remove(TAGP_CLM_MODULE_ID);
			mappingColumn2ColumnInfoForCollection.Remove(TAGP_CLM_FUNCTION_BLOCK_ID);
			mappingColumn2ColumnInfoForCollection.Remove(TAGP_CLM_SYSTEM_TAG_ID);
			mappingColumn2ColumnInfoForCollection.Remove(TAGP_CLM_CHX_TAG_TYPE);
			mappingColumn2ColumnInfoForCollection.Remove(TAGP_CLM_TAG_NAME);

		}
		#endregion
	}
}
