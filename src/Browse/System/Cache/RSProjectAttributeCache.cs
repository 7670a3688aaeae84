/*
 * Serializable, immutable snapshot of a station's project attributes with value equality, so two
 * caches built from the same data compare equal and hash alike. Equals and GetHashCode use exactly
 * the same four fields.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
	using Welbetor.IA.daltaRix.ChronusENG.DataModel.SCSProject.Enums;
	using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

	using global::System;
	using global::System.Runtime.Serialization;

	[DataContract]
	public class RSProjectAttributeCache : IRSProjectAttributeCache
	{
		// <property type="StationName" name="Name" accessor="get" />
		[DataMember]
		public StationName Name
		{
			get;
			private set;
		}

		// <property type="string" name="DBRevision" accessor="get" />
		[DataMember]
		public string DBRevision
		{
			get;
			private set;
		}

		// <property type="ProjectAttributes" name="Attribute" accessor="get" />
		[DataMember]
		public ProjectAttributes Attribute
		{
			get;
			private set;
		}

		// <property type="string" name="CreateRevision" accessor="get" />
		[DataMember]
		public string CreateRevision
		{
			get;
			private set;
		}

		public RSProjectAttributeCache(StationName name, string dbRevision,
			ProjectAttributes attribute, string createRevision)
		{
			// Only name is checked; DBRevision and CreateRevision may be null.
			ArgumentChecker.CheckNull(name, "name");

			this.Name = name;
			this.DBRevision = dbRevision;
			this.Attribute = attribute;
			this.CreateRevision = createRevision;
		}

		public override bool Equals(object obj)
		{
			var other = obj as RSProjectAttributeCache;
			// A null argument, or one of another type, becomes null through the as cast, and the
			// typed overload turns that into false.
			return this.Equals(other);
		}

		public bool Equals(RSProjectAttributeCache other)
		{
			if (other == null)
			{
				return false;
			}

			// Relies on Name being non-null, which the constructor check is there to ensure.
			if (!this.Name.Equals(other.Name))
			{
				return false;
			}

			// Static string.Equals is ordinal and tolerates null: two null revisions count as
			// equal, while null versus "" does not.
			if (!string.Equals(this.DBRevision, other.DBRevision))
			{
				return false;
			}

			if (this.Attribute != other.Attribute)
			{
				return false;
			}

			if (!string.Equals(this.CreateRevision, other.CreateRevision))
			{
				return false;
			}

			return true;
		}

		public override int GetHashCode()
		{
			// Tuple combines the component hashes and tolerates null revisions. Because it covers
			// the same fields that Equals compares, equal instances hash alike.
			var tuple = new Tuple<StationName, string, ProjectAttributes, string>(Name, DBRevision, Attribute, CreateRevision);
			return tuple.GetHashCode();
		}
	}
}
