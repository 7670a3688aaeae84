using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// The base of the exceptions of this system; it carries the <see cref="ErrorCode"/> of the
    /// failure, or null where none was given.
    /// </summary>
    [Serializable]
    public class ChronusException : Exception
    {
        private const string ErrorCodeKey = "ErrorCode";

        /// <summary>
        /// Initializes a new instance of the <see cref="ChronusException"/> class.
        /// </summary>
        public ChronusException() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ChronusException"/> class.
        /// </summary>
        /// <param name="msg">A message containing the reason for the error.</param>
        public ChronusException(string msg) : base(msg) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ChronusException"/> class.
        /// </summary>
        /// <param name="msg">A message containing the reason for the error.</param>
        /// <param name="inner">The exception that caused this one.</param>
        public ChronusException(string msg, Exception inner) : base(msg, inner) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ChronusException"/> class.
        /// </summary>
        /// <param name="errorCode">An ErrorCode.</param>
        public ChronusException(ErrorCode errorCode)
        {
            this.ErrorCode = errorCode;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ChronusException"/> class.
        /// </summary>
        /// <param name="errorCode">An ErrorCode.</param>
        /// <param name="msg">A message containing the reason for the error.</param>
        public ChronusException(ErrorCode errorCode, string msg) : base(msg)
        {
            this.ErrorCode = errorCode;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ChronusException"/> class.
        /// </summary>
        /// <param name="errorCode">An ErrorCode.</param>
        /// <param name="msg">A message containing the reason for the error.</param>
        /// <param name="inner">The exception that caused this one.</param>
        public ChronusException(ErrorCode errorCode, string msg, Exception inner) : base(msg, inner)
        {
            this.ErrorCode = errorCode;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ChronusException"/> class from serialized data.
        /// </summary>
        /// <param name="info">The serialized object data.</param>
        /// <param name="context">The source of the serialized data.</param>
        protected ChronusException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            this.ErrorCode = (ErrorCode)info.GetValue(ErrorCodeKey, typeof(ErrorCode));
        }

        /// <summary>
        /// Gets the error code of the failure.
        /// </summary>
        public ErrorCode ErrorCode { get; protected set; }

        /// <inheritdoc/>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue(ErrorCodeKey, this.ErrorCode, typeof(ErrorCode));
        }
    }
}
