using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered
{
    /// <summary>
    /// Raised when a tag, an alarm or a generic name is added under a key already held.
    /// </summary>
    [Serializable]
    public class DuplicateKeyException : ServiceException
    {
        public DuplicateKeyException() { }

        public DuplicateKeyException(string msg) : base(msg) { }

        public DuplicateKeyException(ErrorCode errorCode, string msg) : base(errorCode, msg) { }

        public DuplicateKeyException(ErrorCode errorCode, string msg, Exception inner) : base(errorCode, msg, inner) { }

        protected DuplicateKeyException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
