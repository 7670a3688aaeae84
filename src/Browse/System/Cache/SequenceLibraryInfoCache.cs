/*
 * Serializable pairing of a SequenceLibraryMeta with a generation status, both fixed at
 * construction.
 */
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
	[DataContract]
	public class SequenceLibraryInfoCache
	{
		// <property type="SequenceLibraryMeta" name="Meta" accessor="get" />
		[DataMember]
		public SequenceLibraryMeta Meta
		{
			get;
			private set;
		}

		// <property type="string" name="GenerationStatus" accessor="get" />
		[DataMember]
		public string GenerationStatus
		{
			get;
			private set;
		}

		public SequenceLibraryInfoCache(SequenceLibraryMeta meta, string generationStatus)
		{
			// Only meta is checked; generationStatus may be null and is stored as given.
			ArgumentChecker.CheckNull(meta, "meta");

			this.Meta = meta;
			this.GenerationStatus = generationStatus;
		}
	}
}
