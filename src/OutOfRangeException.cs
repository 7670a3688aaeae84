using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// Raised when a value is outside the range allowed.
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
        /// <param name="errorCode">An ErrorCode.</param>
        /// <param name="msg">A message containing the reason for the error.</param>
        public OutOfRangeException(ErrorCode errorCode, string msg) : base(errorCode, msg) { }
    }
}
