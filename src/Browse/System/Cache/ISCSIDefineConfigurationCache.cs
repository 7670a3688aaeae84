/*
 * Cached SCS IDefine configuration entry: its IDefineType and a read-only generation status.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
    public interface ISCSIDefineConfigurationCache
    {
        #region Property

        IDefineType Type { get; }

        string GenerationStatus { get; }
        #endregion     
    }
}
