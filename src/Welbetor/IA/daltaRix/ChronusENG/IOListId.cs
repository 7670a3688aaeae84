using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// Identifies a process IO list.
    /// </summary>
    [DataContract]
    public class IOListId : GuidBase
    {
        public IOListId(Guid id)
            : base(id)
        {
        }
    }
}
