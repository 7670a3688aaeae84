namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// NotSupportedVersionException.
    /// </summary>
    [Serializable]
    public class NotSupportedVersionException : PathsCausedRevisionServiceException<Urp>
    {
        /// <summary>
        /// Initializes a new Instance of the <see cref="NotSupportedVersionException"/> class.
        /// </summary>
        /// <param name="errorCode">errorCode</param>
        /// <param name="msg">msg</param>
        /// <param name="filePaths">filePaths</param>
        public NotSupportedVersionException(ErrorCode errorCode, string msg, IEnumerable<Urp> filePaths) :
            base(errorCode, msg, filePaths)
        {
        }

        /// <summary>
        /// Initializes a new Instance of the <see cref="NotSupportedVersionException"/> class.
        /// </summary>
        public NotSupportedVersionException()
        {
        }

        /// <summary>
        /// Initializes a new Instance of the <see cref="NotSupportedVersionException"/> class.
        /// </summary>
        /// <param name="msg">msg</param>
        public NotSupportedVersionException(string msg) :
            base(msg)
        {
        }

        /// <summary>
        ///  Initializes a new Instance of the <see cref="NotSupportedVersionException"/> class.
        /// </summary>
        /// <param name="msg">msg</param>
        /// <param name="inner">inner</param>
        public NotSupportedVersionException(string msg, Exception inner) :
            base(msg, inner)
        {
        }

        /// <summary>
        ///  Initializes a new Instance of the <see cref="NotSupportedVersionException"/> class.
        /// </summary>
        /// <param name="errorCode">errorCode</param>
        public NotSupportedVersionException(ErrorCode errorCode) :
            base(errorCode)
        {
        }

        /// <summary>
        ///  Initializes a new Instance of the <see cref="NotSupportedVersionException"/> class.
        /// </summary>
        /// <param name="errorCode">errorCode</param>
        /// <param name="msg">msg</param>
        public NotSupportedVersionException(ErrorCode errorCode, string msg) :
            base(errorCode, msg)
        {
        }

        /// <summary>
        ///  Initializes a new Instance of the <see cref="NotSupportedVersionException"/> class.
        /// </summary>
        /// <param name="errorCode">errorCode</param>
        /// <param name="msg">msg</param>
        /// <param name="inner">inner</param>
        public NotSupportedVersionException(ErrorCode errorCode, string msg, Exception inner) :
            base(errorCode, msg, inner)
        {
        }

        /// <summary>
        ///  Initializes a new instance of the NotSupportedVersionException class during deserialization.
        /// </summary>
        /// <param name="info">info</param>
        /// <param name="context">context</param>
        protected NotSupportedVersionException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        {
        }
    }
}
