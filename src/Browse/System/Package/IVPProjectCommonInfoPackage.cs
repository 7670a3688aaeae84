/*
 * Wraps the single VP project common cache, the cache type that CreateVPProjectCommon takes.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package
{
    public interface IVPProjectCommonInfoPackage
    {
        #region Property
        IVPProjectCommonInfoCache VPProjectCommonInfoCache { get; }
        #endregion
    }
}
