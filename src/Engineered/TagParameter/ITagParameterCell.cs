/*
 * Tag parameter cell that adds editable, rule-enabled and visible flags, and equality with plain
 * cells and with other tag parameter cells.
 */
using System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter
{
    public interface ITagParameterCell : ICell, IEquatable<ICell>, IEquatable<ITagParameterCell>
    {
        bool IsEditable { get; set; }

        bool IsRuleEnabled { get; set; }

        bool IsVisible { get; set; }
    }
}
