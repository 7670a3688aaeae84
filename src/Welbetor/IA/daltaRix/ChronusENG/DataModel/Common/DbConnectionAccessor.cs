using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Common
{
    /// <summary>
    /// Keeps the open connections to the control logic databases ("ControlLogic.db" in a module
    /// folder), one per module id, each under a connection id of its own.
    /// </summary>
    public class DbConnectionAccessor
    {
        public const string DatabaseFileName = "ControlLogic.db";

        private readonly IdGenerator idGenerator;
        private readonly Dictionary<string, SQLiteConnection> connections = new Dictionary<string, SQLiteConnection>();
        private readonly Dictionary<string, string> connectionIds = new Dictionary<string, string>();

        public DbConnectionAccessor(IdGenerator idGenerator)
        {
            if (idGenerator == null) { throw new ArgumentNullException("idGenerator"); }
            this.idGenerator = idGenerator;
        }

        /// <summary>
        /// Opens (creating it when missing) the database of a module folder under a module id.
        /// </summary>
        public void Open(string moduleId, string moduleFolderPath)
        {
            if (moduleId == null) { throw new ArgumentNullException("moduleId"); }
            if (moduleFolderPath == null) { throw new ArgumentNullException("moduleFolderPath"); }
            if (this.connections.ContainsKey(moduleId))
            {
                throw new InvalidOperationException("Already opened: " + moduleId);
            }
            var builder = new SQLiteConnectionStringBuilder { DataSource = Path.Combine(moduleFolderPath, DatabaseFileName) };
            var connection = new SQLiteConnection(builder.ToString());
            connection.Open();
            this.connections.Add(moduleId, connection);
            this.connectionIds.Add(moduleId, this.idGenerator.NewId());
        }

        public SQLiteConnection GetConnection(string moduleId)
        {
            SQLiteConnection connection;
            if (moduleId == null || !this.connections.TryGetValue(moduleId, out connection))
            {
                throw new InvalidOperationException("Not opened: " + moduleId);
            }
            return connection;
        }

        public string GetConnectionId(string moduleId)
        {
            this.GetConnection(moduleId);
            return this.connectionIds[moduleId];
        }

        /// <summary>
        /// Closes the database opened under a module id; nothing happens when none is open.
        /// </summary>
        public void Close(string moduleId)
        {
            SQLiteConnection connection;
            if (moduleId != null && this.connections.TryGetValue(moduleId, out connection))
            {
                connection.Dispose();
                this.connections.Remove(moduleId);
                this.connectionIds.Remove(moduleId);
            }
        }
    }
}
