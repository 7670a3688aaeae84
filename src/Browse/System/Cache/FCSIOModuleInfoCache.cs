/*
 * Serializable description of an I/O module: its names, definition file, configuration type,
 * attachment paths and a per-Rpr map of generation statuses. The two-argument constructor supplies
 * defaults and hands off to the full one, which assigns every property without validating its
 * arguments.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Enum;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
	[DataContract]
    public class FCSIOModuleInfoCache : IFCSIOModuleInfoCache
    {
        // <property type="string" name="Name" accessor="get,set" />
        [DataMember]
        public string Name
        {
            get;
            private set;
        }
        
        // <property type="string" name="IoName" accessor="get,set" />
        [DataMember]
        public string IoName
        {
            get;
            private set;
        }

		// <property type="IOModuleDefinitionFile" name="IOModuleDefFile" accessor="get,set" />
		[DataMember]
		public IOModuleDefinitionFile IOModuleDefFile
		{
			// Public setter, so the definition file can be replaced after construction; the other
			// properties are fixed, though the contents of the status map stay mutable.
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

		/// <summary>
		/// Defaults: a newly constructed IOModuleDefinitionFile, a null ConfigurationType and an
		/// empty List&lt;Rpr&gt; for the attachments.
		/// </summary>
		public FCSIOModuleInfoCache(string name, string ioName)
			: this(name, ioName, new IOModuleDefinitionFile(), null, new List<Rpr>())
		{
		}

        public FCSIOModuleInfoCache(string name, string ioName, IOModuleDefinitionFile defFile, EnumIdNamePair configurationType, IEnumerable<Rpr> attachmentFilePaths)
        {
            this.Name = name;
            this.IoName = ioName;
			this.IOModuleDefFile = defFile;
			// The status map starts empty and is never taken from arguments; callers fill it
			// through the exposed IDictionary. An instance restored by the DataContract serializer
			// does not run this constructor and gets the map from the serialized data instead.
			this.GenerationStatuses = new Dictionary<Rpr, string>();
			// The caller's sequence is kept by reference, not copied.
			this.AttachmentFilePaths = attachmentFilePaths;
			this.ConfigurationType = configurationType;
		}
    }
}
