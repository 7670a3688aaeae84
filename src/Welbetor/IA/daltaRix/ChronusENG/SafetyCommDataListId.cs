using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// Identifies a safety communication data list.
    /// </summary>
    [DataContract]
    public class SafetyCommDataListId : GuidBase
    {
        public SafetyCommDataListId(Guid id)
            : base(id)
        {
        }
    }
}
