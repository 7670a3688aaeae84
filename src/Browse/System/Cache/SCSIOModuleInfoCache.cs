/*
 * Serializable description of an I/O module: name, definition file, configuration type, attachment
 * paths and a per-Rpr map of generation statuses. The constructor checks every argument and starts
 * the status map empty, leaving callers to fill it through the exposed IDictionary.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Enum;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
	[DataContract]
	public class SCSIOModuleInfoCache : ISCSIOModuleInfoCache
	{
		// <property type="string" name="Name" accessor="get,set" />
		[DataMember]
		public string Name
		{
			get;
			private set;
		}

		// <property type="IOModuleDefinitionFile" name="IOModuleDefinitionFile" accessor="get,set" />
		[DataMember]
		public IOModuleDefinitionFile IOModuleDefinitionFile
		{
			// Only this property has a public setter, so the definition file can be swapped after
			// construction.
			get;
			set;
		}

		// <property type="Dictionary<Rpr, string>" name="GenerationStatuses" accessor="get" />
		[DataMember]
		public IDictionary<Rpr, string> GenerationStatuses
		{
			get;
			private set;
		}

		// <property type="EnumIdNamePair" name="ConfigurationType" accessor="get,set" />
		[DataMember]
		public EnumIdNamePair ConfigurationType
		{
			get;
			private set;
		}

		// <property type="IEnumerable<Rpr>" name="AttachmentFilePaths" accessor="get,set" />
		[DataMember]
		public IEnumerable<Rpr> AttachmentFilePaths
		{
			get;
			private set;
		}

		public SCSIOModuleInfoCache(string name, IOModuleDefinitionFile defFile, EnumIdNamePair configurationType, IEnumerable<Rpr> attachmentFilePaths)
		{
			// All four arguments go through ArgumentChecker before any assignment: name through
			// the null-or-empty check, the others through the null check.
			ArgumentChecker.CheckNullOrEmpty(name, "name");
			ArgumentChecker.CheckNull(defFile, "defFile");
			ArgumentChecker.CheckNull(configurationType, "configurationType");
			ArgumentChecker.CheckNull(attachmentFilePaths, "attachmentFilePaths");

			this.Name = name;
			this.IOModuleDefinitionFile = defFile;
			this.ConfigurationType = configurationType;
			// Each instance gets a new map; an instance restored by the DataContract serializer
			// does not run this constructor and takes the map from the serialized data.
			this.GenerationStatuses = new Dictionary<Rpr, string>();
			// Kept by reference as passed, not copied.
			this.AttachmentFilePaths = attachmentFilePaths;
		}
	}
}
