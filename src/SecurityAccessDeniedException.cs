/*
 * Defines the service exception for a user whom the server denies access. Each constructor
 * forwards its message, ErrorCode and inner exception unchanged to ServiceException.
 */
using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// The server denied the user access.
    /// </summary>
    [Serializable]
    public class SecurityAccessDeniedException : ServiceException
    {
        public SecurityAccessDeniedException() { }

        public SecurityAccessDeniedException(string msg) : base(msg) { }

        public SecurityAccessDeniedException(string msg, Exception inner) : base(msg, inner) { }

        public SecurityAccessDeniedException(ErrorCode errorCode, string msg) : base(errorCode, msg) { }

        public SecurityAccessDeniedException(ErrorCode errorCode, string msg, Exception inner) : base(errorCode, msg, inner) { }

        /// <summary>
        /// Rebuilds the exception from serialized data, which a [Serializable] exception needs in
        /// order to cross a serialization boundary.
        /// </summary>
        protected SecurityAccessDeniedException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
