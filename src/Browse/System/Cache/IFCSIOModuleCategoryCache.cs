/*
 * Named FCS IO module category that holds node caches: Register takes one node, and
 * GetIOModuleNodes hands the nodes out as a sequence.
 */
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
    public interface IFCSIOModuleCategoryCache
    {
        #region Property

        string Name { get; }

        #endregion

        #region Method

        IEnumerable<IFCSIOModuleNodeCache> GetIOModuleNodes();
        void Register(IFCSIOModuleNodeCache fcsIOModuleNodeCache);

        #endregion

    }
}
