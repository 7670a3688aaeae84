using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// Identifies a CI list.
    /// </summary>
    [DataContract]
    public class CIListId : GuidBase
    {
        public CIListId(Guid id)
            : base(id)
        {
        }
    }
}
