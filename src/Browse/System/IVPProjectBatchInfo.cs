namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    /// <summary>
    /// Browse view of the batch part of a VP project.
    /// </summary>
    public interface IVPProjectBatchInfo
    {
        #region Property

        /// <summary>
        /// Gets the name of the batch.
        /// </summary>
        string Name { get; }
        /// <summary>
        /// Gets the related urp set.
        /// </summary>
        Urp RelatedUrp { get; }
        #endregion
    }
}
