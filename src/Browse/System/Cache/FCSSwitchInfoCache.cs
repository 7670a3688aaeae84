/*
 * Serializable record of a switch's name and SwitchType, plus a GenerationStatus that other code
 * can set after construction through its public setter.
 */
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
	[DataContract]
	public class FCSSwitchInfoCache : IFCSSwitchInfoCache
	{
		// <property type="string" name="Name" accessor="get,set" />
		[DataMember]
		public string Name
		{
			get;
			private set;
		}

		// <property type="SwitchType" name="Type" accessor="get,set" />
		[DataMember]
		public SwitchType Type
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

		public FCSSwitchInfoCache(string name, SwitchType type)
		{
			this.Name = name;
			this.Type = type;
			// GenerationStatus starts null; name and type are stored without checks.
			this.GenerationStatus = null;
		}
	}
}
