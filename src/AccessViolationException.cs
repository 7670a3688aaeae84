using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// The exception that is thrown when the login user has no right to the requested operation.
    /// </summary>
    [Serializable]
    public class AccessViolationException : ServiceException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AccessViolationException"/> class.
        /// </summary>
        /// <param name="msg">A message containing the reason for the error.</param>
        public AccessViolationException(string msg) : base(msg) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="AccessViolationException"/> class.
        /// </summary>
        /// <param name="msg">A message containing the reason for the error.</param>
        /// <param name="inner">The exception that caused this one.</param>
        public AccessViolationException(string msg, Exception inner) : base(msg, inner) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="AccessViolationException"/> class.
        /// </summary>
        /// <param name="errorCode">An ErrorCode.</param>
        /// <param name="msg">A message containing the reason for the error.</param>
        public AccessViolationException(ErrorCode errorCode, string msg) : base(errorCode, msg) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="AccessViolationException"/> class.
        /// </summary>
        /// <param name="errorCode">An ErrorCode.</param>
        /// <param name="msg">A message containing the reason for the error.</param>
        /// <param name="inner">The exception that caused this one.</param>
        public AccessViolationException(ErrorCode errorCode, string msg, Exception inner) : base(errorCode, msg, inner) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="AccessViolationException"/> class from serialized data.
        /// </summary>
        /// <param name="info">The serialized object data.</param>
        /// <param name="context">The source of the serialized data.</param>
        protected AccessViolationException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
