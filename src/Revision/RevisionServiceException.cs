/*
 * Base exception for the revision namespace: CommitFailureException, ConflictException,
 * IllegalUrpException and WorkingCopyException all derive from it, and it derives from
 * ServiceException. It adds nothing itself; each constructor hands its arguments to the matching
 * ServiceException constructor.
 */
using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    [Serializable]
    public class RevisionServiceException : ServiceException
    {
        public RevisionServiceException()
        {
        }

        public RevisionServiceException(string msg)
          : base(msg)
        {
        }

        public RevisionServiceException(string msg, Exception inner)
          : base(msg, inner)
        {
        }

        /// <summary>
        /// The ErrorCode overloads only pass the code on to ServiceException; this class does not
        /// inspect it.
        /// </summary>
        public RevisionServiceException(ErrorCode errorCode)
          : base(errorCode)
        {
        }

        public RevisionServiceException(ErrorCode errorCode, string msg)
          : base(errorCode, msg)
        {
        }

        public RevisionServiceException(ErrorCode errorCode, string msg, Exception inner)
          : base(errorCode, msg, inner)
        {
        }

        protected RevisionServiceException(SerializationInfo info, StreamingContext context)
          : base(info, context)
        {
        }
    }
}
