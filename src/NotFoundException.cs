using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// The exception that is thrown when a requested target does not exist.
    /// </summary>
    [Serializable]
    public class NotFoundException : ServiceException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NotFoundException"/> class.
        /// </summary>
        /// <param name="msg">A message containing the reason for the error.</param>
        public NotFoundException() { }
        public NotFoundException(string msg) : base(msg) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="NotFoundException"/> class.
        /// </summary>
        /// <param name="msg">A message containing the reason for the error.</param>
        /// <param name="inner">The exception that caused this one.</param>
        public NotFoundException(string msg, Exception inner) : base(msg, inner) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="NotFoundException"/> class.
        /// </summary>
        /// <param name="errorCode">An ErrorCode.</param>
        /// <param name="msg">A message containing the reason for the error.</param>
        public NotFoundException(ErrorCode errorCode, string msg) : base(errorCode, msg) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="NotFoundException"/> class.
        /// </summary>
        /// <param name="errorCode">An ErrorCode.</param>
        /// <param name="msg">A message containing the reason for the error.</param>
        /// <param name="inner">The exception that caused this one.</param>
        public NotFoundException(ErrorCode errorCode, string msg, Exception inner) : base(errorCode, msg, inner) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="NotFoundException"/> class from serialized data.
        /// </summary>
        /// <param name="info">The serialized object data.</param>
        /// <param name="context">The source of the serialized data.</param>
        protected NotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
