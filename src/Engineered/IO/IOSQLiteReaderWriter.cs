/*
 * Writes engineered rows to a SQLite file and rebuilds its schema from the configuration holder on
 * every save. Save casts the rows and makes sure the file exists. Then, in one transaction, it
 * clears out the existing tables, recreates each configured table except the file index and
 * inserts each row. ExtractInsertColumnAndValues splits a row across tables: each table gets the
 * row id as its key plus the non-empty cells whose column maps to it. ExecuteInsertCommand then
 * runs one parameterised INSERT per table.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IO
{
    public class IOSQLiteReaderWriter : AbstractSQLiteReaderWriter
    {
        #region Fields

        /// <summary>
        /// Logger
        /// </summary>
        private readonly ILogger logger;

        /// <summary>
        /// DataSetConfiguration
        /// </summary>
        private IDataSetConfigurationHolder dataSetConf;

        private const string DELETE_FORMAT = "DELETE FROM {0} WHERE {1}";

        private const string INSERT_FROMAT = "INSERT INTO {0} ({1}) VALUES ({2})";


        #endregion
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        [Obsolete("DO NOT USE", true)]
        public IOSQLiteReaderWriter()
        {
            // Obsolete with error set to true, so no code can compile against it; it creates its
            // own configuration holder.
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
            this.dataSetConf = new DataSetConfigurationHolderForPIO();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public IOSQLiteReaderWriter(IDataSetConfigurationHolder dataSetConf_)
        {
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
            this.dataSetConf = dataSetConf_;
        }


        #endregion

        #region Public Method

        public override void Save(HashSet<IRowSurrogated> rows, string filePath)
        {
            string method = MethodBase.GetCurrentMethod().Name;
            this.logger.Debug("{0} IN", method);
            if (rows == null)
            {
                throw new ArgumentNullException("rows");
            }
            if (filePath == null)
            {
                throw new ArgumentNullException("filePath");
            }

            // Rows are cast before the file is touched; exceptions raised before the try block,
            // such as those for null arguments, are not wrapped.
            var ioRow = ConvertRowSurrogated2PIORow(rows);

            this.logger.Debug("SaveFile:" + filePath);

            if (!File.Exists(filePath))
            {
                // File.Create returns an open stream, which is closed at once so the SQLite
                // connection can open the new empty file.
                File.Create(filePath).Close();
            }

            try
            {
                var connectionStringBuilder = this.CreateSQLiteBuilder(filePath);
                using (SQLiteConnection con = new SQLiteConnection(connectionStringBuilder.ToString()))
                {
                    con.Open();   // Open DB.
                    // Dropping, creating and inserting share one transaction, committed only after
                    // every insert succeeded; an exception skips Commit, and disposing the
                    // transaction applies nothing.
                    using (SQLiteTransaction sqlTransaction = con.BeginTransaction())
                    {
                        using (SQLiteCommand sqlCmd = con.CreateCommand())
                        {
                            // If table exists, remove it.
                            var addedTableNameList = this.GetTableList(con);
                            // Whatever tables the file already holds are handed to DeleteTable, so
                            // a save replaces the whole content rather than merging into it.
                            if (addedTableNameList.Count() != 0)
                            {
                                this.DeleteTable(sqlCmd, addedTableNameList);
                            }
                            // Create Table.
                            this.CreateTable(sqlCmd, dataSetConf);
                            this.InsertRow2(sqlCmd, ioRow);
                            sqlTransaction.Commit();
                        }
                    }
                    con.Close(); // Close DB.
                }
                connectionStringBuilder.Clear();
            }
            catch (Exception e)
            {
                // Any failure inside the try surfaces as InvalidDataException with the SQLite
                // error code and the file path, keeping the original as the inner exception.
                throw new InvalidDataException(
                    ErrorCodeDetailServerServiceEngineeredService.EngineeredSQLiteReaderWriterSQLiteError,
                    "Fail to save. File=" + filePath, e);
            }
            finally
            {
                this.logger.Debug("{0} OUT", method);
            }
        }

        /// <summary>
        /// Each configured table except the file index is created, so index rows are never written
        /// to the file and are rebuilt when it is loaded.
        /// </summary>
        private void CreateTable(SQLiteCommand sqlCmd, IDataSetConfigurationHolder dataSetConf)
        {
            foreach (var tableName in dataSetConf.dicTabelSchemaList.Keys)
            {
                if (tableName == dataSetConf.GetFileIndexTableName())
                {
                    continue;
                }
                sqlCmd.CommandText = string.Format(
                    CultureInfo.InvariantCulture,
                    "CREATE TABLE {0} ({1})",
                    tableName,
                    CreateTableSchemaQuery(dataSetConf.mappingTableName2ColumnInfo[tableName],
                         dataSetConf.dicTabelSchemaList[tableName]));
                sqlCmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Builds the column list for CREATE TABLE. For columns Id (string, in the primary key
        /// list) and Count (int), the result is "Id text primary key,Count INT". FileId is left
        /// out, and the load side assigns it instead.
        /// </summary>
        private string CreateTableSchemaQuery(IList<ColumnInfo> columnList, TableSchemaConfig tableSchemaConfig)
        {
            HashSet<string> primaryKeyColumnList =
                new HashSet<string>(tableSchemaConfig.PrimaryKeyList);

            IList<string> columnStrList = new List<string>();
            foreach (ColumnInfo columnInfo in columnList)
            {
                if (columnInfo.Name == EngineeredRDBInfo.Column.FileId.Name)
                {
                    continue;
                }
                if (primaryKeyColumnList.Contains(columnInfo.Name))
                {
                    columnStrList.Add(string.Format(
                        CultureInfo.InvariantCulture,
                        "{0} {1} primary key",
                        columnInfo.Name.ToString(),
                        ConvertTypeToSqliteType(columnInfo.DataType)));
                }
                else
                {
                    columnStrList.Add(string.Format(
                        CultureInfo.InvariantCulture,
                        "{0} {1}",
                        columnInfo.Name.ToString(),
                        ConvertTypeToSqliteType(columnInfo.DataType)));
                }
            }
            return string.Join(",", columnStrList.ToArray());
        }

        /// <summary>
        /// Each row becomes one INSERT per table it touches, run on the shared command inside the
        /// transaction; rows go in the order the HashSet enumerates them.
        /// </summary>
        private void InsertRow2(SQLiteCommand sqlCmd, HashSet<IORowSurrogated> rows)
        {
            var insertCmdList = new Dictionary<string, KeyValuePair<string, IList<object>>>();
            foreach (var row in rows)
            {
                insertCmdList = this.CreateInsertCmdFromSaveRow(row);
                this.ExecuteInsertCommand(sqlCmd, insertCmdList);
            }
        }

        private Dictionary<string, KeyValuePair<string, IList<object>>> CreateInsertCmdFromSaveRow(IORowSurrogated ioRow)
        {
            var columnNameList = ExtractInsertColumnAndValues(ioRow);
            var ret = new Dictionary<string, KeyValuePair<string, IList<object>>>();
            foreach (var tableName in columnNameList.Keys)
            {
                var pair = columnNameList[tableName];
                ret.Add(tableName,
                    new KeyValuePair<string, IList<object>>(this.CreateInsertCommandStr(tableName, pair), pair.Value));
            }
            return ret;
        }

        /// <summary>
        /// Groups one row's values by target table. The common table always gets an entry holding
        /// only the key, so every row exists there even with no other values. Example: row id g
        /// with cells Name = "A" and Note = "", where Name maps to table T, gives common: [pk] =
        /// [g] and T: [pk, Name] = [g, "A"]; Note is skipped and stays NULL.
        /// </summary>
        private Dictionary<string, KeyValuePair<IList<string>, IList<object>>>
            ExtractInsertColumnAndValues(IORowSurrogated ioRow)
        {
            var columnAndValuePair = new Dictionary<string, KeyValuePair<IList<string>, IList<object>>>();
            var idValue = this.Convert2Value(ioRow.Id.ToString(), typeof(string));

            var tableName_ = this.dataSetConf.GetCommonTableName();
            // Only the first primary-key column of the common table is used, and that same name
            // serves as the key column in every table the row touches.
            var primaryKeyColumnName_ = this.dataSetConf.GetPrimaryKeyNameList(tableName_).First();
            columnAndValuePair.Add(
                tableName_,
                new KeyValuePair<IList<string>, IList<object>>(
                    new List<string> { primaryKeyColumnName_ },
                    new List<object> { idValue }));

            foreach (var cell in ioRow.CellDic.Values)
            {
                // Null, DBNull and values whose text is empty are not written, and the key column
                // is skipped because the id was already added.
                if (this.IsNullorStringEmptyValue(cell) || cell.ColumnName == primaryKeyColumnName_)
                {
                    continue;
                }

                // A column mapped to several tables is written only to the first one listed.
                var tableName = this.dataSetConf.mappingColumn2TableName[cell.ColumnName].First();
                if (!columnAndValuePair.ContainsKey(tableName))
                {
                    // IO Common table is PK.
                    columnAndValuePair.Add(tableName,
                        new KeyValuePair<IList<string>, IList<object>>(
                            new List<string> { primaryKeyColumnName_ },
                            new List<object> { idValue }));
                }
                var pair = columnAndValuePair[tableName];
                pair.Key.Add(cell.ColumnName);
                // The value is converted using the column's database type, so string columns
                // receive the value's ToString() text and other types pass through unchanged.
                var valueType = this.dataSetConf.mappingColumn2ColumnInfoForDB[cell.ColumnName].DataType;
                pair.Value.Add(this.Convert2Value(cell.Value, valueType));
            }

            return columnAndValuePair;
        }

        private string CreateInsertCommandStr(string tableName,
            KeyValuePair<IList<string>, IList<object>> columnAndValuePair)
        {
            return string.Format(
                CultureInfo.InvariantCulture,
                INSERT_FROMAT,
                tableName,
                string.Join(",", columnAndValuePair.Key.ToArray()),
                string.Join(",", Enumerable.Range(0, columnAndValuePair.Value.Count)
                    .Select(index => "@p" + index.ToString(CultureInfo.InvariantCulture)).ToArray())
            );
        }

        private void ExecuteInsertCommand(SQLiteCommand sqlCmd,
            Dictionary<string, KeyValuePair<string, IList<object>>> table2InsertCmdDic)
        {
            foreach (KeyValuePair<string, KeyValuePair<string, IList<object>>> table2InsertCmd in table2InsertCmdDic)
            {
                if (!String.IsNullOrEmpty(table2InsertCmd.Value.Key))
                {
                    sqlCmd.CommandText = table2InsertCmd.Value.Key;
                    // Parameters are cleared before binding and after running, because the same
                    // command object is reused for every table and row.
                    sqlCmd.Parameters.Clear();
                    var values = table2InsertCmd.Value.Value;
                    for (int index = 0; index < values.Count; index++)
                    {
                        // Each value is bound by position to @pN, so the column list and value
                        // list must keep the same length and order.
                        sqlCmd.Parameters.AddWithValue("@p" + index.ToString(CultureInfo.InvariantCulture), values[index]);
                    }
                    sqlCmd.ExecuteNonQuery();
                    sqlCmd.Parameters.Clear();
                }
            }
        }



        private bool IsNullorStringEmptyValue(ICellSurrogated cell)
        {
            if (cell.Value == System.DBNull.Value || cell.Value == null) { return true; }
            // A value whose ToString() is empty also counts as empty, so such a cell is never
            // stored.
            if (String.IsNullOrEmpty(cell.Value.ToString())) { return true; }
            return false;
        }

        private object Convert2Value(object value, Type valueType)
        {
            if (valueType == typeof(string))
            {
                // Only the string case converts; callers skip empty cells and pass the row id, so
                // the value reaching here is not null.
                return value.ToString();
            }
            return value;
        }

        private string ConvertTypeToSqliteType(Type type)
        {
            string result = null;
            // long also maps to INT, and SQLite stores integer values in up to eight bytes. A type
            // outside short, int, long, double and string returns null, which string.Format
            // renders as empty, leaving the column with no declared type.
            if (type == typeof(short)) { result = "SMALLINT"; }
            else if (type == typeof(int)) { result = "INT"; }
            if (type == typeof(long)) { result = "INT"; }
            if (type == typeof(double)) { result = "REAL"; }
            if (type == typeof(string)) { result = "text"; }

            return result;
        }

        private HashSet<IORowSurrogated> ConvertRowSurrogated2PIORow(HashSet<IRowSurrogated> surrogatedRows)
        {
            try
            {
                // Each row is cast with as, so an element that is not an IORowSurrogated becomes a
                // null entry in the new set.
                return new HashSet<IORowSurrogated>(surrogatedRows.Select(row => row as IORowSurrogated));
            }
            catch (Exception e)
            {
                throw new InvalidDataException(
                    ErrorCodeDetailServerServiceEngineeredService.EngineeredIOFileHandlerSQLiteError,
                    "Fail to cast. Argument rows is not IORowSurrogated.", e);
            }
        }
        #endregion
    }
}
