using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// Identifies a system project (VP or RS); the Guid is the project's folder name under the
    /// system folder.
    /// </summary>
    [DataContract]
    public class SystemProjectId : GuidBase
    {
        public SystemProjectId(Guid id)
            : base(id)
        {
        }

        /// <summary>
        /// Determines whether this id names a project; Guid.Empty stands for none.
        /// </summary>
        public bool IsValid()
        {
            return this.Id != Guid.Empty;
        }
    }
}
