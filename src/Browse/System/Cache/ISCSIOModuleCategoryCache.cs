/*
 * Named SCS IO module category that holds node caches: Register takes one node, and
 * GetIOModuleNodes hands the nodes out as a sequence.
 */
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
    public interface ISCSIOModuleCategoryCache
    {
        #region Property

        string Name { get; }

        #endregion

        #region Method

        IEnumerable<ISCSIOModuleNodeCache> GetIOModuleNodes();
        void Register(ISCSIOModuleNodeCache scsIOModuleNodeCache);

        #endregion

    }
}
