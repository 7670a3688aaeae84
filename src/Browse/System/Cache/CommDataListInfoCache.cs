/*
 * Holds a serializable pair of a CommDataListId and its name; both are fixed at construction
 * because their setters are private.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
	using global::System.Runtime.Serialization;

	[DataContract]
	public class CommDataListInfoCache : ICommDataListInfoCache
	{
		// <property type="CommDataListId" name="Id" accessor="get" />
		[DataMember]
		public CommDataListId Id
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

		/// <summary>
		/// Neither argument is checked, so a null id or name is stored as given.
		/// </summary>
		public CommDataListInfoCache(CommDataListId commDataListId, string name)
		{
			Id = commDataListId;
			Name = name;
		}
	}
}
