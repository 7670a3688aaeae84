using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// The exception that is thrown when a value is out of its allowed range.
    /// </summary>
    [Serializable]
    public class OutOfRangeException : ServiceException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OutOfRangeException"/> class.
        /// </summary>
        /// <param name="msg">A message containing the reason for the error.</param>
        public OutOfRangeException(string msg) : base(msg) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="OutOfRangeException"/> class.
        /// </summary>
        /// <param name="msg">A message containing the reason for the error.</param>
        /// <param name="inner">The exception that caused this one.</param>
        public OutOfRangeException(string msg, Exception inner) : base(msg, inner) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="OutOfRangeException"/> class.
        /// </summary>
        /// <param name="errorCode">An ErrorCode.</param>
        /// <param name="msg">A message containing the reason for the error.</param>
        public OutOfRangeException(ErrorCode errorCode, string msg) : base(errorCode, msg) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="OutOfRangeException"/> class.
        /// </summary>
        /// <param name="errorCode">An ErrorCode.</param>
        /// <param name="msg">A message containing the reason for the error.</param>
        /// <param name="inner">The exception that caused this one.</param>
        public OutOfRangeException(ErrorCode errorCode, string msg, Exception inner) : base(errorCode, msg, inner) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="OutOfRangeException"/> class from serialized data.
        /// </summary>
        /// <param name="info">The serialized object data.</param>
        /// <param name="context">The source of the serialized data.</param>
        protected OutOfRangeException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
