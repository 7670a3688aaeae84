namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// NotLockedException.
    /// </summary>
    [Serializable]
    public class NotLockedException : PathsCausedRevisionServiceException<Urp>
    {
        /// <summary>
        /// Initializes a new Instance of the <see cref="NotLockedException"/> class.
        /// </summary>
        /// <param name="errorCode">errorCode</param>
        /// <param name="msg">msg</param>
        /// <param name="filePaths">filePaths</param>
        public NotLockedException(ErrorCode errorCode, string msg, IEnumerable<Urp> filePaths) :
            base(errorCode, msg, filePaths)
        {
        }

        /// <summary>
        /// Initializes a new Instance of the <see cref="NotLockedException"/> class.
        /// </summary>
        public NotLockedException()
        {
        }

        /// <summary>
        /// Initializes a new Instance of the <see cref="NotLockedException"/> class.
        /// </summary>
        /// <param name="msg">msg</param>
        public NotLockedException(string msg) :
            base(msg)
        {
        }

        /// <summary>
        ///  Initializes a new Instance of the <see cref="NotLockedException"/> class.
        /// </summary>
        /// <param name="msg">msg</param>
        /// <param name="inner">inner</param>
        public NotLockedException(string msg, Exception inner) :
            base(msg, inner)
        {
        }

        /// <summary>
        ///  Initializes a new Instance of the <see cref="NotLockedException"/> class.
        /// </summary>
        /// <param name="errorCode">errorCode</param>
        public NotLockedException(ErrorCode errorCode) :
            base(errorCode)
        {
        }

        /// <summary>
        ///  Initializes a new Instance of the <see cref="NotLockedException"/> class.
        /// </summary>
        /// <param name="errorCode">errorCode</param>
        /// <param name="msg">msg</param>
        public NotLockedException(ErrorCode errorCode, string msg) :
            base(errorCode, msg)
        {
        }

        /// <summary>
        ///  Initializes a new Instance of the <see cref="NotLockedException"/> class.
        /// </summary>
        /// <param name="errorCode">errorCode</param>
        /// <param name="msg">msg</param>
        /// <param name="inner">inner</param>
        public NotLockedException(ErrorCode errorCode, string msg, Exception inner) :
            base(errorCode, msg, inner)
        {
        }

        /// <summary>
        ///  Initializes a new instance of the NotLockedException class during deserialization.
        /// </summary>
        /// <param name="info">info</param>
        /// <param name="context">context</param>
        protected NotLockedException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        {
        }
    }
}
