namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
    /// <summary>
    /// Cached data for one I/O list, used to build IIOListInfo views.
    /// </summary>
    public interface IIOListInfoCache
    {
        #region Property

        /// <summary>
        /// Gets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        IOListId Id { get; }

        /// <summary>
        /// Gets the name.
        /// </summary>
        string Name { get; }
        #endregion
    }
}
