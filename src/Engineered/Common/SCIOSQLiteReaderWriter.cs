/*
 * Writes communication-data rows for one S.CIO dataset configuration into an SQLite file,
 * rebuilding its tables on each save. Save checks its arguments, casts the rows, and creates the
 * file if it is missing. Inside one transaction it then drops the existing tables, creates tables
 * from the configuration's schema, and inserts the rows. Each row is split across its root table
 * and related tables by column, and every part carries the row's primary key value. Any failure
 * inside the connection work is rethrown as InvalidDataException with the file path.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.CommData;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;
using System.Data.SQLite;
using System.IO;
using Welbetor.IA.daltaRix.ChronusENG.Log;


namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{
    /// <summary>
    /// The SQLite reader writer class for S.CIO type file.
    /// </summary>
    public class SCIOSQLiteReaderWriter : AbstractSQLiteReaderWriter
    {
        private const string DELETE_FORMAT = "DELETE FROM {0} WHERE {1}";
        /// <summary>
        /// Placeholders are the table name, a comma-joined column list and a comma-joined list of
        /// value literals.
        /// </summary>
        private const string INSERT_FROMAT = "INSERT INTO {0} ({1}) VALUES ({2})";
        /// <summary>
        /// Supplies table schemas, column-to-table mappings and primary key info for every step of
        /// Save; required non-null by the constructor.
        /// </summary>
        private DataSetConfigurationHolderForSCIO dataSetConf;

        private readonly ILogger logger;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="dataSetConf">dataSetConf.</param>
        public SCIOSQLiteReaderWriter(
            DataSetConfigurationHolderForSCIO dataSetConf)
        {
            ArgumentChecker.CheckNull(dataSetConf, "dataSetConf");
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
            this.dataSetConf = dataSetConf;
        }


        /// <inheritdoc />
        public override void Save(HashSet<IRowSurrogated> rows, string filePath)
        {
            var methodName = MethodBase.GetCurrentMethod().Name;
            this.logger.Debug("{0} IN", methodName);

            if (rows == null)
            {
                throw new ArgumentNullException("rows");
            }

            if (filePath == null)
            {
                throw new ArgumentNullException("filePath");
            }

            var saveRows = this.ConvertRowSurrogated2PCommRow(rows);

            this.logger.Debug("SaveFile:" + filePath);

            // Creates an empty file when none exists; the stream is closed at once so the SQLite
            // connection can open the file.
            if (!File.Exists(filePath))
            {
                File.Create(filePath).Close();
            }

            SQLiteConnectionStringBuilder builder;
            try
            {
                builder = this.CreateSQLiteBuilder(filePath);

                using (SQLiteConnection conn = new SQLiteConnection(builder.ToString()))
                {
                    // All table drops, creates and inserts below share one transaction. If any
                    // step throws, Commit is never reached, so the earlier steps do not take
                    // effect.
                    conn.Open();

                    using (var tran = conn.BeginTransaction())
                    {
                        using (SQLiteCommand sqlCmd = conn.CreateCommand())
                        {
                            var tableList = this.GetTableList(conn);

                            // Using File as DataBase
                            if (tableList.Count() != 0)
                            {
                                // Existing tables are handed to DeleteTable before the schema is
                                // created again, so each save writes the tables anew rather than
                                // adding to old contents.
                                this.DeleteTable(sqlCmd, tableList);
                            }

                            // Create tables
                            this.CreateTable(sqlCmd, this.dataSetConf);

                            // Insert data
                            this.InsertRow(sqlCmd, saveRows);

                            tran.Commit();
                        }
                    }

                    conn.Close();
                }

                builder.Clear();
                return;
            }
            catch (Exception ex)
            {
                // Everything from building the connection string to commit is wrapped here,
                // including a missing target table in GetAssignTable, so callers see a single
                // exception type.
                throw new InvalidDataException(
                    ErrorCodeDetailServerServiceEngineeredService.EngineeredSQLiteReaderWriterSQLiteError,
                    "Fail to save. File=" + filePath,
                    ex);
            }
            finally
            {
                this.logger.Debug("{0} OUT", methodName);
            }
        }

        /// <summary>
        /// One CREATE TABLE per schema entry, except the file index table, which this writer never
        /// creates.
        /// </summary>
        private void CreateTable(SQLiteCommand sqlCmd, IDataSetConfigurationHolder dataSetConf)
        {
            foreach (var tableName in dataSetConf.dicTabelSchemaList.Keys)
            {
                if (tableName == dataSetConf.GetFileIndexTableName())
                {
                    continue;
                }

                sqlCmd.CommandText = string.Format(CultureInfo.InvariantCulture, "CREATE TABLE {0} ({1})", tableName, CreateTableSchemaQuery(dataSetConf.mappingTableName2ColumnInfo[tableName], dataSetConf.dicTabelSchemaList[tableName]));
                sqlCmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Builds the column list of a CREATE TABLE. The FileId column is left out, and key columns
        /// get "primary key". Example: columns Id (string, in PrimaryKeyList) and Val (double) give
        /// "Id text primary key,Val REAL".
        /// </summary>
        private string CreateTableSchemaQuery(IList<ColumnInfo> columnList, TableSchemaConfig tableSchemaConfig)
        {
            var pkDic = new HashSet<string>(tableSchemaConfig.PrimaryKeyList);
            IList<string> columSchemaQueryList = new List<string>();
            foreach (var info in columnList)
            {
                if (info.Name == EngineeredRDBInfo.Column.FileId.Name)
                {
                    continue;
                }
                
                if (pkDic.Contains(info.Name))
                {
                    columSchemaQueryList.Add(string.Format(CultureInfo.InvariantCulture, "{0} {1} primary key", info.Name.ToString(), this.ConvertTypeToSqliteType(info.DataType)));
                }
                else
                {
                    columSchemaQueryList.Add(string.Format(CultureInfo.InvariantCulture, "{0} {1}", info.Name.ToString(), this.ConvertTypeToSqliteType(info.DataType)));
                }
                
            }
            return string.Join(",", columSchemaQueryList.ToArray());
        }

        /// <summary>
        /// Each row can produce several INSERT statements, one per table it touches, and each is
        /// run as soon as it is built.
        /// </summary>
        private void InsertRow(SQLiteCommand sqlCmd, HashSet<CommunicationDataRowSurrogated> rows)
        {
            Dictionary<string, string> insertCmdDic = new Dictionary<string, string>();

            foreach (var row in rows)
            {
                insertCmdDic = this.CreateInsertCmdFromSaveRows(row);
                this.ExecuteInsertCommand(sqlCmd, insertCmdDic);
            }
        }

        /// <summary>
        /// Turns each table's column and value lists into one INSERT statement, keyed by table
        /// name.
        /// </summary>
        private Dictionary<string, string> CreateInsertCmdFromSaveRows(CommunicationDataRowSurrogated row)
        {
            var insertColumnAndValues = this.ExtractInsertColumnAndValues(row);

            var insertCmdDic = new Dictionary<string, string>();
            foreach (var key in insertColumnAndValues.Keys)
            {
                var val = insertColumnAndValues[key];
                insertCmdDic.Add(key, string.Format(CultureInfo.InstalledUICulture, INSERT_FROMAT, key, string.Join(",", val.Key.ToArray()), string.Join(",", val.Value.ToArray())));
            }
            return insertCmdDic;
        }

        /// <summary>
        /// Groups a row's cells by target table. The root table comes from the primary key column,
        /// and every table entry starts with that key column and the row Id as a quoted string.
        /// Example: row Id 7 with cell X=3 kept in root R and cell Y="a" assigned to table T gives
        /// R: (Key, X) ('7', 3) and T: (Key, Y) ('7', 'a').
        /// </summary>
        private Dictionary<string, KeyValuePair<IList<string>, IList<string>>> ExtractInsertColumnAndValues(CommunicationDataRowSurrogated row)
        {
            var insertColumnAndValues = new Dictionary<string, KeyValuePair<IList<string>, IList<string>>>();
            var pkColumnInfo = this.dataSetConf.GetPrimaryKeyColumnInfo(row.CommDataType);

            var rootTable = this.dataSetConf.GetRootTable(pkColumnInfo.Name);
            var pkcValue = this.Convert2ValueQuery(row.Id.ToString(), typeof(string));
            insertColumnAndValues.Add(rootTable, new KeyValuePair<IList<string>, IList<string>>(new List<string> { pkColumnInfo.Name }, new List<string> { pkcValue }));

            foreach (var cell in row.CellDic.Values)
            {
                // Null, DBNull and empty-text cells are left out of the INSERT entirely, as is the
                // key column, which is already the first entry.
                if (this.IsNullorStringEmptyValue(cell) || cell.ColumnName == pkColumnInfo.Name)
                {
                    continue;
                }

                var tableName = this.GetAssignTable(this.dataSetConf.mappingColumn2ColumnInfoForDB[cell.ColumnName], row.CommDataType, rootTable);
                if (!insertColumnAndValues.ContainsKey(tableName))
                {
                    // A newly reached table is seeded with the key column and value, so a row in
                    // that table can be matched to its root row.
                    insertColumnAndValues.Add(tableName, new KeyValuePair<IList<string>, IList<string>>(new List<string> { pkColumnInfo.Name }, new List<string> { pkcValue }));

                }

                var pair = insertColumnAndValues[tableName];

                // KeyValuePair is a struct, but its Key and Value are list references, so these
                // Adds extend the lists stored in the dictionary.
                pair.Key.Add(cell.ColumnName);
                var cellType = this.dataSetConf.mappingColumn2ColumnInfoForDB[cell.ColumnName].DataType;
                pair.Value.Add(this.Convert2ValueQuery(cell.Value, cellType));
            }

            return insertColumnAndValues;
        }

        private void ExecuteInsertCommand(SQLiteCommand sqlCmd, Dictionary<string, string> table2InsertCmdDic)
        {
            foreach (var table in table2InsertCmdDic)
            {
                if (!string.IsNullOrEmpty(table.Value))
                {
                    sqlCmd.CommandText = table.Value;
                    sqlCmd.ExecuteNonQuery();
                }
            }
        }

        private bool IsNullorStringEmptyValue(ICellSurrogated cell)
        {
            // cell.Value is compared by reference to DBNull.Value and to null before ToString, so
            // null never reaches ToString.
            if (cell.Value == DBNull.Value || cell.Value == null)
            {
                return true;
            }

            if (string.IsNullOrEmpty(cell.Value.ToString()))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Only string-typed values are quoted and passed through ConvertString; every other type
        /// is written as its invariant-culture text directly into the SQL.
        /// </summary>
        private string Convert2ValueQuery(object value, Type valueType)
        {
            if (valueType == typeof(string))
            {
                // Only non-empty cell values and row Ids reach this method, so value is non-null
                // here.
                return "'" + AbstractSQLiteReaderWriter.ConvertString(value.ToString()) + "'";
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Maps short to SMALLINT, int and long to INT, double to REAL and string to text. Any
        /// other type yields null, which leaves only the column name in its CREATE TABLE entry.
        /// </summary>
        private string ConvertTypeToSqliteType(Type type)
        {
            string sqlType = null;

            if (type == typeof(short))
            {
                sqlType = "SMALLINT";
            } 
            else if (type == typeof(Int32))
            {
                sqlType = "INT";
            }

            if (type == typeof(Int64))
            {
                sqlType = "INT";
            }

            if (type == typeof(double))
            {
                sqlType = "REAL";
            }

            if (type == typeof(string))
            {
                sqlType = "text";
            }

            return sqlType;
        }

        /// <summary>
        /// Builds a typed set by casting each row with as; an exception raised while building the
        /// set is rethrown as InvalidDataException.
        /// </summary>
        private HashSet<CommunicationDataRowSurrogated> ConvertRowSurrogated2PCommRow(HashSet<IRowSurrogated> surrogatedRows)
        {
            try
            {
                return new HashSet<CommunicationDataRowSurrogated>(
                    surrogatedRows.Select((row) => row as CommunicationDataRowSurrogated));
            }
            catch (Exception ex)
            {
                throw new InvalidDataException(
                    ErrorCodeDetailServerServiceEngineeredService.EngineeredIOFileHandlerSQLiteError,
                    "Fail to cast. Argument rows is not CommunicationDataRowSurrogated.",
                    ex);
            }
        }

        /// <summary>
        /// Alarm information rows keep every column in the root table. For other types, a column
        /// already defined in the root table stays there, and any other column goes to the first
        /// table that mappingColumn2TableName lists for it among those holding rows of that type.
        /// </summary>
        private string GetAssignTable(ColumnInfo colunName, CommunicationDataType type, string rootTableName)
        {
            if (type == CommunicationDataType.AlarmInformation)
            {
                return rootTableName;
            }

            if (this.dataSetConf.mappingTableName2ColumnInfo[rootTableName].Contains(colunName))
            {
                return rootTableName;
            }

            // First throws InvalidOperationException when no listed table holds rows of this type,
            // and Save rethrows it as InvalidDataException.
            return this.dataSetConf.mappingColumn2TableName[colunName.Name].First(table => this.dataSetConf.GetCommunicationDataType(table) == type);
        }

        /// <summary>
        /// Returns the relations whose parent table is the given root table, filtered lazily from
        /// mappingRelation.
        /// </summary>
        private IEnumerable<TableRelationConfiguration> GetRelationalTablesOfSignal(string signalRootTable)
        {
            return this.dataSetConf.mappingRelation.Where((relation) => relation.ParentTableName == signalRootTable);
        }
    }
}
