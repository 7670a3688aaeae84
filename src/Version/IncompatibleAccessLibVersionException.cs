/*
 * Defines the service exception for an access library version that the server rejects. Each public
 * constructor requires an ErrorCode, and the protected one rebuilds the exception from serialized
 * data.
 */
using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Version
{
    /// <summary>
    /// The server does not accept this access library's version.
    /// </summary>
    [Serializable]
    public class IncompatibleAccessLibVersionException : ServiceException
    {
        public IncompatibleAccessLibVersionException(ErrorCode errorCode, string msg) : base(errorCode, msg) { }

        public IncompatibleAccessLibVersionException(ErrorCode errorCode, string msg, Exception inner) : base(errorCode, msg, inner) { }

        protected IncompatibleAccessLibVersionException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
