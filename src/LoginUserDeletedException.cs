using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// The exception that is thrown when the login user has been deleted on the server.
    /// </summary>
    [Serializable]
    public class LoginUserDeletedException : ServiceException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LoginUserDeletedException"/> class.
        /// </summary>
        /// <param name="msg">A message containing the reason for the error.</param>
        public LoginUserDeletedException(string msg) : base(msg) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="LoginUserDeletedException"/> class.
        /// </summary>
        /// <param name="msg">A message containing the reason for the error.</param>
        /// <param name="inner">The exception that caused this one.</param>
        public LoginUserDeletedException(string msg, Exception inner) : base(msg, inner) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="LoginUserDeletedException"/> class.
        /// </summary>
        /// <param name="errorCode">An ErrorCode.</param>
        /// <param name="msg">A message containing the reason for the error.</param>
        public LoginUserDeletedException(ErrorCode errorCode, string msg) : base(errorCode, msg) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="LoginUserDeletedException"/> class.
        /// </summary>
        /// <param name="errorCode">An ErrorCode.</param>
        /// <param name="msg">A message containing the reason for the error.</param>
        /// <param name="inner">The exception that caused this one.</param>
        public LoginUserDeletedException(ErrorCode errorCode, string msg, Exception inner) : base(errorCode, msg, inner) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="LoginUserDeletedException"/> class from serialized data.
        /// </summary>
        /// <param name="info">The serialized object data.</param>
        /// <param name="context">The source of the serialized data.</param>
        protected LoginUserDeletedException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
