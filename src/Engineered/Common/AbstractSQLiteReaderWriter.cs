/*
 * Moves whole SQLite database files to and from ADO.NET DataSets. Load reads every table listed in
 * sqlite_master into a DataSet, together with the schema from the file. Save drops every existing
 * table and rebuilds the file from a DataSet inside one transaction. UpdateFormat adds configured
 * tables and columns that the file lacks and leaves its rows alone. All three open connections
 * from CreateSQLiteBuilder and find tables through GetTableList. SQL text is built by string
 * formatting: string values are escaped by ConvertString, and other values are written under the
 * invariant culture.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Welbetor.IA.daltaRix.ChronusENG.Log;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{
    /// <summary>
    /// This is abstract class for base class of sqilite reader/writer.
    /// </summary>
    public abstract class AbstractSQLiteReaderWriter : ISQLiteReaderWriter
    {
        private const string DELETE_FORMAT = "DELETE FROM {0} WHERE {1}";
        private const string INSERT_FROMAT = "INSERT INTO {0} ({1}) VALUES ({2})";

        private readonly ILogger logger;

        /// <summary>
        /// Constructor of DataReaderWriter.
        /// </summary>
        public AbstractSQLiteReaderWriter()
        {
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
        }
        /// <summary>
        /// Save DataRow to CIO Db.
        /// </summary>
        /// <param name="rows"></param>
        /// <param name="filePath"></param>
        public abstract void Save(HashSet<IRowSurrogated> rows, String filePath);

        #region public method
        /// <summary>
        /// Load Specified CIO file.
        /// </summary>
        /// <param name="filePath">File path.</param>
        /// <returns>Loaded data.</returns>
        public DataSet Load(string filePath)
        {
            // The method name is read through reflection so that the IN and OUT debug lines name
            // the method without a hard-coded string; Save and UpdateFormat do the same.
            var methodName = MethodBase.GetCurrentMethod().Name;
            logger.Debug("{0} IN", methodName);
            logger.Debug("LoadFile:" + filePath);
            // The invariant locale makes string comparison and sorting in the returned tables
            // independent of the machine culture.
            var returnData = new DataSet();
            returnData.Locale = CultureInfo.InvariantCulture;   // Set InvariantCulture

            // The builder only assembles a connection string, so it is safe to create before the
            // file check; no connection exists yet.
            var builder = CreateSQLiteBuilder(filePath);

            try
            {
                // file not exists
                if (!File.Exists(filePath))
                {
                    // return empty data that not contain table
                    return returnData;
                }

                using (var sqCon = new SQLiteConnection(builder.ToString()))
                {
                    sqCon.Open();
                    // Each table in the file becomes a DataTable of the same name, so a file with
                    // no tables yields a DataSet with no tables.
                    foreach (var tableName in GetTableList(sqCon))
                    {
                        using (var sqAdp = new SQLiteDataAdapter(string.Format("SELECT * FROM {0}", tableName), sqCon))
                        {
                            // With AcceptChangesDuringFill off, every loaded row keeps the Added
                            // state instead of Unchanged, which is the state that
                            // TableParser.GetPrimaryKeyListForAddedRow reads.
                            sqAdp.AcceptChangesDuringFill = false;
                            // FillSchema runs before Fill so the DataTable gets the column types
                            // and primary key of the source table, and the loaded rows are then
                            // checked against that key.
                            sqAdp.FillSchema(returnData, SchemaType.Source, tableName);
                            sqAdp.Fill(returnData, tableName);
                        }
                    }
                    sqCon.Close();
                }
            }
            catch (Exception ex)
            {
                // A failure to open, to list tables or to read a table is rethrown with the
                // engineered SQLite error code and the file path, with the original kept as inner
                // exception; the OUT log line is not written in that case.
                throw new InvalidDataException(
                    ErrorCodeDetailServerServiceEngineeredService.EngineeredSQLiteReaderWriterSQLiteError,
                     "Fail to load. File=" + filePath, ex);
            }
            logger.Debug("{0} OUT", methodName);
            return returnData;
        }
        /// <summary>
        /// Save specified data.
        /// </summary>
        /// <param name="saveData">Data.</param>
        /// <param name="filePath">File path.</param>
        public void Save(System.Data.DataSet saveData, string filePath)
        {
            var methodName = MethodBase.GetCurrentMethod().Name;
            logger.Debug("{0} IN", methodName);
            // Both arguments are checked before any file is created, so a null argument leaves the
            // disk unchanged.
            if (saveData == null)
            {
                throw new ArgumentNullException("saveData");
            }
            if (filePath == null)
            {
                throw new ArgumentNullException("filePath");
            }

            logger.Debug("SaveFile:" + filePath);
            // A missing file is created empty first; Close releases the handle from File.Create
            // before SQLite opens the same path.
            if (!File.Exists(filePath))
            {
                File.Create(filePath).Close();
            }

            try
            {
                var builder = CreateSQLiteBuilder(filePath);
                using (SQLiteConnection con = new SQLiteConnection(builder.ToString()))
                {
                    con.Open();
                    // Dropping, creating and inserting share one transaction, so if any statement
                    // throws, the uncommitted transaction is rolled back on dispose and the file
                    // keeps its previous tables.
                    using (var transaction = con.BeginTransaction())
                    {
                        using (SQLiteCommand sqlCmd = con.CreateCommand())
                        {
                            // Every table listed in sqlite_master is dropped, including tables
                            // absent from saveData, so after a commit the file holds exactly the
                            // tables of the DataSet.
                            var tableList = GetTableList(con);
                            if (tableList.Count() != 0)
                            {
                                DeleteTable(sqlCmd, tableList);
                            }
                            // Tables must exist before InsertData runs, because the INSERT
                            // statements name them directly.
                            CreateTable(sqlCmd, saveData);
                            InsertData(sqlCmd, saveData);
                            transaction.Commit();
                        }
                    }
                    con.Close();
                }
                builder.Clear();
            }
            catch (Exception exception)
            {
                throw new InvalidDataException(
                    ErrorCodeDetailServerServiceEngineeredService.EngineeredSQLiteReaderWriterSQLiteError,
                     "Fail to save. File=" + filePath, exception);
            }
            finally
            {
                // The OUT line is logged in finally, so it appears on failure as well as on
                // success.
                logger.Debug("{0} OUT", methodName);
            }
            return;
        }
        #endregion

        #region private method
        /// <summary>
        /// onvert string
        /// </summary>
        /// <param name="srcVal"></param>
        /// <returns></returns>
        public static string ConvertString(string srcVal)
        {
            // Doubles each single quote so that the text can sit inside a single-quoted SQL
            // literal; for example it's becomes it''s. Callers add the surrounding quotes
            // themselves.
            return Regex.Replace(srcVal, "'", "''");
        }
        #endregion 
        #region internal method (only spec or only verification use)
        /// <summary>
        /// Update cio db format.
        /// </summary>
        /// <param name="filePath">cio file path.</param>
        /// <param name="dataSetConfiguration">data set configuration.</param>
        public void UpdateFormat(string filePath, IDataSetConfigurationHolder dataSetConfiguration)
        {
            var methodName = MethodBase.GetCurrentMethod().Name;
            logger.Debug("{0} IN", methodName);
            var builder = CreateSQLiteBuilder(filePath);
            // The target layout is built from the configuration holder, while the file's current
            // layout is read schema-only, before the transaction begins.
            var newDataSet = EngineeredUtilities.CreateDataSetForFile(dataSetConfiguration);
            try
            {
                using (SQLiteConnection con = new SQLiteConnection(builder.ToString()))
                {
                    con.Open();
                    // Only column definitions and keys are loaded here, without rows, because the
                    // comparison below needs nothing else.
                    var origDataSet = GetFileSchemaDataSet(con, GetTableList(con));
                    using (var transaction = con.BeginTransaction())
                    {
                        using (SQLiteCommand sqlCmd = con.CreateCommand())
                        {
                            #region execute sql command

                            // The update only adds. Tables present in the file but not configured,
                            // columns that are no longer configured and changes of column type are
                            // all left as they are, and no existing row is rewritten.
                            foreach (DataTable dt in newDataSet.Tables)
                            {
                                if (!origDataSet.Tables.Contains(dt.TableName))
                                {
                                    // create new table
                                    sqlCmd.CommandText = string.Format(CultureInfo.InvariantCulture,
                                        "CREATE TABLE IF NOT EXISTS {0} ({1})",
                                                dt.TableName, CreateTableSchema(dt));
                                    sqlCmd.ExecuteNonQuery();
                                }
                                else
                                {
                                    // exits table but add column there is not orignal table.
                                    var origDataTable = origDataSet.Tables[dt.TableName];
                                    foreach (DataColumn column in dt.Columns)
                                    {
                                        if (!origDataTable.Columns.Contains(column.ColumnName))
                                        {
                                            // ALTER TABLE ADD declares only a name and a type,
                                            // with no key clause; rows already in the table read
                                            // NULL in the new column.
                                            sqlCmd.CommandText = string.Format("ALTER TABLE {0} ADD {1} {2}",
                                                                 dt.TableName, column.ColumnName, ConvertTypeToSqliteType(column.DataType));
                                            sqlCmd.ExecuteNonQuery();
                                        }
                                    }
                                }
                            }
                            #endregion
                            transaction.Commit();
                        }
                    }
                    con.Close();
                }
                return;
            }
            catch (Exception exception)
            {
                // Any failure inside the transaction rolls back all added tables and columns
                // before the wrapped exception leaves the method.
                throw new InvalidDataException(
                    ErrorCodeDetailServerServiceEngineeredService.EngineeredSQLiteReaderWriterSQLiteError,
                     "Fail to update format. File=" + filePath, exception);
            }
            finally
            {
                logger.Debug("{0} OUT", methodName);
            }
        }
        #endregion

        /// <summary>
        /// Issues one plain CREATE TABLE per DataTable, without IF NOT EXISTS, so Save must drop
        /// the old tables first; a name already in the file makes the statement fail and rolls the
        /// save back.
        /// </summary>
        private void CreateTable(SQLiteCommand sqlCmd, System.Data.DataSet saveDataSet)
        {
            foreach (DataTable saveDataTable in saveDataSet.Tables)
            {
                sqlCmd.CommandText = string.Format(CultureInfo.InvariantCulture,
                                     "CREATE TABLE {0} ({1})", saveDataTable.TableName, CreateTableSchema(saveDataTable));
                sqlCmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Writes one INSERT per row. CreateInsertColumns and CreateInsertValues walk the same
        /// columns and use the same skip test, which keeps each name aligned with its value.
        /// </summary>
        private void InsertData(SQLiteCommand sqlCmd, System.Data.DataSet saveDataSet)
        {
            foreach (DataTable dt in saveDataSet.Tables)
            {
                foreach (DataRow row in dt.Rows)
                {
                    var insertColumn = CreateInsertColumns(row);
                    sqlCmd.CommandText = string.Format(CultureInfo.InvariantCulture,
                                        " INSERT INTO {0} ({1}) VALUES ({2})", dt.TableName.ToString(), insertColumn, CreateInsertValues(row));
                    sqlCmd.ExecuteNonQuery();
                }
            }
        }

        private string CreateInsertColumns(DataRow insertRow)
        {
            IList<string> columnList = new List<string>();

            foreach (DataColumn column in insertRow.Table.Columns)
            {
                // A column is left out when its value is null, DBNull or has an empty ToString, so
                // an empty string field is stored as NULL rather than as ''.
                if (IsNullValue(insertRow, column) || insertRow[column.ColumnName.ToString()].ToString() == String.Empty)
                {
                    continue;
                }
                columnList.Add(column.ColumnName.ToString());
            }

            return string.Join(",", columnList.ToArray());
        }
        private string CreateTableSchema(DataTable srcTable)
        {
            var columnSchema = string.Empty;
            // The key columns are copied into a list so that their count can choose between the
            // inline form and the table-constraint form.
            var primaryKeyList = new List<DataColumn>();
            primaryKeyList.AddRange(srcTable.PrimaryKey);

            foreach (DataColumn column in srcTable.Columns)
            {
                columnSchema += string.Format(CultureInfo.InvariantCulture,
                     "{0} {1}", column.ColumnName.ToString(), ConvertTypeToSqliteType(column.DataType));
                // A single key column is marked primary key inline; a key of several columns is
                // declared once as a table constraint after the columns.
                if (primaryKeyList.Count == 1 && primaryKeyList.Contains(column))
                {
                    columnSchema += " primary key,";
                }
                else
                {
                    columnSchema += ",";
                }
            }
            // Example: columns A INT and B text with key {A} give "A INT primary key,B text"; with
            // key {A,B} they give "A INT,B text,primary key (A,B)".
            if (primaryKeyList.Count > 1)
            {
                columnSchema += string.Format(CultureInfo.InvariantCulture,
                     "primary key ({0}),", string.Join(",", primaryKeyList.Select(c => c.ColumnName).ToArray()));
            }
            // Cuts the trailing comma left by the last column or by the key constraint; a table
            // with no columns leaves no comma, and Remove(-1) then throws.
            columnSchema = columnSchema.Remove(columnSchema.LastIndexOf(","));
            return columnSchema;
        }


        /// <summary>
        /// Convert dataset column type to sqlite column type.
        /// </summary>
        /// <param name="type">dataset column type.</param>
        /// <returns>sqlite column type.</returns>
        private string ConvertTypeToSqliteType(Type type)
        {
            // short maps to SMALLINT, Int32 and Int64 both to INT, Double to REAL and String to
            // text. Any other type, such as DateTime or bool, returns null, and string.Format
            // writes that as an empty type name in the column definition.
            string returnType = null;

            if (type == typeof(short))
            {
                returnType = "SMALLINT";
            }
            else if (type == typeof(Int32))
            {
                returnType = "INT";
            }
            if (type == typeof(Int64))
            {
                returnType = "INT";
            }
            if (type == typeof(Double))
            {
                returnType = "REAL";
            }
            if (type == typeof(String))
            {
                returnType = "text";
            }
            return returnType;
        }
        private string CreateInsertValues(DataRow insertRow)
        {
            IList<string> insertValues = new List<string>();

            foreach (DataColumn column in insertRow.Table.Columns)
            {

                string value = string.Empty;
                // The skip test matches the one in CreateInsertColumns; without it, the value list
                // would get out of step with the column list.
                if (IsNullValue(insertRow, column) || insertRow[column.ColumnName.ToString()].ToString() == String.Empty)
                {
                    continue;
                }
                // String values are quoted and escaped and dates are quoted; other values are
                // written under the invariant culture.
                if (insertRow[column.ColumnName.ToString()].GetType() == typeof(string))
                {
                    value = string.Format(CultureInfo.InvariantCulture,
                        "'{0}'", ConvertString(insertRow[column.ColumnName.ToString()].ToString()));
                }
                else
                {
                    // Non-string values use invariant formatting, so 1.5 is written as 1.5 even
                    // where the machine culture uses a decimal comma.
                    value = Convert.ToString(insertRow[column.ColumnName.ToString()], CultureInfo.InvariantCulture);
                    if (insertRow[column.ColumnName.ToString()] is DateTime)
                    {
                        // A DateTime is replaced by a quoted text literal; the F specifiers drop
                        // trailing zero digits, and a time with no fractional second is written
                        // without the decimal point.
                        value = string.Format(CultureInfo.InvariantCulture, "'{0}'",
                            ((DateTime)insertRow[column.ColumnName.ToString()]).ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture));
                    }
                }
                insertValues.Add(value);
            }
            return string.Format(CultureInfo.InvariantCulture,
                "{0}", string.Join(",", insertValues.ToArray()));
        }
        private bool IsNullValue(DataRow row, DataColumn column)
        {
            // Both a DBNull.Value and a null reference count as missing values.
            if (row[column] == System.DBNull.Value || row[column] == null)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Create SQLite connection setting.
        /// </summary>
        /// <param name="filePath">The filePath of CIO.dat file.</param>
        /// <returns>SQLite connection string builder.</returns>
        protected SQLiteConnectionStringBuilder CreateSQLiteBuilder(string filePath)
        {
            var builder = new SQLiteConnectionStringBuilder();
            // Sync mode off skips the disk flush after each write, and the Memory journal keeps
            // the rollback journal in RAM, so no journal file appears next to the database while a
            // transaction can still roll back within the process.
            builder.DataSource = filePath;
            builder.SyncMode = SynchronizationModes.Off;
            builder.JournalMode = SQLiteJournalModeEnum.Memory;
            return builder;
        }

        protected void DeleteTable(SQLiteCommand sqlCmd, IList<string> tableNameList)
        {
            // Drops the tables in list order on the caller's command, so the drops belong to
            // whatever transaction that command's connection has open.
            foreach (var tableName in tableNameList)
            {
                sqlCmd.CommandText = string.Format(CultureInfo.InvariantCulture,
                                    "DROP TABLE {0}", tableName);
                sqlCmd.ExecuteNonQuery();
            }
        }

        protected List<string> GetTableList(SQLiteConnection connection)
        {
            var tableNameList = new List<string>();
            using (var cmd = connection.CreateCommand())
            {
                // Rows of type 'table' in sqlite_master describe the tables in the file; tbl_name
                // holds each name, and the names are added in the order the reader returns them.
                cmd.CommandText = "SELECT * FROM sqlite_master WHERE type='table'";
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        tableNameList.Add((reader)["tbl_name"].ToString());
                    }
                }
            }
            return tableNameList;
        }

        /// <summary>
        /// Get file schema.
        /// </summary>
        /// <param name="connection">cio file db connection.</param>
        /// <param name="tableNameList">cio file db table names.</param>
        /// <returns>schema.</returns>
        private DataSet GetFileSchemaDataSet(SQLiteConnection connection, IList<string> tableNameList)
        {
            var returnDataSet = new DataSet();
            returnDataSet.Locale = CultureInfo.InvariantCulture;

            foreach (string tableName in tableNameList)
            {
                // Only FillSchema runs, so each DataTable holds columns and a key but no rows;
                // UpdateFormat checks table and column names against this result.
                using (var sqAdp = new SQLiteDataAdapter(string.Format("SELECT * FROM {0}", tableName), connection))
                {
                    sqAdp.AcceptChangesDuringFill = false;
                    sqAdp.FillSchema(returnDataSet, SchemaType.Source, tableName);
                }
            }

            return returnDataSet;
        }
    }
}
