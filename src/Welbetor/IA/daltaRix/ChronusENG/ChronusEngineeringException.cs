using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// The base of the exceptions raised by the engineering functions, such as the file archiver.
    /// </summary>
    [Serializable]
    public class ChronusEngineeringException : ChronusException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ChronusEngineeringException"/> class.
        /// </summary>
        public ChronusEngineeringException() : base() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ChronusEngineeringException"/> class.
        /// </summary>
        /// <param name="msg">A message containing the reason for the error.</param>
        public ChronusEngineeringException(string msg) : base(msg) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ChronusEngineeringException"/> class.
        /// </summary>
        /// <param name="msg">A message containing the reason for the error.</param>
        /// <param name="inner">The exception that caused this one.</param>
        public ChronusEngineeringException(string msg, Exception inner) : base(msg, inner) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ChronusEngineeringException"/> class.
        /// </summary>
        /// <param name="errorCode">An ErrorCode.</param>
        public ChronusEngineeringException(ErrorCode errorCode) : base(errorCode) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ChronusEngineeringException"/> class.
        /// </summary>
        /// <param name="errorCode">An ErrorCode.</param>
        /// <param name="msg">A message containing the reason for the error.</param>
        public ChronusEngineeringException(ErrorCode errorCode, string msg) : base(errorCode, msg) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ChronusEngineeringException"/> class.
        /// </summary>
        /// <param name="errorCode">An ErrorCode.</param>
        /// <param name="msg">A message containing the reason for the error.</param>
        /// <param name="inner">The exception that caused this one.</param>
        public ChronusEngineeringException(ErrorCode errorCode, string msg, Exception inner) : base(errorCode, msg, inner) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ChronusEngineeringException"/> class from serialized data.
        /// </summary>
        /// <param name="info">The serialized object data.</param>
        /// <param name="context">The source of the serialized data.</param>
        protected ChronusEngineeringException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
