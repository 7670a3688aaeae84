using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// Identifies a class module; the Guid is the module's folder name under the class modules folder.
    /// </summary>
    [DataContract]
    public class ClassModuleId : GuidBase
    {
        public ClassModuleId(Guid id)
            : base(id)
        {
        }
    }
}
