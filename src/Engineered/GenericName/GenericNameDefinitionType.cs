/*
 * Flag set of generic name kinds; All sets the low 28 bits, so it covers both Tag and Operation.
 */
using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.GenericName
{
	[Flags]
	public enum GenericNameDefinitionType
	{
		None = 0,
		Tag = 0X00000001,
		Operation = 0X00000002,
		All = 268435455
	}
}
