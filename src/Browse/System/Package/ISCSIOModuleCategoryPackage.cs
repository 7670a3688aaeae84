/*
 * Bundles the SCS IO module category caches, the element type that CreateSCSIOModuleCategories
 * takes as a sequence.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package
{
    public interface ISCSIOModuleCategoryPackage
    {
        #region Property

        IEnumerable<ISCSIOModuleCategoryCache> SCSIOModuleCategoryCaches { get; }

        #endregion
    }
}
