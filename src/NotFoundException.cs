using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// Raised when a requested item is not found.
    /// </summary>
    [Serializable]
    public class NotFoundException : ServiceException
    {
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
    }
}
