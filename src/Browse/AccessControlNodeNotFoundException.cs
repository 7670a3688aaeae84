using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse
{
    /// <summary>
    /// Represents an application exception that is thrown by browse service.
    /// </summary>
    [Serializable()]
    public class AccessControlNodeNotFoundException : BrowseServiceException
    {
        /// <summary>
        /// Initializes a new instance of the 
        /// <see cref="AccessControlNodeNotFoundException" /> class with default values.
        /// </summary>
        public AccessControlNodeNotFoundException()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="AccessControlNodeNotFoundException" /> class
        /// with the specified exception message.
        /// </summary>
        /// <param name="msg">
        /// The message that describes the error.
        /// </param>
        public AccessControlNodeNotFoundException(string msg)
            : base(msg)
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="AccessControlNodeNotFoundException" /> class 
        /// with a specified error message and a reference to 
        /// the inner exception that is the cause of this exception. 
        /// </summary>
        /// <param name="msg">
        /// The exception message.
        /// </param>
        /// <param name="inner">
        /// The inner exception.
        /// </param>
        public AccessControlNodeNotFoundException(string msg, Exception inner)
            : base(msg, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="AccessControlNodeNotFoundException" /> class
        /// with the specified exception errorCode.
        /// </summary>
        /// <param name="errorCode">Error code</param>
        public AccessControlNodeNotFoundException(ErrorCode errorCode)
            : base(errorCode)
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="AccessControlNodeNotFoundException" /> class
        /// with the specified error code and exception message.
        /// </summary>
        /// <param name="errorCode">Error code</param>
        /// <param name="msg">
        /// The message that describes the error.
        /// </param>
        public AccessControlNodeNotFoundException(ErrorCode errorCode, string msg)
            : base(errorCode, msg)
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="AccessControlNodeNotFoundException" /> class 
        /// with a specified error message and a reference to 
        /// the inner exception that is the cause of this exception. 
        /// </summary>
        /// <param name="errorCode">Error code</param>
        /// <param name="msg">
        /// The exception message.
        /// </param>
        /// <param name="inner">
        /// The inner exception.
        /// </param>
        public AccessControlNodeNotFoundException(ErrorCode errorCode, string msg, Exception inner)
            : base(errorCode, msg, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="AccessControlNodeNotFoundException" /> class 
        /// with serialized data.
        /// </summary>
        /// <param name="info">
        /// The <see cref="SerializationInfo" /> 
        /// that holds the serialized object data about the exception being thrown.
        /// </param>
        /// <param name="context">
        /// The <see cref="StreamingContext" />
        /// that contains contextual information about the source or destination.
        /// </param>
        protected AccessControlNodeNotFoundException(SerializationInfo info,
            StreamingContext context) : base(info, context)
        {
        }
    }
}
