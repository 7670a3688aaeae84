/*
 * The kind of database change for a file sync record, including no change.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.FileSync
{
    /// <summary>
    /// ファイル同期データベースへの登録モードを示すenum
    /// </summary>
    public enum accessmode
    {
        INSERT = 1,
        UPDATE = 2,
        DELETE = 3,
        NOCHANGED = 4,
    }
}
