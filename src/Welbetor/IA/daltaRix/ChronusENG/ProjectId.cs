using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// Identifies a project on the server; its string form names the project's local working folder.
    /// </summary>
    [DataContract]
    public class ProjectId : GuidBase
    {
        public ProjectId(Guid id)
            : base(id)
        {
        }
    }
}
