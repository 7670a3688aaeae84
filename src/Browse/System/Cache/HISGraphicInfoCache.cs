/*
 * Serializable pair of a graphic's name and GraphicType, set only by the constructor. It carries
 * no generation status and performs no argument checks.
 */
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
	[DataContract]
	public class HISGraphicInfoCache : IHISGraphicInfoCache
	{
		// <property type="string" name="Name" accessor="get,set" />
		[DataMember]
		public string Name
		{
			get;
			private set;
		}

		// <property type="GraphicType" name="Type" accessor="get,set" />
		[DataMember]
		public GraphicType Type
		{
			get;
			private set;
		}

		public HISGraphicInfoCache(string name, GraphicType type)
		{
			this.Name = name;
			this.Type = type;
		}
	}
}
