using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// Invalid data: the IOM definition names a node that does not exist.
    /// </summary>
    public class InvalidDataNotFoundNodeForIOM : InvalidDataInfoBaseForIOM
    {
        public InvalidDataNotFoundNodeForIOM()
        {
        }

        public InvalidDataNotFoundNodeForIOM(SystemProjectName vpProject, Rpr invalidPosition, IList<Rpr> paths)
            : base(vpProject, invalidPosition, paths)
        {
        }
    }

    /// <summary>
    /// Invalid data: a value of the IOM definition is out of its range.
    /// </summary>
    public class InvalidDataOutOfRangeForIOM : InvalidDataInfoBaseForIOM
    {
        public InvalidDataOutOfRangeForIOM()
        {
        }

        public InvalidDataOutOfRangeForIOM(SystemProjectName vpProject, Rpr invalidPosition, IList<Rpr> paths)
            : base(vpProject, invalidPosition, paths)
        {
        }
    }

    /// <summary>
    /// Invalid data: a value of the safety IOM definition is out of its range.
    /// </summary>
    public class InvalidDataOutOfRangeForSIOM : InvalidDataInfoBaseForIOM
    {
        public InvalidDataOutOfRangeForSIOM()
        {
        }

        public InvalidDataOutOfRangeForSIOM(SystemProjectName vpProject, Rpr invalidPosition, IList<Rpr> paths)
            : base(vpProject, invalidPosition, paths)
        {
        }
    }
}
