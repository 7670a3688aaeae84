/*
 * Passed to TransactionEnd to choose how a file sync transaction finishes: commit, rollback or
 * dispose.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.FileSync
{
    /// <summary>
    /// ファイル同期における、データベースのコミット・ロールバック処理を実施しているTransaction列挙型
    /// </summary>
    public enum Transactionendmode
    {
        TRANSACTIONCOMMIT = 1,
        TRANSACTIONROLLBACK = 2,
        TRANSACTIONDISPOSE = 3,
    }
}
