/*
 * Cached FCS IO module entry for a field device, holding definition files per folder type, a
 * writable property file, two names, and generation statuses.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Enum;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
    public interface IFCSIOModuleForFieldDeviceInfoCache
    {
        #region プロパティ

        /// <summary>
        /// One definition file per IOModuleForFieldDeviceFolderType key, since dictionary keys are
        /// unique.
        /// </summary>
        IDictionary<IOModuleForFieldDeviceFolderType, IOModuleDefinitionFile> IOModuleDefFiles { get; }
        string IOMPropertyFile { get; set; }

        string Name { get; }
        string IoName { get; }
        /// <summary>
        /// Keyed by Rpr, so each Rpr maps to at most one status string.
        /// </summary>
        IDictionary<Rpr, string> GenerationStatuses { get; }

        #endregion
    }
}
