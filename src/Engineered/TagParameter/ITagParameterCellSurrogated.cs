/*
 * Surrogated form of a tag parameter cell, carrying the same three flags as ITagParameterCell.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter
{
    public interface ITagParameterCellSurrogated : ICellSurrogated
    {
        bool IsEditable { get; set; }

        bool IsRuleEnabled { get; set; }

        bool IsVisible { get; set; }
    }
}
