/*
 * Reads statistics from a separate SQLite database file, given by path, by querying its PRISTINE
 * and NODES tables. Each public method opens its own SqliteTransaction on that file, runs one or
 * two SELECT queries through GetIntegerValue, and disposes the command and transaction on return.
 * Failures are logged and passed to ExceptionHandler.HandlePersistenceException, then rethrown if
 * the handler returns.
 */
using System;
using System.Data;
using System.Data.SQLite;

using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Persistence.Db.Sqlite;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Commands;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Persistence.Revision.Db.Sqlite {

    public class SqliteSvnWcDbFiller : ISqliteSvnWcDbFiller {
        #region private members
        private readonly ILogger logger;
        #endregion

        #region constructor
        public SqliteSvnWcDbFiller() {
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
        }
        #endregion

        #region ISqliteSvnWcDbFiller members
        /// <summary>
        /// Gets the size of the pristine folder in svn.
        /// </summary>
        /// <param name="sdbFilePath">the file path of the sdb file.</param>
        /// <returns>A CacheFolderSize class.</returns>
        public CacheFolderSize GetPristineFolderSize(string sdbFilePath) {
            using (var transaction = this.CreateTransaction(sdbFilePath: sdbFilePath)) {
                using (var command = transaction.DbTransaction.Connection.CreateCommand()) {
                    try {
                        // Splits PRISTINE by refcount. Sizes of rows with refcount below 1 go into
                        // afterRevisionUp and become the unreferenced size; rows with refcount
                        // above 0 go into beforeRevisionUp and become the referenced size.
                        // Example: rows of size 10 with refcount 0 and size 30 with refcount 2
                        // give a referenced size of 30 and an unreferenced size of 10.
                        command.CommandText = "SELECT SUM(size) FROM PRISTINE WHERE refcount<1;";
                        long afterRevisionUp = GetIntegerValue(cmd: command);
                        command.CommandText = "SELECT SUM(size) FROM PRISTINE WHERE refcount>0;";
                        long beforeRevisionUp = GetIntegerValue(cmd: command);

                        return new CacheFolderSize(
                            totalReferencedSize: beforeRevisionUp,
                            totalUnreferencedSize: afterRevisionUp);
                    }
                    catch (Exception e) {
                        this.logger.Error("GetPristineFolderSize", e);
                        ExceptionHandler.HandlePersistenceException(e, command);
                        // Rethrows the original exception, with its stack trace, when the handler
                        // returns, so callers never get a made-up result.
                        throw;
                    }
                }
            }
        }

        public long GetPristineUnreferencedCounts(string sdbFilePath) {
            using (var transaction = this.CreateTransaction(sdbFilePath: sdbFilePath)) {
                using (var command = transaction.DbTransaction.Connection.CreateCommand()) {
                    try {
                        // Counts the same set of PRISTINE rows, refcount below 1, whose sizes make
                        // up the unreferenced total in GetPristineFolderSize.
                        command.CommandText = "SELECT COUNT(*) FROM PRISTINE WHERE refcount<1;";
                        long unreferencedCounts = GetIntegerValue(cmd: command);

                        return unreferencedCounts;
                    }
                    catch (Exception e) {
                        this.logger.Error("GetPristineFolderSize", e);
                        ExceptionHandler.HandlePersistenceException(e, command);
                        throw;
                    }
                }
            }
        }

        public long GetNodeCounts(string sdbFilePath) {
            using (var transaction = this.CreateTransaction(sdbFilePath: sdbFilePath)) {
                using (var command = transaction.DbTransaction.Connection.CreateCommand()) {
                    try {
                        command.CommandText = "SELECT COUNT(*) FROM NODES;";
                        long nodeCounts = GetIntegerValue(cmd: command);

                        return nodeCounts;
                    }
                    catch (Exception e) {
                        this.logger.Error("GetPristineFolderSize", e);
                        ExceptionHandler.HandlePersistenceException(e, command);
                        throw;
                    }
                }
            }
        }

        #endregion

        #region private methods
        /// <summary>
        /// Only SQLiteException is caught here; any other exception raised while constructing the
        /// transaction reaches the caller without being logged.
        /// </summary>
        private ISqliteTransaction CreateTransaction(string sdbFilePath) {
            try {
                var transaction = new SqliteTransaction(
                    connectionString: this.MakeConnectionString(sdbFilePath: sdbFilePath));
                return transaction;
            }
            catch (SQLiteException e) {
                this.logger.Error("CreateTransaction", e);
                ExceptionHandler.HandlePersistenceException(e);
                throw;
            }
        }

        private string MakeConnectionString(string sdbFilePath) {
            // A path that begins with two backslashes gets two more in front, so
            // \\host\share\wc.db becomes \\\\host\share\wc.db, and other paths are used unchanged.
            // A null path throws NullReferenceException at StartsWith. The Memory journal mode
            // keeps rollback data in memory instead of in a file, and foreign key enforcement is
            // turned on for the connection.
            var connStrBld = new SQLiteConnectionStringBuilder() {
                DataSource = sdbFilePath.StartsWith("\\\\")
                ? @"\\" + sdbFilePath
                : sdbFilePath,
                JournalMode = SQLiteJournalModeEnum.Memory,
                ForeignKeys = true
            };
            return connStrBld.ToString();

        }

        /// <summary>
        /// Reads the first column of the first row. A NULL value there and an empty result both
        /// give 0. Example: if no PRISTINE row has refcount below 1, SUM(size) returns one row
        /// holding NULL, the loop breaks, and the method returns 0.
        /// </summary>
        private static long GetIntegerValue(IDbCommand cmd) {
            using (var reader = cmd.ExecuteReader()) {
                while (reader.Read()) {
                    if (reader.IsDBNull(i: 0)) {
                        // 結果がNULLの場合は、レコードが得られなかっただけとして0扱いにする。
                        break;
                    }
                    return reader.GetInt64(i: 0);
                }
            }
            return 0;
        }
        #endregion

    }
}
