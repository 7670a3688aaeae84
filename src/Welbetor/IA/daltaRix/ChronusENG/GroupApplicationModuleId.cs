using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// Identifies a group application module.
    /// </summary>
    [DataContract]
    public class GroupApplicationModuleId : GuidBase
    {
        public GroupApplicationModuleId(Guid id)
            : base(id)
        {
        }
    }
}
