using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
    /// <summary>
    /// Cached data for one CI list, used to build ICIListInfo views.
    /// </summary>
    public interface ICIListInfoCache
    {
        #region Property

        /// <summary>
        /// Gets the identifier.
        /// </summary>
        CIListId Id { get; }

        /// <summary>
        /// Gets the name.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// CIListType is a flags enum, so one cache may carry both System and Field.
        /// </summary>
        CIListType Type { get; }
        #endregion
    }
}
