/*
 * Cached HIS trend entry; its only exposed data is the name.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
    public interface IHISTrendInfoCache
    {
        #region Property

        string Name { get; }
        #endregion
    }
}
