/*
 * Describes one IO list by id and name, with its related Urp set.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    public interface IIOListInfo
    {
        IOListId Id { get; }
        string Name { get; }
        IIOListUrpSet RelatedUrpSet { get; }
    }
}
