using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered
{
    /// <summary>
    /// Raised when a row or an id is added under a key that a container or collection already holds.
    /// </summary>
    [Serializable]
    public class DuplicateIdException : ServiceException
    {
        public DuplicateIdException() { }

        public DuplicateIdException(ErrorCode errorCode, string msg) : base(errorCode, msg) { }

        protected DuplicateIdException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
