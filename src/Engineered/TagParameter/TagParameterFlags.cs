/*
 * Bit flags for the state of a tag parameter cell.
 */
using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter
{
    [Flags]
    public enum TagParameterFlags : int
    {
        None = 0 // 0
,
        /// <summary>
        /// Flags combine: IsEditable | IsVisible gives 3.
        /// </summary>
        IsEditable = 1 << 0, // 1

        IsVisible = 1 << 1, // 2
    }
}
