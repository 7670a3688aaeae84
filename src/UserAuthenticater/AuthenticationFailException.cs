using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.UserAuthenticater
{
    /// <summary>
    /// The server did not authenticate the user for the project.
    /// </summary>
    [Serializable]
    public class AuthenticationFailException : UserAuthenticaterException
    {
        public AuthenticationFailException(ErrorCode errorCode, string msg) : base(errorCode, msg) { }

        protected AuthenticationFailException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
