namespace Welbetor.IA.daltaRix.ChronusENG.Services.Persistence.Revision
{
  using Welbetor.IA.daltaRix.ChronusENG.Services.Persistence.Db.Sqlite;

  /// <summary>
  /// RevisionServiceLocalCache DataSetAdapter Factory
  /// </summary>
  internal interface IRevisionServiceLocalCacheDataSetAdapterFactory
  {
    /// <summary>
    /// Create LockStatusFiller
    /// </summary>
    /// <param name="transaction">wc.db transaction</param>
    /// <returns>LockStatusFiller</returns>
    ISqliteLockStatusFiller CreateLockStatusFiller(ISqliteTransaction transaction);

    /// <summary>
    /// Create LockStatusPersister
    /// </summary>
    /// <param name="transaction">wc.db transaction</param>
    /// <returns>LockStatusPersister</returns>
    ISqliteLockStatusPersister CreateLockStatusPersister(ISqliteTransaction transaction);
  }
}
