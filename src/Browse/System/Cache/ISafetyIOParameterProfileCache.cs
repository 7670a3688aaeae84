/*
 * Cached safety IO parameter profile: its name and the Rpr value tied to it.
 */
using Welbetor.IA.daltaRix.ChronusENG.DataModel.VPProject.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
    public interface ISafetyIOParameterProfileCache
    {
        #region Property

        string Name { get; }
        Rpr Rpr { get; }
        #endregion
    }
}
