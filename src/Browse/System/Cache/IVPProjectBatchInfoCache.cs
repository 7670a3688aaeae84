/*
 * Cached VP project batch information, which exposes only its name.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
    public interface IVPProjectBatchInfoCache
    {
        #region Property

        string Name { get; }
        #endregion
    }
}
