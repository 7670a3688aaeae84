using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// Identifies a communication data list.
    /// </summary>
    [DataContract]
    public class CommDataListId : GuidBase
    {
        public CommDataListId(Guid id)
            : base(id)
        {
        }
    }
}
