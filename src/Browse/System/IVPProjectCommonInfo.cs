namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    /// <summary>
    /// Browse view of the common part of a VP project.
    /// </summary>
    public interface IVPProjectCommonInfo
    {
        #region Property

        /// <summary>
        /// Gets the name.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the related urp file.
        /// </summary>
        Urp RelatedUrp { get; }
        #endregion
    }
}
