using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    /// <summary>
    /// Defines an exception that has a path.
    /// </summary>
    /// <typeparam name="T">Any type of path.</typeparam>
    [Serializable]
    public class PathsCausedRevisionServiceException<T> : RevisionServiceException where T : class
    {
        

        /// <summary>
        /// Holds all the paths where the service was not finished normally and this exception was thrown.
        /// </summary>
        private readonly IEnumerable<T> paths;

        #region Properties
        /// <summary>
        /// Gets the path causes the error.
        /// </summary>
        [Obsolete("changed name, please use Paths", true)]
        public IEnumerable<T> FilePaths { get { return this.paths; } }

        /// <summary>
        /// Gets the path causes the error.
        /// </summary>
        public IEnumerable<T> Paths { get { return this.paths; } }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the PathsCausedRevisionServiceException class.
        /// </summary>
        /// <param name="errorCode">Error code.</param>
        /// <param name="msg">Message text.</param>
        /// <param name="filePaths">Path for where this exception was thrown.</param>
        public PathsCausedRevisionServiceException(ErrorCode errorCode, string msg, IEnumerable<T> filePaths)
            : base(errorCode, msg)
        {
            // Copies the paths into a list at once, so a lazy sequence is evaluated only here. A
            // null filePaths throws ArgumentNullException from ToList instead of creating the
            // exception.
            this.paths = filePaths.ToList();
        }

        #region Basic exception constructor

        /// <summary>
        /// Initializes a new instance of the PathsCausedRevisionServiceException class.
        /// </summary>
        public PathsCausedRevisionServiceException()
        {
            // Every other constructor sets an empty list, so Paths is never null after normal
            // construction.
            this.paths = new List<T>();
        }

        /// <summary>
        /// Initializes a new instance of the PathsCausedRevisionServiceException class.
        /// </summary>
        /// <param name="msg">Error message.</param>
        public PathsCausedRevisionServiceException(string msg)
            : base(msg)
        {
            this.paths = new List<T>();
        }

        /// <summary>
        /// Initializes a new instance of the PathsCausedRevisionServiceException class.
        /// </summary>
        /// <param name="msg">Error message.</param>
        /// <param name="inner">Inner exception.</param>
        public PathsCausedRevisionServiceException(string msg, Exception inner)
            : base(msg, inner)
        {
            this.paths = new List<T>();
        }

        /// <summary>
        /// Initializes a new instance of the PathsCausedRevisionServiceException class.
        /// </summary>
        /// <param name="errorCode">Error code.</param>
        public PathsCausedRevisionServiceException(ErrorCode errorCode)
            : base(errorCode)
        {
            this.paths = new List<T>();
        }

        /// <summary>
        /// Initializes a new instance of the PathsCausedRevisionServiceException class.
        /// </summary>
        /// <param name="errorCode">Error code.</param>
        /// <param name="msg">Message text.</param>
        public PathsCausedRevisionServiceException(ErrorCode errorCode, string msg)
            : base(errorCode, msg)
        {
            this.paths = new List<T>();
        }

        /// <summary>
        /// Initializes a new instance of the PathsCausedRevisionServiceException class.
        /// </summary>
        /// <param name="errorCode">Error code.</param>
        /// <param name="msg">Message text.</param>
        /// <param name="inner">Inner exception.</param>
        public PathsCausedRevisionServiceException(ErrorCode errorCode, string msg, Exception inner)
            : base(errorCode, msg, inner)
        {
            this.paths = new List<T>();
        }
        #endregion Basic exception constructor

        /// <summary>
        /// Initalize with ObjectSerializer.
        /// </summary>
        /// <param name="info">Information of object.</param>
        /// <param name="context"></param>
        protected PathsCausedRevisionServiceException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // When info is null the paths field stays null. This is the only case where Paths can
            // return null.
            if (info != null)
            {
                // Reads the value back under the same "paths" key that GetObjectData writes.
                // Renaming the key on only one side breaks round-tripping.
                this.paths = (IEnumerable<T>)info.GetValue("paths", typeof(IEnumerable<T>));
            }
        }

        #endregion Constructors

        /// <summary>
        /// Serializes exception data as a serialization object.
        /// </summary>
        /// <param name="info">SerializationInfo.</param>
        /// <param name="context">StreamingContext.</param>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            if (info != null)
            {
                // The stored list is serialized as is, so T and the list type must be serializable
                // for the exception to cross a serialization boundary.
                info.AddValue("paths", this.paths);
            }
        }
    }
}
