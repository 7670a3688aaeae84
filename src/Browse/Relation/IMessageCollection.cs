/*
 * Public view of annunciator and operator guide references as Urp sequences.
 */
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation
{
    public interface IMessageCollection
    {
        IEnumerable<Urp> Annunciators { get; }
        IEnumerable<Urp> OperatorGuides { get; }
    }
}
