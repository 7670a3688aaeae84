/*
 * RevisionServiceException subtype that adds no members; its constructors match the base set one
 * for one, so a handler catching RevisionServiceException also receives it.
 */
using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
  [Serializable]
  public class ConflictException : RevisionServiceException
  {
    public ConflictException()
    {
    }

    public ConflictException(string msg)
      : base(msg)
    {
    }

    public ConflictException(string msg, Exception inner)
      : base(msg, inner)
    {
    }

    public ConflictException(ErrorCode errorCode)
      : base(errorCode)
    {
    }

    public ConflictException(ErrorCode errorCode, string msg)
      : base(errorCode, msg)
    {
    }

    public ConflictException(ErrorCode errorCode, string msg, Exception inner)
      : base(errorCode, msg, inner)
    {
    }

    /// <summary>
    /// Without this protected overload, deserializing an instance of this type would fail because
    /// no matching constructor exists.
    /// </summary>
    protected ConflictException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }
  }
}
