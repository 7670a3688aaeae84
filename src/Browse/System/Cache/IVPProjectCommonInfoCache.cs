/*
 * Cached VP project common information, which exposes only its name.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
    public interface IVPProjectCommonInfoCache
    {
        #region Property

        string Name { get; }
        #endregion
    }
}
