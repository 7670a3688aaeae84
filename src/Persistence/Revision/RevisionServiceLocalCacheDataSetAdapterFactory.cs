/*
 * Hands out lock-status data access objects bound to the caller's SQLite transaction. Each call
 * builds a new SqliteLockStatusPersister. CreateLockStatusFiller returns that same persister
 * through its filler interface, so it also gets the ArgumentNullException for a null transaction.
 */
using System;

using Welbetor.IA.daltaRix.ChronusENG.Services.Persistence.Db.Sqlite;
using Welbetor.IA.daltaRix.ChronusENG.Services.Persistence.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Persistence.Revision.Db.Sqlite;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Persistence.Revision {

    internal class RevisionServiceLocalCacheDataSetAdapterFactory : IRevisionServiceLocalCacheDataSetAdapterFactory {

        #region constructor

        public RevisionServiceLocalCacheDataSetAdapterFactory() {
        }
        #endregion

        #region IRevisionServiceLocalCacheDataSetAdapterFactory members

        public ISqliteLockStatusFiller CreateLockStatusFiller(ISqliteTransaction transaction) {
            return this.CreateLockStatusPersister(transaction: transaction);
        }

        public ISqliteLockStatusPersister CreateLockStatusPersister(ISqliteTransaction transaction) {
            if (transaction == null) {
                throw new ArgumentNullException(nameof(transaction));
            }
            var persister = new SqliteLockStatusPersister(
                transaction: transaction);
            return persister;
        }
        #endregion
    }
}
