using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// Identifies an application folder (node).
    /// </summary>
    [DataContract]
    public class NodeId : GuidBase
    {
        public NodeId(Guid id)
            : base(id)
        {
        }
    }
}
