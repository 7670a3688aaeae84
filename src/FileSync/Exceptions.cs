/*
 * Defines a family of serializable exceptions for the FileSync services. FileSyncServiceException
 * derives from ServiceException, and seven further types each derive directly from it. Every type
 * has the same seven constructors. They add no logic and pass their arguments unchanged to the
 * matching base constructor. Because all the specific types share one base, a single catch of
 * FileSyncServiceException handles any of them, while callers that need to tell cases apart catch
 * the specific type first.
 */
using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.FileSync
{
    /// <summary>
    /// Main exception thrown by the FileSync BEs
    /// </summary>
    [Serializable]
    public class FileSyncServiceException : ServiceException
    {
        /// <summary>
        /// With no arguments, this constructor implicitly chains to the parameterless
        /// ServiceException constructor, so the message and inner exception are whatever that base
        /// sets by default.
        /// </summary>
        public FileSyncServiceException() { }
        public FileSyncServiceException(string msg) : base(msg) { }
        public FileSyncServiceException(string msg, Exception inner) : base(msg, inner) { }
        /// <summary>
        /// Overloads taking an ErrorCode forward it unchanged to ServiceException; this type stores
        /// nothing of its own, so any handling of the code or message lives in the base.
        /// </summary>
        public FileSyncServiceException(ErrorCode errorCode) : base(errorCode) { }
        public FileSyncServiceException(ErrorCode errorCode, string msg) : base(errorCode, msg) { }
        public FileSyncServiceException(ErrorCode errorCode, string msg, Exception inner) : base(errorCode, msg, inner) { }
        /// <summary>
        /// Runtime serialization calls this protected constructor to rebuild the exception from
        /// SerializationInfo; without it, deserializing this [Serializable] type fails. Subclasses
        /// chain to it, so it must stay accessible to derived types.
        /// </summary>
        protected FileSyncServiceException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>
    /// Like its siblings, this type adds no members, so the type itself is the only information it
    /// adds beyond what the base holds. A catch for it must come before a catch of
    /// FileSyncServiceException, since C# rejects a derived-type catch placed after a catch of its
    /// base.
    /// </summary>
    [Serializable]
    public class FileSyncDuplicateKeyException : FileSyncServiceException
    {
        public FileSyncDuplicateKeyException() { }
        public FileSyncDuplicateKeyException(string msg) : base(msg) { }
        public FileSyncDuplicateKeyException(string msg, Exception inner) : base(msg, inner) { }
        public FileSyncDuplicateKeyException(ErrorCode errorCode) : base(errorCode) { }
        public FileSyncDuplicateKeyException(ErrorCode errorCode, string msg) : base(errorCode, msg) { }
        public FileSyncDuplicateKeyException(ErrorCode errorCode, string msg, Exception inner) : base(errorCode, msg, inner) { }
        /// <summary>
        /// Each subclass keeps its own protected serialization constructor chained to the base, so
        /// an instance is rebuilt as its own type when deserialized rather than failing.
        /// </summary>
        protected FileSyncDuplicateKeyException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    [Serializable]
    public class FileSyncNotFoundException : FileSyncServiceException
    {
        public FileSyncNotFoundException() { }
        public FileSyncNotFoundException(string msg) : base(msg) { }
        public FileSyncNotFoundException(string msg, Exception inner) : base(msg, inner) { }
        public FileSyncNotFoundException(ErrorCode errorCode) : base(errorCode) { }
        public FileSyncNotFoundException(ErrorCode errorCode, string msg) : base(errorCode, msg) { }
        public FileSyncNotFoundException(ErrorCode errorCode, string msg, Exception inner) : base(errorCode, msg, inner) { }
        protected FileSyncNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    [Serializable]
    public class FileSyncFileAccessException : FileSyncServiceException
    {
        public FileSyncFileAccessException() { }
        public FileSyncFileAccessException(string msg) : base(msg) { }
        public FileSyncFileAccessException(string msg, Exception inner) : base(msg, inner) { }
        public FileSyncFileAccessException(ErrorCode errorCode) : base(errorCode) { }
        public FileSyncFileAccessException(ErrorCode errorCode, string msg) : base(errorCode, msg) { }
        public FileSyncFileAccessException(ErrorCode errorCode, string msg, Exception inner) : base(errorCode, msg, inner) { }
        protected FileSyncFileAccessException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>
    /// Thrown when file Access fails due to reason(s) not specified.
    /// </summary>
    [Serializable]
    public class FileSyncFileAccessFailureException : FileSyncServiceException
    {
        /// <summary>
        /// Despite the similar name, this type derives from FileSyncServiceException and not from
        /// FileSyncFileAccessException, so a catch of FileSyncFileAccessException does not catch
        /// it.
        /// </summary>
        public FileSyncFileAccessFailureException() { }
        public FileSyncFileAccessFailureException(string msg) : base(msg) { }
        public FileSyncFileAccessFailureException(string msg, Exception inner) : base(msg, inner) { }
        public FileSyncFileAccessFailureException(ErrorCode errorCode) : base(errorCode) { }
        public FileSyncFileAccessFailureException(ErrorCode errorCode, string msg) : base(errorCode, msg) { }
        public FileSyncFileAccessFailureException(ErrorCode errorCode, string msg, Exception inner) : base(errorCode, msg, inner) { }
        protected FileSyncFileAccessFailureException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    [Serializable]
    public class FileSyncNotSupportedException : FileSyncServiceException
    {
        public FileSyncNotSupportedException() { }
        public FileSyncNotSupportedException(string msg) : base(msg) { }
        public FileSyncNotSupportedException(string msg, Exception inner) : base(msg, inner) { }
        public FileSyncNotSupportedException(ErrorCode errorCode) : base(errorCode) { }
        public FileSyncNotSupportedException(ErrorCode errorCode, string msg) : base(errorCode, msg) { }
        public FileSyncNotSupportedException(ErrorCode errorCode, string msg, Exception inner) : base(errorCode, msg, inner) { }
        protected FileSyncNotSupportedException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    [Serializable]
    public class FileSyncCancelException : FileSyncServiceException
    {
        public FileSyncCancelException() { }
        public FileSyncCancelException(string msg) : base(msg) { }
        public FileSyncCancelException(string msg, Exception inner) : base(msg, inner) { }
        public FileSyncCancelException(ErrorCode errorCode) : base(errorCode) { }
        public FileSyncCancelException(ErrorCode errorCode, string msg) : base(errorCode, msg) { }
        public FileSyncCancelException(ErrorCode errorCode, string msg, Exception inner) : base(errorCode, msg, inner) { }
        protected FileSyncCancelException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>
    /// A new type in this family follows the same pattern: derive from FileSyncServiceException and
    /// repeat all seven constructors, including the protected serialization one.
    /// </summary>
    [Serializable]
    public class FileSyncServiceBusyException : FileSyncServiceException
    {
        public FileSyncServiceBusyException() { }
        public FileSyncServiceBusyException(string msg) : base(msg) { }
        public FileSyncServiceBusyException(string msg, Exception inner) : base(msg, inner) { }
        public FileSyncServiceBusyException(ErrorCode errorCode) : base(errorCode) { }
        public FileSyncServiceBusyException(ErrorCode errorCode, string msg) : base(errorCode, msg) { }
        public FileSyncServiceBusyException(ErrorCode errorCode, string msg, Exception inner) : base(errorCode, msg, inner) { }
        /// <summary>
        /// Like every serialization constructor here, it only forwards info and context. These
        /// types declare no fields, so nothing beyond what the base serializes is written or
        /// restored.
        /// </summary>
        protected FileSyncServiceBusyException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
