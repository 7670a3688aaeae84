namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    /// <summary>
    /// Browse view of a safety I/O parameter profile, named as it appears in the IOM definition
    /// file.
    /// </summary>
    public interface ISafetyIOParameterProfileInfo
    {
        #region Property

        /// <summary>
        /// Gets the name used in the IOM definition file.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the related urp set.
        /// </summary>
        Urp RelatedUrp { get; }
        #endregion
    }
}
