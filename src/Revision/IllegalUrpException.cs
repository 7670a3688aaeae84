/*
 * RevisionServiceException subtype with no fields or behaviour of its own; three message-based and
 * three error-code-based constructors each delegate straight to the same-shaped base constructor,
 * beside the protected one used when deserializing.
 */
using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    [Serializable]
    public class IllegalUrpException : RevisionServiceException
    {
        public IllegalUrpException()
        {
        }

        public IllegalUrpException(string msg)
          : base(msg)
        {
        }

        public IllegalUrpException(string msg, Exception inner)
          : base(msg, inner)
        {
        }

        public IllegalUrpException(ErrorCode errorCode)
          : base(errorCode)
        {
        }

        public IllegalUrpException(ErrorCode errorCode, string msg)
          : base(errorCode, msg)
        {
        }

        /// <summary>
        /// Takes the error code, the message and the exception that caused this one, and passes all
        /// three to the base unchanged.
        /// </summary>
        public IllegalUrpException(ErrorCode errorCode, string msg, Exception inner)
          : base(errorCode, msg, inner)
        {
        }

        protected IllegalUrpException(SerializationInfo info, StreamingContext context)
          : base(info, context)
        {
        }
    }
}
