using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered
{
    /// <summary>
    /// This class indicates the ID that corresponds with an engineered file.
    /// </summary>
    public class EngineeredFileId : GuidBase
    {
        /// <summary>
        /// Equality and any other behaviour come from the GUID base type; this type only marks the
        /// ID as belonging to an engineered file.
        /// </summary>
        public EngineeredFileId(Guid id)
            : base(id)
        {
        }
    }
}
