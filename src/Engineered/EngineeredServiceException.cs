/*
 * Defines a ServiceException subtype that adds no state; each constructor passes its message,
 * error code, inner exception or serialized data straight to the base class.
 */
using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered
{
    /// <summary>
    /// Raised when an engineered file cannot be read into its tables.
    /// </summary>
    [Serializable]
    public class EngineeredServiceException : ServiceException
    {
        public EngineeredServiceException() { }

        public EngineeredServiceException(string msg) : base(msg) { }

        public EngineeredServiceException(ErrorCode errorCode, string msg) : base(errorCode, msg) { }

        public EngineeredServiceException(ErrorCode errorCode, string msg, Exception inner) : base(errorCode, msg, inner) { }

        /// <summary>
        /// Needed so the type can be rebuilt when it is deserialized.
        /// </summary>
        protected EngineeredServiceException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
