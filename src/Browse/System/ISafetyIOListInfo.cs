using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    /// <summary>
    /// Browse view of one safety I/O list, identified by a SafetyIOListId and paired with its
    /// related urp set.
    /// </summary>
    public interface ISafetyIOListInfo
    {
        #region Property

        /// <summary>
        /// Gets the identifier.
        /// </summary>
        SafetyIOListId Id { get;}

        /// <summary>
        /// Gets the name.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the related urp set.
        /// </summary>
        ISafetyIOListUrpSet RelatedUrpSet { get; }
        #endregion
    }
}
