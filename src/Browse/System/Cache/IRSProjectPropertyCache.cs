/*
 * Cached RS project property data, which holds only a comment string.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
    public interface IRSProjectPropertyCache
    {
        #region プロパティ

        string Comment { get; }
        #endregion
    }
}
