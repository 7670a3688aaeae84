using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    ///This class records strings of duplex slot number conflict.
    /// </summary>
    public class InvalidDataConflictDuplexSlotForIOMEx : InvalidDataInfoBaseForIOM
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidDataConflictDuplexSlotForIOMEx"/> class.
        /// </summary>
        public InvalidDataConflictDuplexSlotForIOMEx()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidDataConflictDuplexSlotForIOMEx"/> class.
        /// 
        /// </summary>
        public InvalidDataConflictDuplexSlotForIOMEx(SystemProjectName vpProject, Rpr invalidPosition, IList<Rpr> paths)
            : base(vpProject, invalidPosition, paths)
        {
        }
    }
}
