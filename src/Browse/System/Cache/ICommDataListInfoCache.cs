namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
    /// <summary>
    /// Cached data for one communication data list, used to build ICommDataListInfo views.
    /// </summary>
    public interface ICommDataListInfoCache
    {
        #region Property

        /// <summary>
        /// Gets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        CommDataListId Id { get; }

        /// <summary>
        /// Gets the name.
        /// </summary>
        string Name { get; }
        #endregion
    }
}
