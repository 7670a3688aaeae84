using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services {
    /// <summary>
    /// Invalid data area conflicting with category definition for IOM
    /// </summary>
    public class InvalidDataConflictCategoryForIOM : InvalidDataInfoBaseForIOM {

        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidDataConflictCategoryForIOM"/> class.
        /// </summary>
        public InvalidDataConflictCategoryForIOM() {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidDataConflictCategoryForIOM"/> class.
        /// </summary>
        /// <param name="vpProject">The vp project.</param>
        /// <param name="invalidPosition">The invalid position.</param>
        /// <param name="paths">The paths.</param>
        public InvalidDataConflictCategoryForIOM(SystemProjectName vpProject, Rpr invalidPosition, IList<Rpr> paths)
            : base(vpProject, invalidPosition, paths) {
        }
    }

    /// <summary>
    /// Invalid data area conflicting with slot definition for IOM
    /// </summary>
    public class InvalidDataConflictSlotForIOM : InvalidDataInfoBaseForIOM {

        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidDataConflictSlotForIOM"/> class.
        /// </summary>
        public InvalidDataConflictSlotForIOM() {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidDataConflictSlotForIOM"/> class.
        /// </summary>
        /// <param name="vpProject">The vp project.</param>
        /// <param name="invalidPosition">The invalid position.</param>
        /// <param name="paths">The paths.</param>
        public InvalidDataConflictSlotForIOM(SystemProjectName vpProject, Rpr invalidPosition, IList<Rpr> paths)
            : base(vpProject, invalidPosition, paths) {
        }

    }
}
