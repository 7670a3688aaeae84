/*
 * Cached SCS IO module node: Register takes IO module caches and GetChildren lists them. Unlike
 * the FCS node, it has no field device children.
 */
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
    public interface ISCSIOModuleNodeCache
    {
        #region Property

        string Name { get; }
        bool HasNodePropertyFile { get; }

        string GenerationStatus { get; set; }
        #endregion

        #region Method
        IEnumerable<ISCSIOModuleInfoCache> GetChildren();
        void Register(ISCSIOModuleInfoCache scsIOModuleInfoCache);
        #endregion
    }
}
