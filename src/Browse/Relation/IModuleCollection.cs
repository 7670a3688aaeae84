/*
 * Public, read-only view of class and application module ids; the enumerable counterpart of
 * IModuleCollectionCache.
 */
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation
{
    public interface IModuleCollection
    {
        IEnumerable<ClassModuleId> ClassModules { get; }
        IEnumerable<ApplicationModuleId> ApplicationModules { get; }
    }
}
