namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// An exception caused by the already locked file paths.
    /// </summary>
    [Serializable]
    public class AlreadyLockedException : PathsCausedRevisionServiceException<Urp>
    {
        /// <summary>
        /// Create an exception with a formatted message.
        /// </summary>
        /// <remarks>Some exceptions may doesn't have information of the file paths.</remarks>
        /// <exception cref="System.ArgumentNullException"><paramref name="filePaths">filePaths</paramref> is null.</exception>
        /// <param name="errorCode">An VisualSVN's error code.</param>
        /// <param name="msg">An original message.</param>
        /// <param name="filePaths">file paths caused this exception.</param>
        public AlreadyLockedException(ErrorCode errorCode, string msg, IEnumerable<Urp> filePaths) :
            base(errorCode, msg, filePaths)
        {
        }

        /// <summary>
        /// Initializes a new Instance of the <see cref="AlreadyLockedException"/> class.
        /// </summary>
        public AlreadyLockedException()
        {
        }

        /// <summary>
        /// Initializes a new Instance of the <see cref="AlreadyLockedException"/> class.
        /// </summary>
        /// <param name="msg">A message.</param>
        public AlreadyLockedException(string msg) :
            base(msg)
        {
        }

        /// <summary>
        ///  Initializes a new Instance of the <see cref="AlreadyLockedException"/> class.
        /// </summary>
        /// <param name="msg">A message.</param>
        /// <param name="inner">An inner exception.</param>
        public AlreadyLockedException(string msg, Exception inner) :
            base(msg, inner)
        {
        }

        /// <summary>
        ///  Initializes a new Instance of the <see cref="AlreadyLockedException"/> class.
        /// </summary>
        /// <param name="errorCode">An ErrorCode.</param>
        public AlreadyLockedException(ErrorCode errorCode) :
            base(errorCode)
        {
        }

        /// <summary>
        ///  Initializes a new Instance of the <see cref="AlreadyLockedException"/> class.
        /// </summary>
        /// <param name="errorCode">An ErrorCode.</param>
        /// <param name="msg">A message.</param>
        public AlreadyLockedException(ErrorCode errorCode, string msg) :
            base(errorCode, msg)
        {
        }

        /// <summary>
        ///  Initializes a new Instance of the <see cref="AlreadyLockedException"/> class.
        /// </summary>
        /// <param name="errorCode">An ErrorCode.</param>
        /// <param name="msg">A message.</param>
        /// <param name="inner">An inner exception.</param>
        public AlreadyLockedException(ErrorCode errorCode, string msg, Exception inner) :
            base(errorCode, msg, inner)
        {
        }

        /// <summary>
        ///  Initializes a new instance of the AlreadyLockedException class during deserialization.
        /// </summary>
        /// <param name="info">The data needed to serialize or deserialize an object.</param>
        /// <param name="context">Describes the source and destination of a given serialized stream.</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="info">info</paramref> is null.</exception>
        protected AlreadyLockedException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        {
        }
    }
}
