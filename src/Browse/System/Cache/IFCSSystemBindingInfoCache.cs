/*
 * Cached FCS system binding entry, which exposes only its name.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
    public interface IFCSSystemBindingInfoCache
    {
        #region Property

        string Name { get; }
        #endregion
    }
}
