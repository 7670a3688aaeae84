using System;
using System.Collections.Generic;
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;



namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{
    /// <summary>
    /// This represents the dataset configuration holder.<BR/>
    /// Act as an class of const member.
    /// </summary>
    public interface IDataSetConfigurationHolder
    {
        /// <summary>
        /// Gets the mapping from column name to table name.
        /// </summary>
        Dictionary<string, IList<string>> mappingColumn2TableName { get; }

        /// <summary>
        /// Gets the mapping from table name to column.
        /// </summary>
        Dictionary<string, IList<ColumnInfo>> mappingTableName2ColumnInfo { get; }

        /// <summary>
        /// Table schemas keyed by table name.
        /// </summary>
        Dictionary<string, TableSchemaConfig> dicTabelSchemaList { get; }

        /// <summary>
        /// Realation information
        /// </summary>
        /// <seealso cref="TableRelationConfiguration"/>
        IList<TableRelationConfiguration> mappingRelation { get; }

        /// <summary>
        /// Column information is kept separately for the database and the collection, because the
        /// two may differ.
        /// </summary>
        Dictionary<string, ColumnInfo> mappingColumn2ColumnInfoForDB { get; }
        Dictionary<string, ColumnInfo> mappingColumn2ColumnInfoForCollection { get; }

        /// <summary>
        /// Finds the root table for a primary key column.
        /// </summary>
        string GetRootTable(string ColumnInPramaryKeys);

        /// <summary>
        /// Gets the file index table name.
        /// </summary>
        string GetFileIndexTableName();

        /// <summary>
        /// Gets the common table name.
        /// </summary>
        string GetCommonTableName();

        /// <summary>
        /// Gets the primary key name list of the table.
        /// </summary>
        /// <param name="tableName">The table name.</param>
        /// <returns></returns>
        IList<string> GetPrimaryKeyNameList( string tableName );

        /// <summary>
        /// Gets the name.
        /// </summary>
        string GetName();
        /// <summary>
        /// The configuration version, used in comparisons when a file format is upgraded.
        /// </summary>
        DataSetConfigurationVersion Version { get; }
    }

/// <summary>
/// Name			: IDataSetConfigurationHolder
/// Sort			: Interface
/// Return		    :
/// Parameter		: 
///                   None
/// Explanation		: The definition of Const Member (for read).
/// Notes			: 
/// History			: 
///					  Ver.4 0 New
/// </summary>
public interface IDataSetConfigurationHolderForCIO : IDataSetConfigurationHolder
{
    /// <summary>
    /// Gets the primary key column information.
    /// </summary>
    ColumnInfo GetPrimaryKeyColumnInfo(CommData.CommunicationDataType type);


    /// <summary>
    /// Gets the column name to Column Info dictionary for collection.
    /// </summary>
    Dictionary<string, ColumnInfo> GetColumnName2ColumnDicForCollection(CommData.CommunicationDataType type);

    /// <summary>
    /// Gets the communication data type.
    /// </summary>
    CommData.CommunicationDataType GetCommunicationDataType(string tableName);
}
}
