/*
 * Browses one SCS station in a system project, giving its IO module categories, IDefine
 * configuration and comm IOs.
 */
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    public interface ISCSBrowser
    {
        SystemProjectId SystemProjectId { get; }
        StationName StationName { get; }
        IEnumerable<ISCSIOModuleCategory> GetIOModuleCategories();
        ISCSIDefineConfiguration GetIDefineConfiguration();
        IEnumerable<ISCSCommIOInfo> GetCommIOs();
    }
}
