/*
 * The package that CreateSCSIDefineConfiguration takes. It holds IDefine configuration caches
 * keyed by IDefineType, so there is at most one per type, plus a single output configuration
 * cache.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package
{
    public interface ISCSIDefineConfigurationPackage
    {
        #region Property

        IDictionary<IDefineType, ISCSIDefineConfigurationCache> SCSIDefineConfigurations { get; }

        SCSIDefineOutputConfigurationCache SCSIDefineOutputConfigurationCache { get; }

        #endregion
    }
}
