namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
    /// <summary>
    /// Cached data for one safety communication data list, used to build views.
    /// </summary>
    public interface ISafetyCommDataListInfoCache
    {
        #region Property

        /// <summary>
        /// Gets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        SafetyCommDataListId Id { get; }

        /// <summary>
        /// Gets the name.
        /// </summary>
        string Name { get; }
        #endregion
    }
}
