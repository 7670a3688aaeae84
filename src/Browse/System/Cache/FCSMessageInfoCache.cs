/*
 * Serializable record of a message type whose Name is derived from the type itself, with a
 * GenerationStatus that stays writable after construction.
 */
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
	[DataContract]
	public class FCSMessageInfoCache : IFCSMessageInfoCache
	{
		// <property type="string" name="Name" accessor="get,set" />
		[DataMember]
		public string Name
		{
			get;
			private set;
		}

		// <property type="MessageType" name="Type" accessor="get,set" />
		[DataMember]
		public MessageType Type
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

		public FCSMessageInfoCache(MessageType type)
		{
			// Name is type.ToString(), so it follows the type's string form rather than any text a
			// caller supplies.
			this.Name = type.ToString();
			this.Type = type;
			// Starts null until other code assigns it.
			this.GenerationStatus = null;
		}
	}
}
