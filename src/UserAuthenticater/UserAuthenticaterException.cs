/*
 * Exception for user authenticater failures, deriving from SecurityException; its constructors add
 * no state and pass message, inner exception and ErrorCode unchanged to the base constructors.
 */
using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.UserAuthenticater
{
    /// <summary>
    /// User Authenticater Exception
    /// </summary>
    [Serializable]
    public class UserAuthenticaterException : SecurityException
    {
        public UserAuthenticaterException() { }

        public UserAuthenticaterException(string msg) : base(msg) { }

        public UserAuthenticaterException(string msg, Exception inner) : base(msg, inner) { }

        /// <summary>
        /// The ErrorCode forms let a caller attach a code with or without a message.
        /// </summary>
        public UserAuthenticaterException(ErrorCode errorCode) : base(errorCode) { }

        public UserAuthenticaterException(ErrorCode errorCode, string msg) : base(errorCode, msg) { }

        public UserAuthenticaterException(ErrorCode errorCode, string msg, Exception inner) : base(errorCode, msg, inner) { }

        /// <summary>
        /// Serialization constructor used when the exception is rebuilt from SerializationInfo; it
        /// only delegates to the base.
        /// </summary>
        protected UserAuthenticaterException(
            SerializationInfo info,
            StreamingContext context) : base(info, context) { }
    }
}
