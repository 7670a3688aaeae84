using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// Identifies a drawing module.
    /// </summary>
    [DataContract]
    public class DrawingModuleId : GuidBase
    {
        public DrawingModuleId(Guid id)
            : base(id)
        {
        }
    }
}
