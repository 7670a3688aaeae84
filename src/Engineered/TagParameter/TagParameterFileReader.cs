using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter
{
    /// <summary></summary>
    internal class TagParameterFileReader : ISQLiteFileReader
    {
        /// <summary></summary>
        private static readonly int tableNameColumnIndex = 0;

        /// <summary></summary>
        private static readonly IList<string> targetTableNames = new List<string>
        {
            "Tag",
            "Parameter",
            "ReferenceParameter",
            "ModuleRevisionSetting",
            "ParameterAttribute"
        };

        /// <summary></summary>
        private readonly ILogger logger;

        /// <summary></summary>
        internal TagParameterFileReader()
        {
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
        }

        /// <summary>Read and parse file and create DataSet.</summary>
        /// <param name="filePath">File will be read.</param>
        /// <exception cref="ArgumentException">If the file path is null or empty.</exception>
        /// <exception cref="InvalidDataException">If the file doesn't contain valid data.</exception>
        /// <returns>validated DataSet.</returns>
        public DataSet Read(string filePath)
        {
            var mn = System.Reflection.MethodBase.GetCurrentMethod().Name;
            this.logger.Debug("{0} IN", mn);

            // An empty path is rejected here, before SQLite is reached. This check sits outside
            // the try block, so it surfaces as ArgumentException and not as InvalidDataException.
            if (string.IsNullOrEmpty(filePath))
            {
                throw new ArgumentException("Value cannot be null or empty", "filePath");
            }

            var dataSet = new DataSet();
            dataSet.Locale = CultureInfo.InvariantCulture;

            try
            {
                // Because SQLite3 API is case insensitive, 
                // table and column names in DataSet created by this participle will also be converted to lower case.
                using (var connection =
                    new SQLiteConnection(
                        string.Format(CultureInfo.InvariantCulture, "Data Source={0}", filePath)))
                using (var tableAdapter = new SQLiteDataAdapter("SELECT Name FROM sqlite_master where type='table'", connection))
                {
                    DataTable nameTable = new DataTable();
                    // Column 0 of the result is Name, which tableNameColumnIndex refers to.
                    tableAdapter.Fill(nameTable);

                    // Following method convert SQLite tables to DataSet.
                    // All tables are converted after confirming the existence of tables.
                    var matchIterator = nameTable.AsEnumerable();
                    foreach (var tableName in targetTableNames)
                    {
                        // The name match is an exact, case-sensitive string comparison, so a table
                        // stored in different letter case from the list is not loaded.
                        if (matchIterator.Any(x => x.Field<string>(tableNameColumnIndex) == tableName))
                        {
                            // The table name is joined into the SQL directly. This is done only
                            // for names that come from the fixed list above.
                            using (var tableAdapter2 = new SQLiteDataAdapter("SELECT * FROM " + tableName, connection))
                            {
                                // FillSchema runs before Fill so that the column types and keys
                                // come from the source table, and Fill then loads rows into that
                                // schema.
                                tableAdapter2.FillSchema(dataSet, SchemaType.Source, tableName);
                                tableAdapter2.Fill(dataSet, tableName);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from opening the file, querying it or filling the data set all become
                // InvalidDataException, with the original kept as the inner exception.
                throw new InvalidDataException(
                    ErrorCodeDetailServerServiceEngineeredService.EngineeredTagParameterFileReaderInvalidData,
                    ex.Message,
                    ex);
            }

            this.logger.Debug("{0} OUT", mn);
            return dataSet;
        }
    }
}
