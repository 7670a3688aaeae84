using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// Identifies a group class module.
    /// </summary>
    [DataContract]
    public class GroupClassModuleId : GuidBase
    {
        public GroupClassModuleId(Guid id)
            : base(id)
        {
        }
    }
}
