namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.ControlLogic
{
    /// <summary>
    /// Reads and writes the IO update states of module rules in a module's control logic database.
    /// </summary>
    public interface IModuleRuleIOUpdateStatesAccessor
    {
        /// <summary>
        /// Opens the control logic database of a module folder under a module id.
        /// </summary>
        /// <param name="moduleId">The id the database is opened under.</param>
        /// <param name="moduleFolderPath">The module folder holding the database.</param>
        void Initialize(string moduleId, string moduleFolderPath);

        /// <summary>
        /// Closes the database opened under a module id.
        /// </summary>
        /// <param name="moduleId">The id the database was opened under.</param>
        void Uninitialize(string moduleId);

        /// <summary>
        /// Tells whether the database holds a table.
        /// </summary>
        /// <param name="moduleId">The id the database was opened under.</param>
        /// <param name="tableName">The table name.</param>
        /// <returns>true if the table exists.</returns>
        bool HasTable(string moduleId, string tableName);

        /// <summary>
        /// Reads the IO update states.
        /// </summary>
        /// <param name="moduleId">The id the database was opened under.</param>
        /// <returns>The IO update states.</returns>
        IOUpdateStates GetIOUpdateStates(string moduleId);

        /// <summary>
        /// Writes the IO update states.
        /// </summary>
        /// <param name="moduleId">The id the database was opened under.</param>
        /// <param name="ioUpdateStates">The IO update states.</param>
        void Save(string moduleId, IOUpdateStates ioUpdateStates);
    }
}
