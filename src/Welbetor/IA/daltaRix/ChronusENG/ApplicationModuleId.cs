using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// Identifies an application module; the Guid is the module's folder name under the
    /// application modules folder.
    /// </summary>
    [DataContract]
    public class ApplicationModuleId : GuidBase
    {
        public ApplicationModuleId(Guid id)
            : base(id)
        {
        }

        /// <summary>
        /// Initializes a new instance from the string form of the Guid, as the engineered data
        /// tables store it.
        /// </summary>
        public ApplicationModuleId(string id)
            : base(Parse(id))
        {
        }
    }
}
