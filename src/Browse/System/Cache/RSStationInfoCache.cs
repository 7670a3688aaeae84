/*
 * Aggregates everything cached about one station: meta, configuration, project attribute, project
 * property and safety data sub-caches, each built by the constructor from its flat argument list.
 * The two Exist methods decide presence by comparing the cached station types with "None". Equals
 * and GetHashCode defer to the sub-caches' own equality, so the aggregate compares by value.
 * KnownType attributes let the DataContract serializer handle the concrete classes behind the
 * interface-typed members.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
	using Welbetor.IA.daltaRix.ChronusENG.DataModel.SCSProject.Enums;
	using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;

	using global::System;
	using global::System.Runtime.Serialization;

	[DataContract]
	[KnownType(typeof(RSStationMetaCache))]
	[KnownType(typeof(RSStationConfigurationCache))]
	[KnownType(typeof(RSProjectAttributeCache))]
	[KnownType(typeof(RSProjectPropertyCache))]
	public class RSStationInfoCache : IRSStationInfoCache
	{
		// <property type="RSStationMetaCache" name="StnMetaCache" accessor="get" />
		[DataMember]
		public IRSStationMetaCache StnMetaCache
		{
			get;
			private set;
		}

		// <property type="RSStationConfigurationCache" name="StnConfCache" accessor="get" />
		[DataMember]
		public IRSStationConfigurationCache StnConfCache
		{
			get;
			private set;
		}

		// <property type="RSProjectAttributeCache" name="ProjectAtrCache" accessor="get" />
		[DataMember]
		public IRSProjectAttributeCache ProjectAtrCache
		{
			get;
			private set;
		}

		// <property type="RSProjectPropertyCache" name="ProjectPropCache" accessor="get" />
		[DataMember]
		public IRSProjectPropertyCache ProjectPropCache
		{
			get;
			private set;
		}

		// <property type="RSStationSafetyDataCache" name="StnSafetyDataCache" accessor="get" />
		[DataMember]
		public RSStationSafetyDataCache StnSafetyDataCache
		{
			get;
			private set;
		}

		// <property type="StationName" name="Name" accessor="get" />
		[DataMember]
		public StationName Name
		{
			get;
			private set;
		}

		/// <summary>
		/// name, nameInStnConf and nameInPjtAtr are separate arguments, so the aggregate's Name
		/// need not match the names stored in the sub-caches.
		/// </summary>
		public RSStationInfoCache(StationName name, StationName nameInStnConf,
				RSProjectStationCategory category, string stationType, String stationTypeInRS,
				string aliasName, string comment, StationSupportedEditors supportedEditor,
				StationName nameInPjtAtr, string dbRevision, ProjectAttributes attribute,
				string createRevision, bool isProfisafeCertified)
		{
			// Only name is checked here; the other arguments are left to the sub-cache
			// constructors, and an exception from one of them stops the build before the later
			// ones run.
			if (name == null)
			{
				throw new ArgumentNullException("name");
			}

			Name = name;
			StnMetaCache = new RSStationMetaCache(stationType);
			// The configuration constructor throws ArgumentNullException for a null nameInStnConf,
			// stationTypeInRS or aliasName.
			StnConfCache = new RSStationConfigurationCache(nameInStnConf,
				category, stationTypeInRS, aliasName, supportedEditor);
			ProjectAtrCache = new RSProjectAttributeCache(nameInPjtAtr,
				dbRevision, attribute, createRevision);
			ProjectPropCache = new RSProjectPropertyCache(comment);
			StnSafetyDataCache = new RSStationSafetyDataCache(isProfisafeCertified);
		}

		public bool ExistStationInTargetSystem()
		{
			// The comparison is case-insensitive with invariant culture: "None", "NONE" or "none"
			// give false, and any other value, such as "X", gives true. StationTypeInRS cannot be
			// null, because the configuration constructor rejects it.
			return string.Compare(StnConfCache.StationTypeInRS, "None", StringComparison.InvariantCultureIgnoreCase) != 0;
		}

		public bool ExistStationInSystem()
		{
			// Same rule on the meta cache's StationType; a null value there would sort before
			// "None" in string.Compare, so the method would return true.
			return string.Compare(StnMetaCache.StationType, "None", StringComparison.InvariantCultureIgnoreCase) != 0;
		}

		public override bool Equals(object obj)
		{
			var other = obj as RSStationInfoCache;
			return this.Equals(other);
		}

		public bool Equals(RSStationInfoCache other)
		{
			if (other == null)
			{
				return false;
			}
			// Compares Name first, then each sub-cache through its own Equals, returning false at
			// the first mismatch.
			if (!this.Name.Equals(other.Name))
			{
				return false;
			}
			if (!this.StnConfCache.Equals(other.StnConfCache))
			{
				return false;
			}
			if (!this.ProjectAtrCache.Equals(other.ProjectAtrCache))
			{
				return false;
			}
			if (!this.StnMetaCache.Equals(other.StnMetaCache))
			{
				return false;
			}
			if (!this.ProjectPropCache.Equals(other.ProjectPropCache))
			{
				return false;
			}
			if (!this.StnSafetyDataCache.Equals(other.StnSafetyDataCache))
			{
				return false;
			}
			return true;
		}

		public override int GetHashCode()
		{
			// Hashes Name and all five sub-caches, the same members Equals checks; each sub-cache
			// contributes through its own GetHashCode.
			var tuple = new Tuple<StationName, IRSStationConfigurationCache, IRSStationMetaCache, IRSProjectAttributeCache, IRSProjectPropertyCache, RSStationSafetyDataCache>(Name, StnConfCache, StnMetaCache, ProjectAtrCache, ProjectPropCache, StnSafetyDataCache);
			return tuple.GetHashCode();
		}
	}
}
