/*
 * Serializable wrapper around a sequence of SequenceLibraryInfoCache items; the sequence itself is
 * checked with ArgumentChecker.CheckNull.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
	[DataContract]
	public class SequenceLibraryInfoCollectionCache
	{
		// <property type="IEnumerable&lt;SequenceLibraryInfoCache>" name="SequenceLibraryInfoList" accessor="get" />
		[DataMember]
		public IEnumerable<SequenceLibraryInfoCache> SequenceLibraryInfoList
		{
			get;
			private set;
		}

		public SequenceLibraryInfoCollectionCache(IEnumerable<SequenceLibraryInfoCache> sequenceLibraryInfoList)
		{
			ArgumentChecker.CheckNull(sequenceLibraryInfoList, "sequenceLibraryInfoList");
			// Stores the caller's enumerable by reference, so later changes to the underlying
			// collection show through here. A lazy sequence is re-evaluated on each enumeration,
			// including during serialization.
			this.SequenceLibraryInfoList = sequenceLibraryInfoList;
		}
	}
}
