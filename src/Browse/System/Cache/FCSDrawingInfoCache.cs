/*
 * Serializable record of a drawing's name and ChangeSetId, plus a GenerationStatus that stays
 * writable after construction.
 */
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
	[DataContract]
	public class FCSDrawingInfoCache : IFCSDrawingInfoCache
	{
		// <property type="string" name="Name" accessor="get,set" />
		[DataMember]
		public string Name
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

		// <property type="ChangeSetId" name="ChangeSetId" accessor="get" />
		[DataMember]
		public ChangeSetId ChangeSetId
		{
			get;
			private set;
		}

		public FCSDrawingInfoCache(string name, ChangeSetId changeSetId)
		{
			// Both arguments go through ArgumentChecker before any property is assigned: name
			// through the null-or-empty check, changeSetId through the null check.
			ArgumentChecker.CheckNullOrEmpty(name, "name");
			ArgumentChecker.CheckNull(changeSetId, "changeSetId");

			this.Name = name;
			// Starts null; only the public setter changes it later.
			this.GenerationStatus = null;
			this.ChangeSetId = changeSetId;
		}
	}
}
