/*
 * Exception type for the mastered services, deriving from ServiceException; each constructor
 * passes its message, inner exception or ErrorCode unchanged to the matching base constructor.
 */
using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered
{
    [Serializable]
    public class MasteredServiceException : ServiceException
    {
        public MasteredServiceException() {}
        public MasteredServiceException(string msg) : base(msg) { }
        public MasteredServiceException(string msg, Exception inner) : base(msg, inner) { }
        public MasteredServiceException(ErrorCode errorCode) : base(errorCode) { }
        public MasteredServiceException(ErrorCode errorCode, string msg) : base(errorCode, msg) { }
        public MasteredServiceException(ErrorCode errorCode, string msg, Exception inner) : base(errorCode, msg, inner) { }

        /// <summary>
        /// Serialization constructor that lets the exception be rebuilt from SerializationInfo; it
        /// adds nothing beyond the base.
        /// </summary>
        protected MasteredServiceException(
            SerializationInfo info,
            StreamingContext context) : base(info, context) { }
    }
}
