/*
 * Wraps one SQLite connection and the single transaction begun on it, both opened in the
 * constructor, and exposes that transaction through DbTransaction so callers can enlist commands
 * in it. Callers are expected to Commit once or Rollback, and then Dispose. Disposal rolls back
 * any uncommitted transaction, then releases the transaction and after it the connection. Failures
 * during setup, commit or rollback are logged and rethrown as a ServiceException with the General
 * error code and the original exception as inner exception. The isCommitted_ flag is the state
 * that links Commit to Dispose.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;

using Welbetor.IA.daltaRix.ChronusENG.Log;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Persistence.Db.Sqlite
{
    /// <summary>
    /// SqliteTransaction
    /// </summary>
    internal class SqliteTransaction : ISqliteTransaction
    {
        /// <summary>
        /// logger
        /// </summary>
        private readonly ILogger logger;

        /// <summary>
        /// alreadyDisposed
        /// </summary>
        private bool alreadyDisposed;

        /// <summary>
        /// isCommitted_
        /// </summary>
        private bool isCommitted_;

        /// <summary>
        /// connection_
        /// </summary>
        private SQLiteConnection connection_;

        /// <summary>
        /// transaction_
        /// </summary>
        private SQLiteTransaction transaction_;

        /// <summary>
        /// SqliteTransaction
        /// </summary>
        /// <param name="connectionString">connectionString</param>
        public SqliteTransaction(string connectionString)
        {
            // The logger is obtained before anything else so the catch blocks below can log even
            // when opening the connection fails.
            logger = LoggerManager.Instance.GetLoggerByObject(this);

            // Starts false and is set only by a successful Commit; Dispose reads it to decide
            // whether to roll back.
            this.isCommitted_ = false;

            try
            {
                // These steps can fail one by one. If Open throws, connection_ is set but
                // transaction_ is still null, so the Dispose call in the catch disposes only the
                // connection.
                connection_ = new SQLiteConnection(connectionString);
                connection_.Open();
                // The transaction begins here, so every command enlisted through DbTransaction
                // runs inside it until Commit, Rollback or Dispose.
                transaction_ = connection_.BeginTransaction();
            }
            catch (SQLiteException createException)
            {
                logger.Error(target: nameof(SqliteTransaction), exception: createException);

                // Releases whatever was created before the failure; the null checks in Dispose let
                // it run with either field still unset.
                Dispose();

                // Keeps the original message and the exception itself, so callers always receive
                // one exception type whatever the cause.
                throw new ServiceException(
                    ErrorCodeDetailServerServiceRevisionService.General,
                    createException.Message,
                    createException);
            }
            catch (InvalidOperationException createException)
            {
                logger.Error(target: nameof(SqliteTransaction), exception: createException);

                Dispose();

                throw new ServiceException(
                    ErrorCodeDetailServerServiceRevisionService.General,
                    createException.Message,
                    createException);
            }
            catch (ArgumentException createException)
            {
                logger.Error(target: nameof(SqliteTransaction), exception: createException);

                Dispose();

                throw new ServiceException(
                    ErrorCodeDetailServerServiceRevisionService.General,
                    createException.Message,
                    createException);
            }
            catch (SystemException createException)
            {
                // SystemException also covers InvalidOperationException and ArgumentException, but
                // catch clauses are tried in order, so those two are matched by the earlier
                // clauses.
                logger.Error(target: nameof(SqliteTransaction), exception: createException);

                Dispose();

                throw new ServiceException(
                    ErrorCodeDetailServerServiceRevisionService.General,
                    createException.Message,
                    createException);
            }
            catch (Exception createException)
            {
                // This last clause catches anything not derived from SystemException and handles
                // it the same way.
                logger.Error(target: nameof(SqliteTransaction), exception: createException);

                Dispose();

                throw new ServiceException(
                    ErrorCodeDetailServerServiceRevisionService.General,
                    createException.Message,
                    createException);
            }
        }

        /// <summary>
        /// DbTransaction
        /// </summary>
        public IDbTransaction DbTransaction { get { return transaction_; } }

        /// <summary>
        /// IsCommitted
        /// </summary>
        public bool IsCommitted { get { return isCommitted_; } }

        /// <summary>
        /// Commit
        /// </summary>
        public void Commit()
        {
            // A second Commit on the same instance fails this assertion before the transaction is
            // touched.
            Trace.Assert(!isCommitted_);

            try
            {
                transaction_.Commit();
            }
            catch (SQLiteException commitException)
            {
                logger.Error(target: nameof(Commit), exception: commitException);

                throw new ServiceException(
                    ErrorCodeDetailServerServiceRevisionService.General,
                    commitException.Message,
                    commitException);
            }
            catch (InvalidOperationException commitException)
            {
                logger.Error(target: nameof(Commit), exception: commitException);

                throw new ServiceException(
                    ErrorCodeDetailServerServiceRevisionService.General,
                    commitException.Message,
                    commitException);
            }
            catch (Exception commitException)
            {
                logger.Error(target: nameof(Commit), exception: commitException);

                throw new ServiceException(
                    ErrorCodeDetailServerServiceRevisionService.General,
                    commitException.Message,
                    commitException);
            }

            // The flag is set only after Commit returns. If Commit throws, the flag stays false
            // and Dispose still attempts a rollback.
            isCommitted_ = true;
        }

        /// <summary>
        /// Rollback
        /// </summary>
        public void Rollback()
        {
            try
            {
                // Rollback does not change isCommitted_; a later Dispose checks the transaction's
                // Connection to decide whether it rolls back again.
                transaction_.Rollback();
            }
            catch (SQLiteException rollbackException)
            {
                logger.Error(target: nameof(Rollback), exception: rollbackException);

                throw new ServiceException(
                    ErrorCodeDetailServerServiceRevisionService.General,
                    rollbackException.Message,
                    rollbackException);
            }
            catch (InvalidOperationException rollbackException)
            {
                logger.Error(target: nameof(Rollback), exception: rollbackException);

                throw new ServiceException(
                    ErrorCodeDetailServerServiceRevisionService.General,
                    rollbackException.Message,
                    rollbackException);
            }
            catch (Exception rollbackException)
            {
                logger.Error(target: nameof(Rollback), exception: rollbackException);

                throw new ServiceException(
                    ErrorCodeDetailServerServiceRevisionService.General,
                    rollbackException.Message,
                    rollbackException);
            }
        }

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Dispose(true) has already released the managed objects, so finalization is
            // suppressed.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="isDisposing">isDisposing</param>
        protected virtual void Dispose(bool isDisposing)
        {
            // Repeat calls return here without touching the fields, including a call that follows
            // the constructor's own Dispose on failure.
            if (alreadyDisposed)
            {
                return;
            }

            // Managed objects are released only on the explicit Dispose path; when isDisposing is
            // false they are left alone.
            if (isDisposing)
            {
                if (null != transaction_)
                {
                    // Uncommitted work is rolled back before disposal. For example, if Commit
                    // threw, isCommitted_ is still false, so a rollback is attempted. The
                    // Connection check skips the rollback when the transaction no longer reports a
                    // connection.
                    if (!isCommitted_ &&
                        null != transaction_.Connection)
                    {
                        transaction_.Rollback();
                    }

                    // The transaction is released before the connection it was begun on, because
                    // the rollback above needs that connection open. Each field is nulled so later
                    // code cannot reach a released object.
                    transaction_.Dispose();
                    transaction_ = null;
                }

                if (null != connection_)
                {
                    connection_.Dispose();
                    connection_ = null;
                }
            }

            // Set even when isDisposing is false, so every later call skips all cleanup.
            alreadyDisposed = true;
        }
    }
}
