/*
 * Cached safety IO list entry, identified by SafetyIOListId and carrying a name.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
    public interface ISafetyIOListInfoCache
    {
        #region Property

        SafetyIOListId Id { get; }

        string Name { get; }
        #endregion
    }
}
