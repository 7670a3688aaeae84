using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.UserAuthenticater
{
    /// <summary>
    /// A security error of the service layer: the user could not be authenticated or is not allowed.
    /// </summary>
    [Serializable]
    public class SecurityException : ServiceException
    {
        public SecurityException() { }

        public SecurityException(string msg) : base(msg) { }

        public SecurityException(string msg, Exception inner) : base(msg, inner) { }

        public SecurityException(ErrorCode errorCode) : base(errorCode) { }

        public SecurityException(ErrorCode errorCode, string msg) : base(errorCode, msg) { }

        public SecurityException(ErrorCode errorCode, string msg, Exception inner) : base(errorCode, msg, inner) { }

        protected SecurityException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
