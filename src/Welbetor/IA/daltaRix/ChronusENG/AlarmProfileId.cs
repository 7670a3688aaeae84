using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// Identifies an alarm profile.
    /// </summary>
    [DataContract]
    public class AlarmProfileId : GuidBase
    {
        public AlarmProfileId(Guid id)
            : base(id)
        {
        }
    }
}
