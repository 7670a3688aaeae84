/*
 * Read-only cached record of an RS system project: its id, name, comment, and project location.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
    public interface IRSSystemProjectInfoCache
    {
        #region プロパティ

        SystemProjectId Id { get; }
        SystemProjectName Name { get; }
        string Comment { get; }
        string LocationOfSystemProject { get; }
        #endregion
    }
}
