/*
 * Defines a ServiceException subtype with no extra state; its constructors forward a message, an
 * error code, an inner exception or serialized data unchanged to the base class.
 */
using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered
{
    /// <summary>
    /// Raised when an IO module type has no property formatter.
    /// </summary>
    [Serializable]
    public class NotSupportedFormatterException : ServiceException
    {
        public NotSupportedFormatterException() { }

        public NotSupportedFormatterException(string msg) : base(msg) { }

        public NotSupportedFormatterException(ErrorCode errorCode, string msg) : base(errorCode, msg) { }

        public NotSupportedFormatterException(ErrorCode errorCode, string msg, Exception inner) : base(errorCode, msg, inner) { }

        /// <summary>
        /// Lets the type be rebuilt from serialized data.
        /// </summary>
        protected NotSupportedFormatterException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
