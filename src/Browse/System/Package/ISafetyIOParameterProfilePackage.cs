/*
 * The package that CreateSafetyIOParameterProfile takes; it wraps exactly one parameter profile
 * cache.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package
{
    public interface ISafetyIOParameterProfilePackage
    {
        #region Property

        ISafetyIOParameterProfileCache Cache { get; }
        #endregion
    }
}
