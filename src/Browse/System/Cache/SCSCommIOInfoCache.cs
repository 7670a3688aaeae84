/*
 * Serializable record of a communication I/O item with a CommIOType and a writable
 * GenerationStatus, validating the name at construction.
 */
using System;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
	[DataContract]
	public class SCSCommIOInfoCache : ISCSCommIOInfoCache
	{
		// <property type="string" name="Name" accessor="get,set" />
		[DataMember]
		public string Name
		{
			get;
			private set;
		}

		// <property type="CommIOType" name="Type" accessor="get,set" />
		[DataMember]
		public CommIOType Type
		{
			get;
			private set;
		}
		[DataMember]
		public string GenerationStatus
		{
			get;
			set;
		}

		public SCSCommIOInfoCache(string name, CommIOType type)
		{
			// name goes through ArgumentChecker.CheckNullOrEmpty before it is assigned; type is
			// not checked.
			ArgumentChecker.CheckNullOrEmpty(name, "name");

			this.Name = name;
			this.Type = type;
			// Starts null until other code sets it.
			this.GenerationStatus = null;
		}
	}
}
