using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// Identifies an IO parameter profile.
    /// </summary>
    [DataContract]
    public class IOParameterProfileId : GuidBase
    {
        public IOParameterProfileId(Guid id)
            : base(id)
        {
        }
    }
}
