/*
 * Wraps the single VP project batch cache, the cache type that CreateVPProjectBatch takes.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package
{
    public interface IVPProjectBatchInfoPackage
    {
        #region Property
        IVPProjectBatchInfoCache VPProjectBatchInfoCache { get; }
        #endregion
    }
}
