/*
 * Serializable, immutable record of a station's configuration: name, category, type as known in
 * the target system, alias and supported editors. The constructor rejects null reference
 * arguments, which lets Equals call instance Equals on those fields directly. Equals and
 * GetHashCode cover the same five fields, so instances behave as value keys.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
	using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;

	using global::System;
	using global::System.Runtime.Serialization;

	[DataContract]
	public class RSStationConfigurationCache : IRSStationConfigurationCache
	{
		// <property type="StationName" name="Name" accessor="get" />
		[DataMember]
		public StationName Name
		{
			get;
			private set;
		}

		// <property type="RSProjectStationCategory" name="Category" accessor="get" />
		[DataMember]
		public RSProjectStationCategory Category
		{
			get;
			private set;
		}

		// <property type="String" name="StationTypeInRS" accessor="get" />
		[DataMember]
		public String StationTypeInRS
		{
			get;
			private set;
		}

		// <property type="string" name="AliasName" accessor="get" />
		[DataMember]
		public string AliasName
		{
			get;
			private set;
		}

		// <property type="StationSupportedEditors" name="SupportedEditor" accessor="get" />
		[DataMember]
		public StationSupportedEditors SupportedEditor
		{
			get;
			private set;
		}

		public RSStationConfigurationCache(StationName name, RSProjectStationCategory category,
			string stationTypeInRS, string aliasName, StationSupportedEditors supportedEditor)
		{
			// Each check throws ArgumentNullException before anything is assigned; empty strings
			// are accepted.
			if (name == null)
			{
				throw new ArgumentNullException("name");
			}

			if (stationTypeInRS == null)
			{
				throw new ArgumentNullException("stationTypeInRS");
			}

			if (aliasName == null)
			{
				throw new ArgumentNullException("aliasName");
			}

			Name = name;
			Category = category;
			StationTypeInRS = stationTypeInRS;
			AliasName = aliasName;
			SupportedEditor = supportedEditor;
		}

		public override bool Equals(object obj)
		{
			var other = obj as RSStationConfigurationCache;
			// The as cast yields null for other types, which the typed overload reports as false.
			return this.Equals(other);
		}

		public bool Equals(RSStationConfigurationCache other)
		{
			if (other == null)
			{
				return false;
			}

			if (!this.Name.Equals(other.Name))
			{
				return false;
			}

			// Instance string.Equals here is ordinal and case-sensitive, so "None" and "none"
			// differ, unlike the case-insensitive test in
			// RSStationInfoCache.ExistStationInTargetSystem.
			if (!this.StationTypeInRS.Equals(other.StationTypeInRS))
			{
				return false;
			}

			if (this.Category != other.Category)
			{
				return false;
			}

			if (!this.AliasName.Equals(other.AliasName))
			{
				return false;
			}

			if (this.SupportedEditor != other.SupportedEditor)
			{
				return false;
			}

			return true;
		}

		public override int GetHashCode()
		{
			// Hashes the same five fields that Equals compares, combined through Tuple.
			var tuple = new Tuple<StationName, string, RSProjectStationCategory, string, StationSupportedEditors>(Name, StationTypeInRS, Category, AliasName, SupportedEditor);
			return tuple.GetHashCode();
		}
	}
}
