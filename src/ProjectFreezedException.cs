using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// The exception that is thrown when the project is frozen and cannot be changed.
    /// </summary>
    [Serializable]
    public class ProjectFreezedException : ServiceException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectFreezedException"/> class.
        /// </summary>
        /// <param name="msg">A message containing the reason for the error.</param>
        public ProjectFreezedException(string msg) : base(msg) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectFreezedException"/> class.
        /// </summary>
        /// <param name="msg">A message containing the reason for the error.</param>
        /// <param name="inner">The exception that caused this one.</param>
        public ProjectFreezedException(string msg, Exception inner) : base(msg, inner) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectFreezedException"/> class.
        /// </summary>
        /// <param name="errorCode">An ErrorCode.</param>
        /// <param name="msg">A message containing the reason for the error.</param>
        public ProjectFreezedException(ErrorCode errorCode, string msg) : base(errorCode, msg) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectFreezedException"/> class.
        /// </summary>
        /// <param name="errorCode">An ErrorCode.</param>
        /// <param name="msg">A message containing the reason for the error.</param>
        /// <param name="inner">The exception that caused this one.</param>
        public ProjectFreezedException(ErrorCode errorCode, string msg, Exception inner) : base(errorCode, msg, inner) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectFreezedException"/> class from serialized data.
        /// </summary>
        /// <param name="info">The serialized object data.</param>
        /// <param name="context">The source of the serialized data.</param>
        protected ProjectFreezedException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
