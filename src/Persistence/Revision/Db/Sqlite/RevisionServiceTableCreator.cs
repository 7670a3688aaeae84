using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.Text.RegularExpressions;

using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Persistence.Db.Sqlite;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Persistence.Revision.Db.Sqlite {

    /// <summary>
    /// The sqlite table creator class used in the revision service.
    /// </summary>
    internal static class RevisionServiceTableCreator {

        #region private members

        private const string TBLNM_LOCK_ENTRY = "LockEntry";
        /// <summary>
        /// Temporary table name used only while RecreateLockEntryTable runs; that method creates
        /// and drops it in the same statement sequence, so no permanent table may use this name.
        /// </summary>
        private const string TBLNM_LOCK_ENTRY_BACK_UP = "LockEntryBackUp";
        private const string CLM_LOCK_ENTRY_RPR = "Rpr";
        private const int FIELD_INDEX_TABLE_INFO_NAME = 1;
        private const int FIELD_INDEX_TABLE_INFO_TYPE = 2;
        /// <summary>
        /// Captures the digits of a declared type such as Varchar(260) in the named group Length;
        /// ShouldRevisionUp matches it case-insensitively, so VARCHAR(260) also yields 260.
        /// </summary>
        private const string REGEX_EXTRACT_DATA_LENGTH = @"Varchar\((?<Length>\d+)\)";
        private const string REGEX_GROUPS_NAME_LENGTH = "Length";

        /// <summary>
        /// Every template here is filled with CultureInfo.InvariantCulture, so the lengths put into
        /// {0}, {1} and {2} are written as plain digits whatever the current culture.
        /// </summary>
        private const string COMMAND_CREATE_TABLE_SERVER_INFO_FMT = @"
            CREATE TABLE    ServerInfo (
                ServerId    Integer         PRIMARY KEY AUTOINCREMENT NOT NULL,
                Server      Varchar({0})    NOT NULL,
                Project     Varchar({1})    NOT NULL
            )";

        private const string COMMAND_CREATE_TABLE_LOCKER_INFO_FMT = @"
            CREATE TABLE	LockerInfo (
                LockerId        Integer         PRIMARY KEY AUTOINCREMENT NOT NULL,
                ServerId        Integer         NOT NULL,
                WorkingCopyId   Varchar({0})     NOT NULL,
                Account         Varchar({1})    NOT NULL,
                ComputerName    Varchar({2}),
                LockCount       Integer         NOT NULL,
                FOREIGN KEY(ServerId) REFERENCES ServerInfo(ServerId) ON DELETE CASCADE
            )";

        /// <summary>
        /// Create and both creation steps of RecreateLockEntryTable use this template. Placeholder
        /// {0} is the table name, so the backup table and the real table get the same column order,
        /// which the positional INSERT ... SELECT * copies depend on. The composite key allows a
        /// given Rpr only once per server.
        /// </summary>
        private const string COMMAND_CREATE_TABLE_LOCK_ENTRY_FMT = @"
            CREATE TABLE	{0} (
                Rpr             Varchar({1})    NOT NULL,
                ServerId        Integer         NOT NULL,
                LockerId        Integer         NOT NULL,
                IsLightLock     Integer         NOT NULL,
                LockedDateTime  Varchar({2})    NOT NULL,
                PRIMARY KEY(Rpr, ServerId),
                FOREIGN KEY(ServerId) REFERENCES ServerInfo(ServerId) ON DELETE CASCADE,
                FOREIGN KEY(LockerId) REFERENCES LockerInfo(LockerId) ON DELETE CASCADE
            )";

        /// <summary>
        /// Copies every row by column position, so the source and target tables must have the same
        /// columns in the same order.
        /// </summary>
        private const string COMMAND_SELECT_INTO_FMT = @"INSERT INTO {0} SELECT * FROM {1}";
        private const string COMMAND_DROP_TABLE_FMT = @"DROP TABLE {0}";
        private const string COMMAND_GET_TABLE_INFO_FMT = @"PRAGMA table_info({0})";
        #endregion

        #region internal method

        /// <summary>
        /// Makes a flag indicating whether run a revision up or not.
        /// </summary>
        /// <param name="transaction">the transaction object.</param>
        /// <returns>true if run a revision up; otherwise, false.</returns>
        /// <exception cref="ArgumentNullException">thrown when the param is null.</exception>
        public static bool ShouldRevisionUp(ISqliteTransaction transaction) {
            if (transaction == null) {
                throw new ArgumentNullException(paramName: nameof(transaction));
            }
            using (var command = transaction.DbTransaction.Connection.CreateCommand()) {
                try {
                    command.CommandText = String.Format(
                        provider: CultureInfo.InvariantCulture,
                        format: COMMAND_GET_TABLE_INFO_FMT,
                        arg0: TBLNM_LOCK_ENTRY);
                    using (var reader = command.ExecuteReader()) {
                        while (reader.Read()) {
                            // Only the Rpr row matters, and the comparison is exact and
                            // case-sensitive.
                            if (reader.GetString(i: FIELD_INDEX_TABLE_INFO_NAME) != CLM_LOCK_ENTRY_RPR) {
                                continue;
                            }
                            string type = reader.GetString(FIELD_INDEX_TABLE_INFO_TYPE);
                            Match match = Regex.Match(
                                input: type,
                                pattern: REGEX_EXTRACT_DATA_LENGTH,
                                options: RegexOptions.IgnoreCase);
                            if (!match.Success) {
                                throw new ServiceException($"Does not match a data type of rpr.");
                            }
                            int length = 0;
                            if (!int.TryParse(
                                s: match.Groups[groupname: REGEX_GROUPS_NAME_LENGTH].Value,
                                result: out length)) {
                                throw new ServiceException($"Invalid a data length of rpr.");
                            }
                            // Example: a declared Varchar(260) parses to 260; if
                            // ServerDefinition.Range.MaxLengthRpr is larger than 260, the method
                            // returns true, meaning the column is narrower than the configured
                            // maximum.
                            if (length >= ServerDefinition.Range.MaxLengthRpr) {
                                // すでに目的の長さを満たしているため、カラム定義更新の必要は無い。
                                return false;
                            }
                            return true;
                        }
                    }
                    // Reached when no column named Rpr was found. Because it is inside the try,
                    // this exception goes through the catch to the persistence handler, like the
                    // two ServiceExceptions above, rather than straight to the caller.
                    throw new ServiceException($"Invalid a schema({TBLNM_LOCK_ENTRY}). Not found a rpr column.");
                }
                catch (Exception e) {
                    LoggerManager.Instance.GetLogger("TabelCreator").Debug(nameof(ShouldRevisionUp), e);
                    ExceptionHandler.HandlePersistenceException(e, command);
                }
            }
            // Reached only when HandlePersistenceException returns without throwing, so the method
            // never ends without either a result or an exception.
            throw new InvalidOperationException($"Failed to {nameof(ShouldRevisionUp)}.");
        }

        /// <summary>
        /// Recreate the lock entry table.
        /// </summary>
        /// <param name="transaction">the transaction object.</param>
        /// <exception cref="ArgumentNullException">thrown when the param is null.</exception>
        public static void RecreateLockEntryTable(ISqliteTransaction transaction) {
            if (transaction == null) {
                throw new ArgumentNullException(paramName: nameof(transaction));
            }
            // Builds six statements in a fixed order: create LockEntryBackUp at the current
            // widths, copy LockEntry into it, drop LockEntry, recreate LockEntry, copy the rows
            // back, then drop the backup. LockEntry is dropped only after its rows are in the
            // backup, so changing this order could lose rows.
            IList<string> commands = new List<string>();
            commands.Add(item:
                String.Format(
                    provider: CultureInfo.InvariantCulture,
                    format: COMMAND_CREATE_TABLE_LOCK_ENTRY_FMT,
                    arg0: TBLNM_LOCK_ENTRY_BACK_UP,
                    arg1: ServerDefinition.Range.MaxLengthRpr,
                    arg2: ServerDefinition.Range.MaxLengthLockedDateTime));
            commands.Add(item:
                String.Format(
                    provider: CultureInfo.InvariantCulture,
                    format: COMMAND_SELECT_INTO_FMT,
                    arg0: TBLNM_LOCK_ENTRY_BACK_UP,
                    arg1: TBLNM_LOCK_ENTRY));
            commands.Add(item:
                String.Format(
                    provider: CultureInfo.InvariantCulture,
                    format: COMMAND_DROP_TABLE_FMT,
                    arg0: TBLNM_LOCK_ENTRY));
            commands.Add(item:
                String.Format(
                    provider: CultureInfo.InvariantCulture,
                    format: COMMAND_CREATE_TABLE_LOCK_ENTRY_FMT,
                    arg0: TBLNM_LOCK_ENTRY,
                    arg1: ServerDefinition.Range.MaxLengthRpr,
                    arg2: ServerDefinition.Range.MaxLengthLockedDateTime));
            commands.Add(item:
                String.Format(
                    provider: CultureInfo.InvariantCulture,
                    format: COMMAND_SELECT_INTO_FMT,
                    arg0: TBLNM_LOCK_ENTRY,
                    arg1: TBLNM_LOCK_ENTRY_BACK_UP));
            commands.Add(item:
                String.Format(
                    provider: CultureInfo.InvariantCulture,
                    format: COMMAND_DROP_TABLE_FMT,
                    arg0: TBLNM_LOCK_ENTRY_BACK_UP));

            // One command object is reused for each statement in turn. A failure stops the loop,
            // so the later statements do not run, and the handler receives the command with the
            // failed statement still in CommandText. Unlike Create, this method commits nothing.
            using (var command = transaction.DbTransaction.Connection.CreateCommand()) {
                try {
                    foreach (var cmd in commands) {
                        command.CommandText = cmd;
                        command.ExecuteNonQuery();
                    }
                }
                catch (Exception e) {
                    LoggerManager.Instance.GetLogger("TabelCreator").Debug(nameof(RecreateLockEntryTable), e);
                    ExceptionHandler.HandlePersistenceException(e, command);
                }
            }
        }

        /// <summary>
        /// Create all table for the revision service.
        /// ここのシグネチャにトランザクション未commitのままのを渡さないと、rollbackができない。
        /// </summary>
        /// <param name="transaction">the transaction object.</param>
        /// <exception cref="ArgumentNullException">thrown when the param is null.</exception>
        public static void Create(ISqliteTransaction transaction) {
            if (transaction == null) {
                throw new ArgumentNullException(paramName: nameof(transaction));
            }
            // Declared outside the try so that the catch can pass it to the handler; it is still
            // null there if CreateCommand itself throws.
            IDbCommand command = null;
            try {
                using (command = transaction.DbTransaction.Connection.CreateCommand()) {
                    // ServerInfo is created first and LockEntry last, which follows the foreign
                    // key references from LockerInfo to ServerInfo and from LockEntry to both
                    // tables.
                    command.CommandText = String.Format(
                        provider: CultureInfo.InvariantCulture,
                        format: COMMAND_CREATE_TABLE_SERVER_INFO_FMT,
                        arg0: ServerDefinition.Range.MaxLengthServerName,

                        arg1: ServerDefinition.Range.MaxLengthProjectName);
                    command.ExecuteNonQuery();
                    command.CommandText = String.Format(
                        provider: CultureInfo.InvariantCulture,
                        format: COMMAND_CREATE_TABLE_LOCKER_INFO_FMT,
                        arg0: ServerDefinition.Range.MaxLengthWorkingCopyId,
                        arg1: ServerDefinition.Range.MaxLengthAccountInfo,
                        arg2: ServerDefinition.Range.MaxLengthComputerName);
                    command.ExecuteNonQuery();
                    command.CommandText = String.Format(
                        provider: CultureInfo.InvariantCulture,
                        format: COMMAND_CREATE_TABLE_LOCK_ENTRY_FMT,
                        arg0: TBLNM_LOCK_ENTRY,
                        arg1: ServerDefinition.Range.MaxLengthRpr,
                        arg2: ServerDefinition.Range.MaxLengthLockedDateTime);
                    command.ExecuteNonQuery();
                    // The commit runs only after all three CREATE TABLE statements have succeeded;
                    // an earlier failure skips it and goes to the catch.
                    transaction.Commit();
                }
            }
            catch (Exception e) {
                LoggerManager.Instance.GetLogger("TabelCreator").Debug(nameof(Create), e);
                ExceptionHandler.HandlePersistenceException(e, command);
            }
        }

        #endregion
    }
}
