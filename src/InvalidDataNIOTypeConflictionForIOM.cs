using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    ///This class records strings of N-IO type conflict.
    /// </summary>   
    public class InvalidDataNIOTypeConflictionForIOM : InvalidDataInfoBaseForIOMNode
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidDataNIOTypeConflictionForIOM"/> class.
        /// </summary>
        public InvalidDataNIOTypeConflictionForIOM()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidDataNIOTypeConflictionForIOM"/> class.
        /// 
        /// </summary>
        public InvalidDataNIOTypeConflictionForIOM(SystemProjectName project, Rpr nodePath, IList<Rpr> paths)
            : base(project, nodePath, paths)
        {
        }
    }
}
