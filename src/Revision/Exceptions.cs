/*
 * Declares nine serializable exception types, all derived from RevisionServiceException, so a
 * caller can catch one specific type or catch the base to take them all. None adds fields,
 * properties or logic. Each one only forwards its seven constructors to the matching base
 * constructors, with any mix of ErrorCode, message and inner exception. Because a derived catch
 * clause placed after a base-type catch will not compile in C#, handlers for these types must come
 * before any RevisionServiceException handler.
 */
using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    /// <summary>
    /// The type itself is the only information this class adds. Code that catches it tells it apart
    /// from the other subtypes by type alone, since no extra data comes with it.
    /// </summary>
    [Serializable]
    public class CommitCanceledException : RevisionServiceException
    {
        #region Constructor
        /// <summary>
        /// With no arguments, the message and error code are whatever the base's parameterless
        /// constructor sets.
        /// </summary>
        public CommitCanceledException() { }

        public CommitCanceledException(string msg) : base(msg) { }

        public CommitCanceledException(string msg, Exception inner) : base(msg, inner) { }

        /// <summary>
        /// The ErrorCode goes to the base unchanged, and this class neither checks it nor keeps a
        /// copy.
        /// </summary>
        public CommitCanceledException(ErrorCode errorCode) : base(errorCode) { }

        public CommitCanceledException(ErrorCode errorCode, string msg) : base(errorCode, msg) { }

        /// <summary>
        /// Supplying errorCode, msg and inner together keeps the original failure reachable through
        /// InnerException while the code and message describe it at this level.
        /// </summary>
        public CommitCanceledException(ErrorCode errorCode, string msg, Exception inner) : base(errorCode, msg, inner) { }

        /// <summary>
        /// The runtime calls this protected constructor when a serialized instance is rebuilt.
        /// Since the class has no fields of its own, handing info and context to the base restores
        /// everything. A field added later would also need an overridden GetObjectData to write it
        /// and a read here, or it would come back empty.
        /// </summary>
        protected CommitCanceledException(SerializationInfo info, StreamingContext context) : base(info, context) { }
        #endregion
    }

    /// <summary>
    /// This class has the same constructor set as the others and no state of its own, so the class
    /// name is the only thing that separates it from its siblings.
    /// </summary>
    [Serializable]
    public class CommitArgsMessageIsNullException : RevisionServiceException
    {
        #region Constructor
        public CommitArgsMessageIsNullException() { }

        public CommitArgsMessageIsNullException(string msg) : base(msg) { }

        /// <summary>
        /// Passing inner to the base keeps the underlying exception's stack and message instead of
        /// replacing them.
        /// </summary>
        public CommitArgsMessageIsNullException(string msg, Exception inner) : base(msg, inner) { }

        public CommitArgsMessageIsNullException(ErrorCode errorCode) : base(errorCode) { }

        public CommitArgsMessageIsNullException(ErrorCode errorCode, string msg) : base(errorCode, msg) { }

        public CommitArgsMessageIsNullException(ErrorCode errorCode, string msg, Exception inner) : base(errorCode, msg, inner) { }

        protected CommitArgsMessageIsNullException(SerializationInfo info, StreamingContext context) : base(info, context) { }
        #endregion
    }

    /// <summary>
    /// This subtype also carries no data beyond what RevisionServiceException holds.
    /// </summary>
    [Serializable]
    public class CommitFromRefelenceFolderException : RevisionServiceException
    {
        #region Constructor
        public CommitFromRefelenceFolderException() { }

        public CommitFromRefelenceFolderException(string msg) : base(msg) { }

        public CommitFromRefelenceFolderException(string msg, Exception inner) : base(msg, inner) { }

        public CommitFromRefelenceFolderException(ErrorCode errorCode) : base(errorCode) { }

        public CommitFromRefelenceFolderException(ErrorCode errorCode, string msg) : base(errorCode, msg) { }

        public CommitFromRefelenceFolderException(ErrorCode errorCode, string msg, Exception inner) : base(errorCode, msg, inner) { }

        /// <summary>
        /// Without this constructor, deserializing an instance of a [Serializable] exception type
        /// would fail, because no matching constructor would exist.
        /// </summary>
        protected CommitFromRefelenceFolderException(SerializationInfo info, StreamingContext context) : base(info, context) { }
        #endregion
    }

    /// <summary>
    /// Only the type distinguishes this one, and every value it holds lives in the base.
    /// </summary>
    [Serializable]
    public class CleanupWorkingCopyException : RevisionServiceException
    {
        #region Constructor
        public CleanupWorkingCopyException() { }

        public CleanupWorkingCopyException(string msg) : base(msg) { }

        public CleanupWorkingCopyException(string msg, Exception inner) : base(msg, inner) { }

        public CleanupWorkingCopyException(ErrorCode errorCode) : base(errorCode) { }

        /// <summary>
        /// The error code and message pass straight through, so any rules about which codes are
        /// valid belong to the base or the caller.
        /// </summary>
        public CleanupWorkingCopyException(ErrorCode errorCode, string msg) : base(errorCode, msg) { }

        public CleanupWorkingCopyException(ErrorCode errorCode, string msg, Exception inner) : base(errorCode, msg, inner) { }

        protected CleanupWorkingCopyException(SerializationInfo info, StreamingContext context) : base(info, context) { }
        #endregion
    }

    /// <summary>
    /// This is another state-free subtype that forwards every constructor to the base.
    /// </summary>
    [Serializable]
    public class LockOldVersionException : RevisionServiceException
    {
        #region Constructor
        public LockOldVersionException() { }

        public LockOldVersionException(string msg) : base(msg) { }

        public LockOldVersionException(string msg, Exception inner) : base(msg, inner) { }

        public LockOldVersionException(ErrorCode errorCode) : base(errorCode) { }

        public LockOldVersionException(ErrorCode errorCode, string msg) : base(errorCode, msg) { }

        public LockOldVersionException(ErrorCode errorCode, string msg, Exception inner) : base(errorCode, msg, inner) { }

        protected LockOldVersionException(SerializationInfo info, StreamingContext context) : base(info, context) { }
        #endregion
    }

    /// <summary>
    /// Like its siblings, it adds nothing to the base beyond its type, so handlers react to the
    /// type itself.
    /// </summary>
    [Serializable]
    public class NotUnderVersionControlException : RevisionServiceException
    {
        #region Constructor
        public NotUnderVersionControlException() { }

        public NotUnderVersionControlException(string msg) : base(msg) { }

        public NotUnderVersionControlException(string msg, Exception inner) : base(msg, inner) { }

        public NotUnderVersionControlException(ErrorCode errorCode) : base(errorCode) { }

        public NotUnderVersionControlException(ErrorCode errorCode, string msg) : base(errorCode, msg) { }

        public NotUnderVersionControlException(ErrorCode errorCode, string msg, Exception inner) : base(errorCode, msg, inner) { }

        protected NotUnderVersionControlException(SerializationInfo info, StreamingContext context) : base(info, context) { }
        #endregion
    }
    /// <summary>
    /// Catching this type alone lets a caller handle this case and let the other
    /// RevisionServiceException subtypes propagate.
    /// </summary>
    [Serializable]
    public class NotFoundInSpecifiedRangeException : RevisionServiceException
    {
        #region Constructor
        public NotFoundInSpecifiedRangeException() { }

        public NotFoundInSpecifiedRangeException(string msg) : base(msg) { }

        public NotFoundInSpecifiedRangeException(string msg, Exception inner) : base(msg, inner) { }

        public NotFoundInSpecifiedRangeException(ErrorCode errorCode) : base(errorCode) { }

        public NotFoundInSpecifiedRangeException(ErrorCode errorCode, string msg) : base(errorCode, msg) { }

        public NotFoundInSpecifiedRangeException(ErrorCode errorCode, string msg, Exception inner) : base(errorCode, msg, inner) { }

        protected NotFoundInSpecifiedRangeException(SerializationInfo info, StreamingContext context) : base(info, context) { }
        #endregion
    }

    /// <summary>
    /// Handlers that need to separate working-copy failures from repository failures can only do so
    /// by this type and the one after it, because neither holds extra data.
    /// </summary>
    [Serializable]
    public class RevisionServiceWorkingCopyOperationException : RevisionServiceException
    {
        #region Constructor
        public RevisionServiceWorkingCopyOperationException() { }

        public RevisionServiceWorkingCopyOperationException(string msg) : base(msg) { }

        public RevisionServiceWorkingCopyOperationException(string msg, Exception inner) : base(msg, inner) { }

        public RevisionServiceWorkingCopyOperationException(ErrorCode errorCode) : base(errorCode) { }

        public RevisionServiceWorkingCopyOperationException(ErrorCode errorCode, string msg) : base(errorCode, msg) { }

        public RevisionServiceWorkingCopyOperationException(ErrorCode errorCode, string msg, Exception inner) : base(errorCode, msg, inner) { }

        protected RevisionServiceWorkingCopyOperationException(SerializationInfo info, StreamingContext context) : base(info, context) { }
        #endregion
    }

    /// <summary>
    /// This class forwards each constructor in the same order as the others, so any constructor
    /// added to the base would need a matching overload here to be usable through this type.
    /// </summary>
    [Serializable]
    public class RevisionServiceRepositoryOperationException : RevisionServiceException
    {
        #region Constructor
        public RevisionServiceRepositoryOperationException() { }

        public RevisionServiceRepositoryOperationException(string msg) : base(msg) { }

        public RevisionServiceRepositoryOperationException(string msg, Exception inner) : base(msg, inner) { }

        public RevisionServiceRepositoryOperationException(ErrorCode errorCode) : base(errorCode) { }

        public RevisionServiceRepositoryOperationException(ErrorCode errorCode, string msg) : base(errorCode, msg) { }

        public RevisionServiceRepositoryOperationException(ErrorCode errorCode, string msg, Exception inner) : base(errorCode, msg, inner) { }

        /// <summary>
        /// This is the serialization constructor for the last subtype, and it works exactly as in
        /// CommitCanceledException.
        /// </summary>
        protected RevisionServiceRepositoryOperationException(SerializationInfo info, StreamingContext context) : base(info, context) { }
        #endregion
    }
}
