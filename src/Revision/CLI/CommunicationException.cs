/*
 * Defines the error for a failed server connection. CommunicationGatewayCLI throws it when svn
 * opens, reads, writes or closes a connection and no handler is registered for that event.
 */
using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.CLI
{
    /// <summary>
    /// The connection to the server failed.
    /// </summary>
    [Serializable]
    public class CommunicationException : ServiceException
    {
        public CommunicationException() { }

        public CommunicationException(string msg) : base(msg) { }

        public CommunicationException(string msg, Exception inner) : base(msg, inner) { }

        public CommunicationException(ErrorCode errorCode, string msg) : base(errorCode, msg) { }

        public CommunicationException(ErrorCode errorCode, string msg, Exception inner) : base(errorCode, msg, inner) { }

        /// <summary>
        /// Rebuilds the exception from serialized data, as the Serializable pattern requires.
        /// </summary>
        protected CommunicationException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
