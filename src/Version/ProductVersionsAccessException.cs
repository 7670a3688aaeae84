using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Version
{
    /// <summary>
    /// Raised when the product versions cannot be read from the registry or the definition file.
    /// </summary>
    [Serializable]
    public class ProductVersionsAccessException : ServiceException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProductVersionsAccessException"/> class.
        /// </summary>
        /// <param name="msg">A message containing the reason for the error.</param>
        public ProductVersionsAccessException(string msg) : base(msg) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProductVersionsAccessException"/> class.
        /// </summary>
        /// <param name="errorCode">An ErrorCode.</param>
        /// <param name="msg">A message containing the reason for the error.</param>
        /// <param name="inner">The exception that caused this one.</param>
        public ProductVersionsAccessException(ErrorCode errorCode, string msg, Exception inner) : base(errorCode, msg, inner) { }
    }
}
