namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    /// <summary>
    /// Browses a single VP project, identified by SysPjtID, giving its common, batch and station
    /// group parts.
    /// </summary>
    public interface IVPProjectBrowser 
    {
        #region Property

        /// <summary>
        /// Gets the system project id.
        /// </summary>
        SystemProjectId SysPjtID { get; }

        #endregion

        #region Method

        /// <summary>
        /// Gets the common.
        /// </summary>
        /// <returns>IVPProjectCommonInfo.</returns>
        IVPProjectCommonInfo GetCommon();

        /// <summary>
        /// Gets the batch.
        /// </summary>
        /// <returns>IVPProjecBatchInfo.</returns>
        IVPProjectBatchInfo GetBatch();

        /// <summary>
        /// Gets the station group.
        /// </summary>
        /// <typeparam name="T">IStationGroupBrowser.</typeparam>
        /// <returns>An implementation of IStationGroupBrowser.</returns>
        T GetStationGroup<T>() where T : class;

        /// <summary>
        /// Reports whether this project's browse content is current.
        /// </summary>
        bool IsLatest();
        #endregion
    }
}
