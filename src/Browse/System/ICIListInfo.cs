/*
 * Describes one CI list by id, name and CIListType, with an ICIListUrpSet grouping the Urps
 * related to it.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    public interface ICIListInfo
    {
        CIListId Id { get; }
        string Name { get; }
        CIListType Type { get; }
        ICIListUrpSet RelatedUrpSet { get; }
    }
}
