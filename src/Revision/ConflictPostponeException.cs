namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// ConflictPostponeException.
    /// </summary>
    [Serializable]
    public class ConflictPostponeException :
        PathsCausedRevisionServiceException<Urp>
    {
        /// <summary>
        /// Initializes a new Instance of the <see cref="ConflictPostponeException"/> class.
        /// </summary>
        /// <param name="errorCode">errorCode</param>
        /// <param name="msg">msg</param>
        /// <param name="filePaths">filePaths</param>
        public ConflictPostponeException(ErrorCode errorCode, string msg, IEnumerable<Urp> filePaths) :
            base(errorCode, msg, filePaths)
        {
        }

        /// <summary>
        /// Initializes a new Instance of the <see cref="ConflictPostponeException"/> class.
        /// </summary>
        public ConflictPostponeException()
        {
        }

        /// <summary>
        /// Initializes a new Instance of the <see cref="ConflictPostponeException"/> class.
        /// </summary>
        /// <param name="msg">msg</param>
        public ConflictPostponeException(string msg) :
            base(msg)
        {
        }

        /// <summary>
        ///  Initializes a new Instance of the <see cref="ConflictPostponeException"/> class.
        /// </summary>
        /// <param name="msg">Message</param>
        /// <param name="inner">inner</param>
        public ConflictPostponeException(string msg, Exception inner) :
            base(msg, inner)
        {
        }

        /// <summary>
        ///  Initializes a new Instance of the <see cref="ConflictPostponeException"/> class.
        /// </summary>
        /// <param name="errorCode">errorCode</param>
        public ConflictPostponeException(ErrorCode errorCode) :
            base(errorCode)
        {
        }

        /// <summary>
        ///  Initializes a new Instance of the <see cref="ConflictPostponeException"/> class.
        /// </summary>
        /// <param name="errorCode">errorCode</param>
        /// <param name="msg">msg</param>
        public ConflictPostponeException(ErrorCode errorCode, string msg) :
            base(errorCode, msg)
        {
        }

        /// <summary>
        ///  Initializes a new Instance of the <see cref="ConflictPostponeException"/> class.
        /// </summary>
        /// <param name="errorCode">errorCode</param>
        /// <param name="msg">msg</param>
        /// <param name="inner">inner</param>
        public ConflictPostponeException(ErrorCode errorCode, string msg, Exception inner) :
            base(errorCode, msg, inner)
        {
        }

        /// <summary>
        ///  Initializes a new instance of the ConflictPostponeException class during deserialization.
        /// </summary>
        /// <param name="info">info</param>
        /// <param name="context">context</param>
        protected ConflictPostponeException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        {
        }
    }
}
