/*
 * Serializable pair of an IOListId and its name, set once by the constructor without null checks.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
	using global::System.Runtime.Serialization;

	[DataContract]
	public class IOListInfoCache : IIOListInfoCache
	{
		// <property type="IOListId" name="Id" accessor="get" />
		[DataMember]
		public IOListId Id
		{
			get;
			private set;
		}

		// <property type="string" name="Name" accessor="get,set" />
		[DataMember]
		public string Name
		{
			get;
			private set;
		}

		public IOListInfoCache(IOListId IOListid, string name)
		{
			Id = IOListid;
			Name = name;
		}
	}
}
