/*
 * Serializable, immutable description of a system project: id, name, comment and location, where
 * only id and name are required.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
	using global::System;
	using global::System.Runtime.Serialization;

	[DataContract]
	public class RSSystemProjectInfoCache : IRSSystemProjectInfoCache
	{
		// <property type="SystemProjectId" name="Id" accessor="get" />
		[DataMember]
		public SystemProjectId Id
		{
			get;
			private set;
		}

		// <property type="SystemProjectName" name="Name" accessor="get" />
		[DataMember]
		public SystemProjectName Name
		{
			get;
			private set;
		}

		// <property type="string" name="Comment" accessor="get" />
		[DataMember]
		public string Comment
		{
			get;
			private set;
		}

		// <property type="string" name="LocationOfSystemProject" accessor="get" />
		[DataMember]
		public string LocationOfSystemProject
		{
			get;
			private set;
		}

		public RSSystemProjectInfoCache(SystemProjectId id,
			SystemProjectName name, string comment, string location)
		{
			// A null id or name throws ArgumentNullException before any assignment; comment and
			// location may be null and are stored as given.
			if (id == null)
			{
				throw new ArgumentNullException("id");
			}
			if (name == null)
			{
				throw new ArgumentNullException("name");
			}
			this.Id = id;
			this.Name = name;
			this.Comment = comment;
			this.LocationOfSystemProject = location;
		}
	}
}
