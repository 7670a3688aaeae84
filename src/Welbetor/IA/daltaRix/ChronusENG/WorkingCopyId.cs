using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// Identifies one working copy; it is kept in the working copy's info file and in the local lock cache.
    /// </summary>
    [DataContract]
    public class WorkingCopyId : GuidBase
    {
        public WorkingCopyId(Guid id)
            : base(id)
        {
        }
    }
}
