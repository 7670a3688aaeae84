/*
 * Serializable pairing of an IDefineType with a generation status, set only at construction. Here
 * the status has a private setter and comes from the caller instead of starting null.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
	using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;

	using global::System;
	using global::System.Runtime.Serialization;

	[DataContract]
	public class SCSIDefineConfigurationCache : ISCSIDefineConfigurationCache
	{
		// <property type="IDefineType" name="Type" accessor="get" />
		[DataMember]
		public IDefineType Type
		{
			get;
			private set;
		}

		[DataMember]
		public string GenerationStatus
		{
			get;
			private set;
		}

		public SCSIDefineConfigurationCache(IDefineType type, string generationStatus)
		{
			this.Type = type;
			this.GenerationStatus = generationStatus;
		}
	}
}
