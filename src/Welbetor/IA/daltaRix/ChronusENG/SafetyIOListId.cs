using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// Identifies a safety IO list.
    /// </summary>
    [DataContract]
    public class SafetyIOListId : GuidBase
    {
        public SafetyIOListId(Guid id)
            : base(id)
        {
        }
    }
}
