namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// An exception caused by the locker path or path to lock.
    /// </summary>
    [Serializable]
    public class RevisionServiceLockException :
        PathsCausedRevisionServiceException<Rpr>
    {
        /// <summary>
        /// Create an exception with a formatted message.
        /// </summary>
        /// <remarks>Some exceptions may doesn't have information of the file paths.</remarks>
        /// <exception cref="System.ArgumentNullException"><paramref name="filePaths">filePaths</paramref> is null.</exception>
        /// <param name="errorCode">An VisualSVN's error code.</param>
        /// <param name="msg">An original message.</param>
        /// <param name="filePaths">file paths caused this exception.</param>
        public RevisionServiceLockException(ErrorCode errorCode, string msg, IEnumerable<Rpr> filePaths) :
            base(errorCode, msg, filePaths)
        {
        }

        /// <summary>
        /// Initializes a new Instance of the <see cref="RevisionServiceLockException"/> class.
        /// </summary>
        public RevisionServiceLockException()
        {
        }

        /// <summary>
        /// Initializes a new Instance of the <see cref="RevisionServiceLockException"/> class.
        /// </summary>
        /// <param name="msg">A message.</param>
        public RevisionServiceLockException(string msg) :
            base(msg)
        {
        }

        /// <summary>
        ///  Initializes a new Instance of the <see cref="RevisionServiceLockException"/> class.
        /// </summary>
        /// <param name="msg">msg</param>
        /// <param name="inner">inner</param>
        public RevisionServiceLockException(string msg, Exception inner) :
            base(msg, inner)
        {
        }

        /// <summary>
        ///  Initializes a new Instance of the <see cref="RevisionServiceLockException"/> class.
        /// </summary>
        /// <param name="errorCode">errorCode</param>
        public RevisionServiceLockException(ErrorCode errorCode) :
            base(errorCode)
        {
        }

        /// <summary>
        ///  Initializes a new Instance of the <see cref="RevisionServiceLockException"/> class.
        /// </summary>
        /// <param name="errorCode">errorCode</param>
        /// <param name="msg">msg</param>
        public RevisionServiceLockException(ErrorCode errorCode, string msg) :
            base(errorCode, msg)
        {
        }

        /// <summary>
        ///  Initializes a new Instance of the <see cref="RevisionServiceLockException"/> class.
        /// </summary>
        /// <param name="errorCode">errorCode</param>
        /// <param name="msg">msg</param>
        /// <param name="inner">inner</param>
        public RevisionServiceLockException(ErrorCode errorCode, string msg, Exception inner) :
            base(errorCode, msg, inner)
        {
        }

        /// <summary>
        ///  Initializes a new instance of the RevisionServiceLockException class during deserialization.
        /// </summary>
        /// <param name="info">info</param>
        /// <param name="context">context</param>
        protected RevisionServiceLockException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        {
        }
    }
}
