using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// Identifies a class folder (node).
    /// </summary>
    [DataContract]
    public class ClassNodeId : GuidBase
    {
        public ClassNodeId(Guid id)
            : base(id)
        {
        }
    }
}
