/*
 * Generic name cell tied to a GenericNameColumn, comparable with other cells, with editable,
 * rule-enabled and visible switches.
 */
using System;

using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.GenericName
{
	public interface IGenericNameCell : ICell, IEquatable<ICell>, IEquatable<IGenericNameCell>
	{
    GenericNameColumn GenericNameColumn { get; }
    bool IsEditable           { get;set;}
    bool IsRuleEnable         { get;set;}
    bool IsVisible            { get;set;}
	}
}
