/*
 * Pairs a sequence library type with a name and parses it from an Rpr. It passes
 * FileType.SequenceLibraryMeta and a factory to the base class helpers so that they return this
 * derived type.
 */
using System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Data;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Common
{
	public class SequenceLibraryNameTypePair : SequenceLibraryNameTypePairBase
	{
		public SequenceLibraryNameTypePair(SequenceLibraryType type, String name) : base(type, name)
		{
		}

		public static Boolean TryParse(Rpr rpr, out SequenceLibraryNameTypePair nameTypePair)
		{
			// The lambda lets the shared base logic construct a SequenceLibraryNameTypePair
			// instead of the base type.
			return SequenceLibraryNameTypePairBase.TryParse(FileType.SequenceLibraryMeta, rpr, (type, name) => new SequenceLibraryNameTypePair(type, name), out nameTypePair);
		}

		public static SequenceLibraryNameTypePair Parse(Rpr rpr)
		{
			return SequenceLibraryNameTypePairBase.Parse(FileType.SequenceLibraryMeta, rpr, (type, name) => new SequenceLibraryNameTypePair(type, name));
		}
	}
}
