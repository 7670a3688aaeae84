namespace Welbetor.IA.daltaRix.ChronusENG.Services.Persistence.Db.Sqlite
{
  using System;
  using System.Data;

  /// <summary>
  /// ISqliteTransaction Interface
  /// </summary>
  public interface ISqliteTransaction : IDisposable
  {
    /// <summary>
    /// Gets the DbTransaction
    /// </summary>
    IDbTransaction DbTransaction { get; }

    /// <summary>
    /// Gets a value indicating whether the transaction has committed.
    /// </summary>
    bool IsCommitted { get; }

    /// <summary>
    /// Commit
    /// </summary>
    void Commit();

    /// <summary>
    /// Rollback
    /// </summary>
    void Rollback();
  }
}
