using System;
using System.Collections.Generic;

using Welbetor.IA.daltaRix.ChronusENG.DataModel.RS;


namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{
    public partial class DataSetConfigurationHolderForTagParameter : IDataSetConfigurationHolder
    {
		#region Fill Filter, Relation, Table...
		private void FillColumm2Table()
        {

        }

        private void FillTableSchemaConfig()
        {

        }

        private void FillRelation()
        {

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
