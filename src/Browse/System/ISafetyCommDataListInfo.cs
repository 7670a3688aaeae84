/*
 * Describes one safety comm data list by id and name, with its related Urp set.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    public interface ISafetyCommDataListInfo
    {
        SafetyCommDataListId Id { get; }
        string Name { get; }
        ISafetyCommDataListUrpSet RelatedUrpSet { get; }
    }
}
