using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// Identifies an FDS document.
    /// </summary>
    [DataContract]
    public class FDSDocumentId : GuidBase
    {
        public FDSDocumentId(Guid id)
            : base(id)
        {
        }
    }
}
