/*
 * Exception subtype of RevisionServiceException with no state or logic of its own; every
 * constructor passes its arguments unchanged to the matching base constructor.
 */
using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
  [Serializable]
  public class CommitFailureException : RevisionServiceException
  {
    public CommitFailureException()
    {
    }

    public CommitFailureException(string msg)
      : base(msg)
    {
    }

    public CommitFailureException(string msg, Exception inner)
      : base(msg, inner)
    {
    }

    public CommitFailureException(ErrorCode errorCode)
      : base(errorCode)
    {
    }

    public CommitFailureException(ErrorCode errorCode, string msg)
      : base(errorCode, msg)
    {
    }

    public CommitFailureException(ErrorCode errorCode, string msg, Exception inner)
      : base(errorCode, msg, inner)
    {
    }

    /// <summary>
    /// The runtime formatter calls this constructor to rebuild a [Serializable] instance; restoring
    /// the fields is left entirely to the base.
    /// </summary>
    protected CommitFailureException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }
  }
}
