using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered
{
    /// <summary>
    /// Raised when a row, a cell, a column, a file or a table is asked for under a key that is not there.
    /// </summary>
    [Serializable]
    public class KeyNotFoundException : ServiceException
    {
        public KeyNotFoundException() { }

        public KeyNotFoundException(string msg) : base(msg) { }

        public KeyNotFoundException(ErrorCode errorCode, string msg) : base(errorCode, msg) { }

        public KeyNotFoundException(ErrorCode errorCode, string msg, Exception inner) : base(errorCode, msg, inner) { }

        protected KeyNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
