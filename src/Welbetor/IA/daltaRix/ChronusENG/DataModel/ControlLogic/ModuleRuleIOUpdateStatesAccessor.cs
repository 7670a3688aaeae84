/*
 * Stores a module's IO update states in its control logic database through the injected
 * DbConnectionAccessor. Initialize opens a connection under a module id, HasTable,
 * GetIOUpdateStates and Save look it up by that id, and Uninitialize closes it. Save only ensures
 * the table exists, and GetIOUpdateStates only checks for it and returns an empty record, so a
 * read before any save on that database throws.
 */
using System;
using System.Data.SQLite;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.ControlLogic
{
    /// <summary>
    /// Reads and writes the IO update states of a module's rules in the module's control logic
    /// database, table "ModuleRuleIOUpdateStates". The states carry no values of their own, so
    /// the table's presence is what a save leaves and a read finds.
    /// </summary>
    public class ModuleRuleIOUpdateStatesAccessor : IModuleRuleIOUpdateStatesAccessor
    {
        /// <summary>
        /// Also pasted as literal SQL into Save's CREATE TABLE, because table names cannot be bound
        /// as parameters, so it must stay a valid SQLite identifier.
        /// </summary>
        public const string TableName = "ModuleRuleIOUpdateStates";

        private readonly DbConnectionAccessor connectionAccessor;

        public ModuleRuleIOUpdateStatesAccessor(DbConnectionAccessor connectionAccessor)
        {
            if (connectionAccessor == null) { throw new ArgumentNullException("connectionAccessor"); }
            this.connectionAccessor = connectionAccessor;
        }

        public void Initialize(string moduleId, string moduleFolderPath)
        {
            // Open throws for an id that is already open, so each id needs Uninitialize before it
            // can be initialized again.
            this.connectionAccessor.Open(moduleId, moduleFolderPath);
        }

        public void Uninitialize(string moduleId)
        {
            // A null id or an id never opened does nothing.
            this.connectionAccessor.Close(moduleId);
        }

        public bool HasTable(string moduleId, string tableName)
        {
            // GetConnection throws InvalidOperationException when this module id has not been
            // initialized.
            using (var command = this.connectionAccessor.GetConnection(moduleId).CreateCommand())
            {
                // The name is matched against sqlite_master with plain =, which compares
                // case-sensitively, so the name must be spelled as it was created.
                command.CommandText = "SELECT count(*) FROM sqlite_master WHERE type = 'table' AND name = @name";
                command.Parameters.AddWithValue("@name", tableName);
                // SQLite returns count(*) as a 64-bit integer, and any count above 0 means the
                // table exists.
                return Convert.ToInt64(command.ExecuteScalar()) > 0;
            }
        }

        public IOUpdateStates GetIOUpdateStates(string moduleId)
        {
            // A missing table means Save has never run on this module's database.
            if (!this.HasTable(moduleId, TableName))
            {
                throw new InvalidOperationException("No IO update states in the database of " + moduleId);
            }
            return new IOUpdateStates();
        }

        public void Save(string moduleId, IOUpdateStates ioUpdateStates)
        {
            if (ioUpdateStates == null) { throw new ArgumentNullException("ioUpdateStates"); }
            using (var command = this.connectionAccessor.GetConnection(moduleId).CreateCommand())
            {
                // IF NOT EXISTS makes repeated saves harmless, and no rows are written from
                // ioUpdateStates.
                command.CommandText = "CREATE TABLE IF NOT EXISTS " + TableName + " (ID TEXT PRIMARY KEY)";
                command.ExecuteNonQuery();
            }
        }
    }
}
