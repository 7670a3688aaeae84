/*
 * Exception subtype of RevisionServiceException that carries no extra data; its constructors pass
 * identical arguments to the base, so everything it records comes from the base chain.
 */
using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    [Serializable]
  public class WorkingCopyException : RevisionServiceException
  {
    public WorkingCopyException()
    {
    }

    public WorkingCopyException(string msg)
      : base(msg)
    {
    }

    public WorkingCopyException(string msg, Exception inner)
      : base(msg, inner)
    {
    }

    public WorkingCopyException(ErrorCode errorCode)
      : base(errorCode)
    {
    }

    public WorkingCopyException(ErrorCode errorCode, string msg)
      : base(errorCode, msg)
    {
    }

    public WorkingCopyException(ErrorCode errorCode, string msg, Exception inner)
      : base(errorCode, msg, inner)
    {
    }

    /// <summary>
    /// This constructor is protected, so only the serialization runtime and derived types can call
    /// it when an instance is deserialized.
    /// </summary>
    protected WorkingCopyException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }
  }
}
