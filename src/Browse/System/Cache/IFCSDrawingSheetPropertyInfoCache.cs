/*
 * Cached FCS drawing sheet property entry, which exposes only its name.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
    public interface IFCSDrawingSheetPropertyInfoCache
    {
        #region Property

        string Name { get; }
        #endregion
    }
}
