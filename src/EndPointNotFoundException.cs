using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// The server's endpoint could not be reached, or the operation needs a server in offline mode.
    /// </summary>
    [Serializable]
    public class EndPointNotFoundException : ServiceException
    {
        public EndPointNotFoundException() { }

        public EndPointNotFoundException(string msg) : base(msg) { }

        public EndPointNotFoundException(string msg, Exception inner) : base(msg, inner) { }

        public EndPointNotFoundException(ErrorCode errorCode, string msg) : base(errorCode, msg) { }

        public EndPointNotFoundException(ErrorCode errorCode, string msg, Exception inner) : base(errorCode, msg, inner) { }

        protected EndPointNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
