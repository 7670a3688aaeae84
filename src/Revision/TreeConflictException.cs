namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// TreeConflictException.
    /// </summary>
    [Serializable]
    public class TreeConflictException : PathsCausedRevisionServiceException<Urp>
    {
        /// <summary>
        /// Initializes a new Instance of the <see cref="TreeConflictException"/> class.
        /// </summary>
        /// <param name="errorCode">errorCode</param>
        /// <param name="msg">msg</param>
        /// <param name="filePaths">filePaths</param>
        public TreeConflictException(ErrorCode errorCode, string msg, IEnumerable<Urp> filePaths) :
            base(errorCode, msg, filePaths)
        {
        }

        /// <summary>
        /// Initializes a new Instance of the <see cref="TreeConflictException"/> class.
        /// </summary>
        public TreeConflictException()
        {
        }

        /// <summary>
        /// Initializes a new Instance of the <see cref="TreeConflictException"/> class.
        /// </summary>
        /// <param name="msg">msg</param>
        public TreeConflictException(string msg) :
            base(msg)
        {
        }

        /// <summary>
        /// Initializes a new Instance of the <see cref="TreeConflictException"/> class.
        /// </summary>
        /// <param name="msg">msg</param>
        /// <param name="inner">inner</param>
        public TreeConflictException(string msg, Exception inner) :
            base(msg, inner)
        {
        }

        /// <summary>
        /// Initializes a new Instance of the <see cref="TreeConflictException"/> class.
        /// </summary>
        /// <param name="errorCode">errorCode</param>
        public TreeConflictException(ErrorCode errorCode) :
            base(errorCode)
        {
        }

        /// <summary>
        /// Initializes a new Instance of the <see cref="TreeConflictException"/> class.
        /// </summary>
        /// <param name="errorCode">errorCode</param>
        /// <param name="msg">msg</param>
        public TreeConflictException(ErrorCode errorCode, string msg) :
            base(errorCode, msg)
        {
        }

        /// <summary>
        /// Initializes a new Instance of the <see cref="TreeConflictException"/> class.
        /// </summary>
        /// <param name="errorCode">errorCode</param>
        /// <param name="msg">msg</param>
        /// <param name="inner">inner</param>
        public TreeConflictException(ErrorCode errorCode, string msg, Exception inner) :
            base(errorCode, msg, inner)
        {
        }

        /// <summary>
        ///  Initializes a new instance of the TreeConflictException class during deserialization.
        /// </summary>
        /// <param name="info">info</param>
        /// <param name="context">context</param>
        protected TreeConflictException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        {
        }
    }
}
