/*
 * Writes communication data rows into a SQLite file whose table layout comes from a CIO data set
 * configuration rather than from a DataSet. Save casts the incoming rows, drops every table in the
 * file, and creates each configured table except the file index table. It then inserts the rows,
 * all inside one transaction. For each row, ExtractInsertColumnAndValues groups the cells by
 * target table, starting with the row's root table, and every group carries the row id under the
 * key column. CreateInsertCmdFromSaveRows turns the groups into INSERT statements, which
 * ExecuteInsertCommand then runs.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.CommData;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{

    public class CIOSQLiteReaderWriter : AbstractSQLiteReaderWriter
    {
        private const string DELETE_FORMAT = "DELETE FROM {0} WHERE {1}";
        private const string INSERT_FROMAT = "INSERT INTO {0} ({1}) VALUES ({2})";
        /// <summary>
        /// Holds the configuration that supplies table names, key columns, column types and
        /// column-to-table mappings to every step of Save.
        /// </summary>
        private DataSetConfigurationHolderForCIO dataSetConf;
        private readonly ILogger logger;

        /// <summary>
        /// Constructor of DataReaderWriter.
        /// </summary>
        [Obsolete("DO NOT USE", true)]
        public CIOSQLiteReaderWriter()
        {
            // The Obsolete attribute with error set to true makes any call to this constructor a
            // compile error; the body still builds a default configuration.
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
            this.dataSetConf = new DataSetConfigurationHolderForCIO();
        }

        /// <summary>
        /// Constructor of DataReaderWriter.
        /// </summary>
        /// <param name="dataSetConf">Data set configuration.</param>
        public CIOSQLiteReaderWriter(DataSetConfigurationHolderForCIO dataSetConf)
        {
            // A null configuration is rejected before either field is set.
            ArgumentChecker.CheckNull(dataSetConf, "dataSetConf");
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
            this.dataSetConf = dataSetConf;
        }

        /// <summary>
        /// Save specified data.
        /// </summary>
        /// <param name="rows">Rows.</param>
        /// <param name="filePath">File path.</param>
        public override void Save(HashSet<IRowSurrogated> rows, String filePath)
        {
            var methodName = MethodBase.GetCurrentMethod().Name;
            logger.Debug("{0} IN", methodName);
            if (rows == null)
            {
                throw new ArgumentNullException("rows");
            }
            if (filePath == null)
            {
                throw new ArgumentNullException("filePath");
            }
            // The incoming set is converted before the file is created or opened.
            HashSet<CommunicationDataRowSurrogated> cRows = ConvertRowSurrogated2PCommRow(rows);
            logger.Debug("SaveFile:" + filePath);
            if (!File.Exists(filePath))
            {
                // As in the base class, the empty file is created and its handle closed before
                // SQLite opens the path.
                File.Create(filePath).Close();
            }

            try
            {
                var builder = CreateSQLiteBuilder(filePath);
                using (SQLiteConnection con = new SQLiteConnection(builder.ToString()))
                {
                    con.Open();
                    using (var transaction = con.BeginTransaction())
                    {
                        using (SQLiteCommand sqlCmd = con.CreateCommand())
                        {
                            // Every existing table is dropped, so rows already in the file are
                            // replaced, not merged with the new rows.
                            var tableList = GetTableList(con);
                            if (tableList.Count() != 0)
                            {
                                DeleteTable(sqlCmd, tableList);
                            }
                            // Tables come from the configuration held in dataSetConf, not from the
                            // rows, so a configured table is created even when no row writes to
                            // it.
                            CreateTable(sqlCmd, this.dataSetConf);
                            // Inserts run on the same command and therefore inside the same
                            // transaction as the drops and creates.
                            InsertRow(sqlCmd, cRows);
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
                logger.Debug("{0} OUT", methodName);
            }
            return;
        }

        #region private method

        private void CreateTable(SQLiteCommand sqlCmd,IDataSetConfigurationHolder dataSetConf) 
        {
            // Creates one table per configured table name; the file index table is skipped, so the
            // written file does not contain it.
            foreach(var tableName in dataSetConf.dicTabelSchemaList.Keys) 
            {
                if(tableName == dataSetConf.GetFileIndexTableName()) 
                {
                    continue;
                }
                sqlCmd.CommandText = string.Format(CultureInfo.InvariantCulture,
                    "CREATE TABLE {0} ({1})",tableName,
                    CreateTableSchemaQuery(dataSetConf.mappingTableName2ColumnInfo[tableName],dataSetConf.dicTabelSchemaList[tableName]));
                sqlCmd.ExecuteNonQuery();
            }
        }

        private string CreateTableSchemaQuery(IList<ColumnInfo> columnList, TableSchemaConfig tableSchemaConfig) 
        {
            HashSet<string> primary = new HashSet<string>(tableSchemaConfig.PrimaryKeyList);
            IList<string> queryList = new List<string>();
            
            foreach (var column in columnList) 
            {
                // The file id column is left out of every created table.
                if (column.Name == EngineeredRDBInfo.Column.FileId.Name) 
                {
                    continue;
                }
                // Each column named in the configured key list gets its own inline primary key
                // clause.
                if (primary.Contains(column.Name))
                {
                    queryList.Add(string.Format(CultureInfo.InvariantCulture,
                        "{0} {1} primary key",column.Name.ToString(),ConvertTypeToSqliteType(column.DataType)));
                    continue;
                }
                queryList.Add(string.Format(CultureInfo.InvariantCulture,
                    "{0} {1}", column.Name.ToString(), ConvertTypeToSqliteType(column.DataType)));
            }

            // Example: a column Id of type string that is in the key list, followed by Val of type
            // double, gives "Id text primary key,Val REAL".
            return String.Join(",", queryList.ToArray());   
        }


        private void InsertRow(SQLiteCommand sqlCmd, HashSet<CommunicationDataRowSurrogated> rows) 
        {
            var insertCmds = new Dictionary<string, string>();
            // Rows are inserted in HashSet enumeration order, and each row's statements all run
            // before the next row starts.
            foreach(CommunicationDataRowSurrogated row in rows) 
            {
                insertCmds = CreateInsertCmdFromSaveRows(row);
                ExecuteInsertCommand(sqlCmd, insertCmds);
            }
        }

        private Dictionary<string,string> CreateInsertCmdFromSaveRows(CommunicationDataRowSurrogated row) 
        {
            Dictionary<string, KeyValuePair<IList<string>, IList<string>>> insertInfoMap = ExtractInsertColumnAndValues(row);
            var resultSet = new Dictionary<string,string>();
            // One INSERT is built per table that the row touches. The column and value lists were
            // appended in step, so position i in one list matches position i in the other.
            // Example: root table T, id a and cell X=1 of type int give INSERT INTO T (Id,X)
            // VALUES ('a',1) when the key column is Id.
            foreach (string tableName in insertInfoMap.Keys)
            {
                KeyValuePair<IList<string>, IList<string>> insertInfo = insertInfoMap[tableName];
                resultSet.Add(tableName,
                    string.Format(CultureInfo.InvariantCulture,
                    INSERT_FROMAT, tableName,
                    String.Join(",", insertInfo.Key.ToArray()),
                    String.Join(",", insertInfo.Value.ToArray())));
            }
            return resultSet;
        }

        private Dictionary<string, KeyValuePair<IList<string>, IList<string>>> ExtractInsertColumnAndValues(CommunicationDataRowSurrogated row) 
        {
            // key:TableName, value : columuns and values.
            var resultMap = new Dictionary<string, KeyValuePair<IList<string>, IList<string>>>();
            
            // The key column is chosen by the row's communication data type, and the root table by
            // that key column.
            var primary = this.dataSetConf.GetPrimaryKeyColumnInfo(row.CommDataType);
            string rootTable = this.dataSetConf.GetRootTable(primary.Name);
            // The id is always written as a quoted string literal, whatever type the key column is
            // configured with.
            string primaryValue = Convert2ValueQuery(row.Id.ToString(), typeof(string));

            // The root table gets an entry even when none of the row's cells land in it, so every
            // saved row writes at least its id there.
            resultMap.Add(rootTable, new KeyValuePair<IList<string>, IList<string>>(new List<string>() { primary.Name }, new List<string>() { primaryValue }));

            foreach (var cellId in row.CellDic.Values)
            {
                // Empty cells, and any cell that holds the key column itself, are skipped; the key
                // is already the first pair in every table's lists.
                if(IsNullorStringEmptyValue(cellId) || cellId.ColumnName == primary.Name) 
                {
                    continue;
                }
                // The column must be present in mappingColumn2ColumnInfoForDB, or the lookup
                // throws, and Save reports the exception as a failed save.
                var assignTable = GetAssignTable(this.dataSetConf.mappingColumn2ColumnInfoForDB[cellId.ColumnName], row.CommDataType,rootTable);
                if (!resultMap.ContainsKey(assignTable))
                {
                    // A secondary table starts with the same key column and id as the root table,
                    // which ties its row to the root row.
                    resultMap.Add(assignTable, new KeyValuePair<IList<string>, IList<string>>(new List<string>() { primary.Name }, new List<string>() { primaryValue }));
                }
                // KeyValuePair is a struct, but its two lists are references, so the Add calls
                // below change the lists stored in resultMap.
                var insertInfo = resultMap[assignTable];
                insertInfo.Key.Add(cellId.ColumnName);
                var type = this.dataSetConf.mappingColumn2ColumnInfoForDB[cellId.ColumnName].DataType;
                // Each value is formatted according to its column's configured type, so only
                // string columns are quoted.
                insertInfo.Value.Add(Convert2ValueQuery(cellId.Value, type));
            }
            return resultMap;
        }

        private void ExecuteInsertCommand(SQLiteCommand sqlCmd, Dictionary<string,string> table2InsertCmdDic) 
        {
            foreach(KeyValuePair<string,string> kvp in table2InsertCmdDic) 
            {
                // Entries with a null or empty statement are skipped instead of being sent to
                // SQLite.
                if(string.IsNullOrEmpty(kvp.Value))
                {
                    continue;
                }
                sqlCmd.CommandText = kvp.Value;
                sqlCmd.ExecuteNonQuery();
            }
            
        }

        private bool IsNullorStringEmptyValue(ICellSurrogated cell)
        {
            // A null, a DBNull or a value whose ToString is empty counts as empty, and the cell is
            // then left out of the insert.
            if (cell.Value == System.DBNull.Value || cell.Value == null)
            {
                return true;
            }
            if (String.IsNullOrEmpty(cell.Value.ToString()))
            {
                return true;
            }
            return false;
        }

        private string Convert2ValueQuery(object value, Type valueType) 
        {
            // Only the string type is quoted and escaped; every other type is written bare in
            // invariant format, for example 2.5 as 2.5.
            if (valueType == typeof(string))
            {
                return "'" + ConvertString(value.ToString()) + "'";
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// This is the same type mapping as the base class method of the same name, which is
        /// private there and so cannot be called from this class.
        /// </summary>
        private string ConvertTypeToSqliteType(Type type)
        {
            string returnType=null;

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

        private HashSet<CommunicationDataRowSurrogated> ConvertRowSurrogated2PCommRow(HashSet<IRowSurrogated> surrogatedRows) {
            try
            {
                // Each element is cast with as, and the new set is built from the cast results.
                return new HashSet<CommunicationDataRowSurrogated>(surrogatedRows.Select(row => row as CommunicationDataRowSurrogated));
            }
            catch(Exception exception)
            {
                throw new InvalidDataException(
                    ErrorCodeDetailServerServiceEngineeredService.EngineeredIOFileHandlerSQLiteError,
                    "Fail to cast. Argument rows is not CommunicationDataRowSurrogated.", exception);
            }
        }

        private string GetAssignTable(ColumnInfo colunName, CommunicationDataType type, string rootTableName) 
        {
            // Signal and CommunicationDefinitions rows place every cell in the root table without
            // checking which columns that table declares.
            if (type == CommunicationDataType.Signal || type == CommunicationDataType.CommunicationDefinitions) 
            {
                return rootTableName;
            }

            // For other types, a column that the root table declares stays in it. Otherwise the
            // first table listed for the column whose data type matches is used, and First throws
            // if no such table exists.
            if (this.dataSetConf.mappingTableName2ColumnInfo[rootTableName].Contains(colunName)) 
            {
                return rootTableName;
            }

            // A column in several tables goes to the first table listed for it that holds rows of
            // this type.
            return this.dataSetConf.mappingColumn2TableName[colunName.Name].First(table => this.dataSetConf.GetCommunicationDataType(table) == type);
        }

        private IEnumerable<TableRelationConfiguration> GetRelationalTablesOfSignal(string signalRootTable)
        {
            // Returns the configured relations whose parent is the given table; the filter runs
            // again each time the result is enumerated.
            return this.dataSetConf.mappingRelation.Where(relation => (relation.ParentTableName == signalRootTable));
        }
        
        #endregion

    }
}
