/*
 * Serializable pair of a SafetyIOListId and its name, both of which must be non-null at
 * construction.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
	using global::System;
	using global::System.Runtime.Serialization;

	[DataContract]
	public class SafetyIOListInfoCache : ISafetyIOListInfoCache
	{
		// <property type="SafetyIOListId" name="Id" accessor="get" />
		[DataMember]
		public SafetyIOListId Id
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

		public SafetyIOListInfoCache(SafetyIOListId safetyIOListid, string name)
		{
			// Either null argument throws ArgumentNullException before anything is assigned; an
			// empty name is allowed.
			if (safetyIOListid == null)
			{
				throw new ArgumentNullException("safetyIOListid");
			}

			if (name == null)
			{
				throw new ArgumentNullException("name");
			}

			Id = safetyIOListid;
			Name = name;
		}
	}
}
