/*
 * Gathers class and application module ids in two mutable lists, with one Register overload per id
 * type.
 */
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation.Cache
{
    public interface IModuleCollectionCache
    {
        IList<ClassModuleId> ClassModules { get; }
        IList<ApplicationModuleId> ApplicationModules { get; }

        void Register(ClassModuleId id);
        void Register(ApplicationModuleId id);
    }
}
