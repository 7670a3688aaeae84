/*
 * Describes one tag property: its SourceType origin, name, value held as object, and the runtime
 * Type of that value.
 */
using System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation
{
    public interface ITagProperty
    {
        SourceType SourceType { get; }

        string Name { get; }

        object Value { get; }

        Type ValueType { get; }
    }
}
