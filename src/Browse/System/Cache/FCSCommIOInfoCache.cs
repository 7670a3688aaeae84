/*
 * Serializable record of a communication I/O item's name and CommIOType. It also carries a
 * GenerationStatus string that other code can change after construction, since only that setter is
 * public.
 */
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
	[DataContract]
	public class FCSCommIOInfoCache : IFCSCommIOInfoCache
	{
		// <property type="string" name="Name" accessor="get,set" />
		[DataMember]
		public string Name
		{
			get;
			private set;
		}

		// <property type="CommIOType" name="Type" accessor="get,set" />
		[DataMember]
		public CommIOType Type
		{
			get;
			private set;
		}
		[DataMember]
		public string GenerationStatus
		{
			get;
			set;
		}

		public FCSCommIOInfoCache(string name, CommIOType type)
		{
			this.Name = name;
			this.Type = type;
			// GenerationStatus starts null until someone assigns it; name and type are taken
			// without any checks.
			this.GenerationStatus = null;
		}
	}
}
