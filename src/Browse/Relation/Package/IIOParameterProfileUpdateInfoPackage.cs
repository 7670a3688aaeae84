/*
 * Packages IO parameter profile update caches, the input that
 * CreateIOParameterProfileUpdateInfoList turns into public update info.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation.Cache;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation.Package
{
    public interface IIOParameterProfileUpdateInfoPackage
    {
        IEnumerable<IIOParameterProfileUpdateInfoCache> Caches { get; }
    }
}
