/*
 * Bundles the FCS IO module category caches, the element type that CreateFCSIOModuleCategories
 * takes as a sequence.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package
{
    public interface IFCSIOModuleCategoryPackage
    {
        #region Property

        IEnumerable<IFCSIOModuleCategoryCache> FCSIOModuleCategoryCaches { get; }
        #endregion
    }
}
