using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// Identifies a global module.
    /// </summary>
    [DataContract]
    public class GlobalModuleId : GuidBase
    {
        public GlobalModuleId(Guid id)
            : base(id)
        {
        }
    }
}
