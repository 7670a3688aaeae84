using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{
    /// <summary>
    /// A root utility class for Tag management.
    /// </summary>
    public static class EngineeredUtilities
    {
        /// <summary>
        /// A format for tracing into a method.
        /// </summary>
        public const string TraceInFormat = "{0} IN";

        /// <summary>
        /// A format for tracing out from a method.
        /// </summary>
        public const string TraceOutFormat = "{0} OUT";

        /// <summary>
        /// Checks if the specified argument is null.
        /// </summary>
        /// <typeparam name="T">The type of the argument.</typeparam>
        /// <param name="arg">The argument to be checked.</param>
        /// <returns>The argument.</returns>
        public static T CheckArgument<T>(T arg) where T : class
        {
            if (arg == null)
            {
                // The exception names arg, not the caller's parameter, for any null input.
                throw new System.ArgumentNullException(nameof(arg));
            }

            // The same reference is returned so the check can be used inline in an assignment.
            return arg;
        }

        /// <summary>
        /// Checks if one of the specified arguments is null.
        /// </summary>
        /// <param name="args">The arguments to be checked.</param>
        public static void CheckArguments(params object[] args)
        {
            if (args == null)
            {
                throw new System.ArgumentNullException(nameof(args));
            }

            // Count() here is the LINQ extension over the array; the index i is put in the
            // exception text so the caller can find which argument was null.
            for (var i = 0; i < args.Count(); i++)
            {
                if (args[i] == null)
                {
                    // The message string is passed as the parameter name argument of
                    // ArgumentNullException.
                    throw new System.ArgumentNullException("Argument " + i + " cannot be null.");
                }
            }
        }

        /// <summary>
        /// Creates a mapped dictionary from a file ID to a repository relative path.
        /// </summary>
        /// <param name="fileIndexTable">A table for file index information.</param>
        /// <returns>A mapped dictionary from a file ID to a repository relative path.</returns>
        public static System.Collections.Generic.Dictionary<string, Rpr> CreateId2PathDictionary(System.Data.DataTable fileIndexTable)
        {
            if (fileIndexTable == null)
            {
                throw new System.ArgumentNullException(nameof(fileIndexTable));
            }

            var id2PathDictionary = new System.Collections.Generic.Dictionary<string, Rpr>();
            foreach (System.Data.DataRow row in fileIndexTable.Rows)
            {
                // A repeated file ID overwrites the earlier entry, so the last row in table order
                // wins instead of throwing.
                string id = row.Field<string>(EngineeredRDBInfo.Column.FileId.Name);
                // Field<string> returns null for a DBNull path, which is then passed to the Rpr
                // constructor.
                id2PathDictionary[id] = new Rpr(row.Field<string>(EngineeredRDBInfo.Column.RepositoryRelativePath.Name));
            }

            return id2PathDictionary;
        }

        /// <summary>
        /// Creates a mapped dictionary from a repository relative path to an engineered information.
        /// </summary>
        /// <param name="fileIndexTable">A table for file index information.</param>
        /// <returns>A mapped dictionary from from a repository relative path to an engineered information.</returns>
        public static System.Collections.Generic.Dictionary<Rpr, EngineeredFileInfo> CreateFileInfoDictionary(this System.Data.DataTable fileIndexTable)
        {
            if (fileIndexTable == null)
            {
                throw new System.ArgumentNullException(nameof(fileIndexTable));
            }

            var repositoryRelativePath2EngineeredFileInfoDictionary = new System.Collections.Generic.Dictionary<Rpr, EngineeredFileInfo>();

            foreach (System.Data.DataRow row in fileIndexTable.Rows)
            {
                var repositoryRelativePath = new Rpr(row.Field<string>(EngineeredRDBInfo.Column.RepositoryRelativePath.Name));
                // Field<long> throws on a DBNull change set ID, so every row must carry one.
                var info = new EngineeredFileInfo(repositoryRelativePath, new ChangeSetId(row.Field<long>(EngineeredRDBInfo.Column.ChangeSetId.Name)));
                // Rows with the same relative path overwrite one another; the last row wins.
                repositoryRelativePath2EngineeredFileInfoDictionary[repositoryRelativePath] = info;
            }

            return repositoryRelativePath2EngineeredFileInfoDictionary;
        }

        /// <summary>
        /// Creates a dataset based on the given dataset configuration.
        /// </summary>
        /// <param name="dataSetConfHolder">A dataset configuration holder.</param>
        /// <returns>A created dataset.</returns>
        public static System.Data.DataSet CreateDataSet(IDataSetConfigurationHolder dataSetConfHolder)
        {
            if (dataSetConfHolder == null)
            {
                throw new System.ArgumentNullException(nameof(dataSetConfHolder));
            }

            var dataSet = new System.Data.DataSet();
            // Invariant culture on the dataset and each table keeps sorting, comparison and text
            // conversion independent of the machine locale.
            dataSet.Locale = System.Globalization.CultureInfo.InvariantCulture;
            foreach (var tableName in dataSetConfHolder.mappingTableName2ColumnInfo.Keys)
            {
                var dataTable = new System.Data.DataTable(tableName);
                dataTable.Locale = System.Globalization.CultureInfo.InvariantCulture;
                foreach (var colInfo in dataSetConfHolder.mappingTableName2ColumnInfo[tableName])
                {
                    dataTable.Columns.Add(colInfo.Name, colInfo.DataType);
                }

                var primaryKeyList = new System.Collections.Generic.List<System.Data.DataColumn>();
                // dicTabelSchemaList must hold an entry for every table name in the column
                // mapping, or the indexer throws.
                foreach (var primaryKeyStr in dataSetConfHolder.dicTabelSchemaList[tableName].PrimaryKeyList)
                {
                    // A key name with no matching column adds a null entry, which makes the
                    // PrimaryKey assignment fail.
                    primaryKeyList.Add(dataTable.Columns[primaryKeyStr]);
                }

                // A table with no key columns is left without a primary key rather than given an
                // empty one.
                if (primaryKeyList.Count > 0)
                {
                    dataTable.PrimaryKey = primaryKeyList.ToArray();
                }

                dataSet.Tables.Add(dataTable);
            }

            return dataSet;
        }

        /// <summary>
        /// Creates a dataset based on the given dataset configuration to write to a file. # There is a case that column set will be different from RDB.
        /// </summary>
        /// <param name="dataSetConfHolder">A dataset configuration holder.</param>
        /// <returns>A created dataset.</returns>
        public static System.Data.DataSet CreateDataSetForFile(IDataSetConfigurationHolder dataSetConfHolder)
        {
            if (dataSetConfHolder == null)
            {
                throw new System.ArgumentNullException(nameof(dataSetConfHolder));
            }

            var dataSet = new System.Data.DataSet();
            dataSet.Locale = System.Globalization.CultureInfo.InvariantCulture;
            foreach (var tableName in dataSetConfHolder.mappingTableName2ColumnInfo.Keys)
            {
                // The file index table exists only in the RDB and is left out of file datasets.
                if (tableName != dataSetConfHolder.GetFileIndexTableName())
                {
                    var dataTable = new System.Data.DataTable(tableName);
                    dataTable.Locale = System.Globalization.CultureInfo.InvariantCulture;

                    foreach (var colInfo in dataSetConfHolder.mappingTableName2ColumnInfo[tableName])
                    {
                        // Specified contents for file. RDB only contents will be omitted.
                        if (colInfo.Name != EngineeredRDBInfo.Column.FileId.Name)
                        {
                            // The file ID column is dropped from every file table, so a primary
                            // key listing it adds a null and fails.
                            dataTable.Columns.Add(colInfo.Name, colInfo.DataType);
                        }
                    }

                    var primaryKeyList = new System.Collections.Generic.List<System.Data.DataColumn>();
                    foreach (var primaryKeyStr in dataSetConfHolder.dicTabelSchemaList[tableName].PrimaryKeyList)
                    {
                        primaryKeyList.Add(dataTable.Columns[primaryKeyStr]);
                    }

                    if (primaryKeyList.Count > 0)
                    {
                        dataTable.PrimaryKey = primaryKeyList.ToArray();
                    }

                    dataSet.Tables.Add(dataTable);
                }
            }

            return dataSet;
        }

        /// <summary>
        /// Gets primary key value.
        /// </summary>
        /// <param name="row">A row to get value from.</param>
        /// <returns>A primary key value of the given row.</returns>
        public static object[] GetPrimaryKeyValue(System.Data.DataRow row)
        {
            if (row == null)
            {
                throw new System.ArgumentNullException(nameof(row));
            }

            // Values come back in primary key column order, suitable for Rows.Find; a table
            // without a primary key gives an empty array.
            return row.Table.PrimaryKey.Select(x => row[x]).ToArray();
        }

        /// <summary>
        /// Checks if the passed table contains columns defined in the given dataset configuration holder.
        /// </summary>
        /// <param name="dataSetConfig">The dataset configuration holder to be checked.</param>
        /// <param name="table">The data table to be checked.</param>
        public static void CheckColumns(IDataSetConfigurationHolder dataSetConfig, System.Data.DataTable table)
        {
            if (dataSetConfig == null)
            {
                throw new System.ArgumentNullException(nameof(dataSetConfig));
            }

            if (table == null)
            {
                throw new System.ArgumentNullException(nameof(table));
            }

            // The table is matched to its configuration by TableName, so a renamed table fails
            // here even if its columns are right.
            if (!dataSetConfig.mappingTableName2ColumnInfo.ContainsKey(table.TableName))
            {
                throw new System.IO.InvalidDataException("Column information of the specified table cannot be found in the configuration holder. Table name: " + table.TableName);
            }

            var columnList = dataSetConfig.mappingTableName2ColumnInfo[table.TableName];
            foreach (var column in columnList)
            {
                // Only missing columns are reported, and only the first one; extra columns in the
                // table are allowed.
                if (!table.Columns.Contains(column.Name))
                {
                    throw new System.IO.InvalidDataException("The specified table does not contain a column defined in the configuration holder. Table name: " + table.TableName + ", Column name: " + column.Name);
                }
            }
        }

        /// <summary>
        /// Determines if the specified change action type means "Added" or "Modified".
        /// </summary>
        /// <param name="action">A change action type.</param>
        /// <returns>A value indicating whether the specified ChangeActionType means "Added" or "Modified".</returns>
        public static bool IsAddedOrModified(ChangeActionType action)
        {
            switch (action)
            {
                // Replace counts as a change to content, so it is grouped with add and modify.
                case ChangeActionType.Modify:
                case ChangeActionType.Add:
                case ChangeActionType.Replace:
                    return true;

                case ChangeActionType.None:
                case ChangeActionType.Delete:
                    return false;

                default:
                    // Any enum value not listed, including one added later or cast from an
                    // integer, throws instead of defaulting to false.
                    throw new System.ArgumentOutOfRangeException(nameof(action), "Unknown ChangeActionType: " + action.ToString());
            }
        }
    }
}
