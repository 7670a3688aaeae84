using System;
#if !MONO
using Welbetor.IA.daltaRix.ChronusENG;
#endif

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Util.File.FileArchiver
{
	/// <summary>
	/// Thrown when the error occured during archive or unarchive of the files or directories.
	/// </summary>
	[Serializable]
	public class FileArchiverException : ChronusEngineeringException
	{
		/// <summary>
		/// Creates new <see cref="FileArchiverException" />.
		/// </summary>
		public FileArchiverException() : base()
		{
		}

		/// <summary>
		/// Creates new <see cref="FileArchiverException" /> with local coded message.
		/// </summary>
		/// <param name="msg">Local coded message.</param>
		public FileArchiverException(string msg) : base(msg)
		{
		}

		/// <summary>
		/// Creates new <see cref="FileArchiverException" /> with detailed information.
		/// </summary>
		/// <param name="msg">Local coded message.</param>
		/// <param name="inner">Inner exception</param>
		public FileArchiverException(string msg, Exception inner) : base(msg, inner)
		{
		}

		/// <summary>
		/// Creates new <see cref="FileArchiverException" /> with error code.
		/// </summary>
		/// <param name="errorCode">Error code</param>
		public FileArchiverException(ErrorCode errorCode) : base(errorCode)
		{
		}

		/// <summary>
		/// Creates new <see cref="FileArchiverException" /> with error code and local coded message.
		/// </summary>
		/// <param name="errorCode">Error code</param>
		/// <param name="msg">Local coded message</param>
		public FileArchiverException(ErrorCode errorCode, string msg) : base(errorCode, msg)
		{
		}

		/// <summary>
		/// Creates new <see cref="FileArchiverException" /> with error code and local coded message and inner exception.
		/// </summary>
		/// <param name="errorCode">Error code</param>
		/// <param name="msg">Local coded message</param>
		/// <param name="inner">Inner exception</param>
		public FileArchiverException(ErrorCode errorCode, string msg, Exception inner) : base(errorCode, msg, inner)
		{
		}

		/// <summary>
		/// Creates exception from serialized stream.
		/// </summary>
		/// <param name="info">Serialized information</param>
		/// <param name="context">Stream context</param>
		protected FileArchiverException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}

	/// <summary>
	/// Thrown when the password for archive is invalid.
	/// </summary>
	[Serializable]
	public class InvalidPasswordException : FileArchiverException
	{
		/// <summary>
		/// Creates new <see cref="InvalidPasswordException" />.
		/// </summary>
		public InvalidPasswordException() : base()
		{
		}

		/// <summary>
		/// Creates new <see cref="InvalidPasswordException" /> with local coded message.
		/// </summary>
		/// <param name="msg">Local coded message.</param>
		public InvalidPasswordException(string msg) : base(msg)
		{
		}

		/// <summary>
		/// Creates new <see cref="InvalidPasswordException" /> with detailed information.
		/// </summary>
		/// <param name="msg">Local coded message.</param>
		/// <param name="inner">Inner exception</param>
		public InvalidPasswordException(string msg, Exception inner) : base(msg, inner)
		{
		}

		/// <summary>
		/// Creates new <see cref="InvalidPasswordException" /> with error code.
		/// </summary>
		/// <param name="errorCode">Error code</param>
		public InvalidPasswordException(ErrorCode errorCode) : base(errorCode)
		{
		}

		/// <summary>
		/// Creates new <see cref="InvalidPasswordException" /> with error code and local coded message.
		/// </summary>
		/// <param name="errorCode">Error code</param>
		/// <param name="msg">Local coded message</param>
		public InvalidPasswordException(ErrorCode errorCode, string msg) : base(errorCode, msg)
		{
		}

		/// <summary>
		/// Creates new <see cref="InvalidPasswordException" /> with error code and local coded message and inner exception.
		/// </summary>
		/// <param name="errorCode">Error code</param>
		/// <param name="msg">Local coded message</param>
		/// <param name="inner">Inner exception</param>
		public InvalidPasswordException(ErrorCode errorCode, string msg, Exception inner) : base(errorCode, msg, inner)
		{
		}

		/// <summary>
		/// Creates exception from serialized stream.
		/// </summary>
		/// <param name="info">Serialized information</param>
		/// <param name="context">Stream context</param>
		protected InvalidPasswordException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}

	/// <summary>
	/// Thrown when failed to archive the files or directories.
	/// </summary>
	[Serializable]
	public class FailedToArchiveException : FileArchiverException
	{
		/// <summary>
		/// Creates new <see cref="FailedToArchiveException" />.
		/// </summary>
		public FailedToArchiveException() : base()
		{
		}

		/// <summary>
		/// Creates new <see cref="FailedToArchiveException" /> with local coded message.
		/// </summary>
		/// <param name="msg">Local coded message.</param>
		public FailedToArchiveException(string msg) : base(msg)
		{
		}

		/// <summary>
		/// Creates new <see cref="FailedToArchiveException" /> with detailed information.
		/// </summary>
		/// <param name="msg">Local coded message.</param>
		/// <param name="inner">Inner exception</param>
		public FailedToArchiveException(string msg, Exception inner) : base(msg, inner)
		{
		}

		/// <summary>
		/// Creates new <see cref="FailedToArchiveException" /> with error code.
		/// </summary>
		/// <param name="errorCode">Error code</param>
		public FailedToArchiveException(ErrorCode errorCode) : base(errorCode)
		{
		}

		/// <summary>
		/// Creates new <see cref="FailedToArchiveException" /> with error code and local coded message.
		/// </summary>
		/// <param name="errorCode">Error code</param>
		/// <param name="msg">Local coded message</param>
		public FailedToArchiveException(ErrorCode errorCode, string msg) : base(errorCode, msg)
		{
		}

		/// <summary>
		/// Creates new <see cref="FailedToArchiveException" /> with error code and local coded message and inner exception.
		/// </summary>
		/// <param name="errorCode">Error code</param>
		/// <param name="msg">Local coded message</param>
		/// <param name="inner">Inner exception</param>
		public FailedToArchiveException(ErrorCode errorCode, string msg, Exception inner) : base(errorCode, msg, inner)
		{
		}

		/// <summary>
		/// Creates exception from serialized stream.
		/// </summary>
		/// <param name="info">Serialized information</param>
		/// <param name="context">Stream context</param>
		protected FailedToArchiveException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}

	/// <summary>
	/// Thrown when failed to unarchive the archived file.
	/// </summary>
	[Serializable]
	public class FailedToUnarchiveException : FileArchiverException
	{
		/// <summary>
		/// Creates new <see cref="FailedToUnarchiveException" />.
		/// </summary>
		public FailedToUnarchiveException() : base()
		{
		}

		/// <summary>
		/// Creates new <see cref="FailedToUnarchiveException" /> with local coded message.
		/// </summary>
		/// <param name="msg">Local coded message.</param>
		public FailedToUnarchiveException(string msg) : base(msg)
		{
		}

		/// <summary>
		/// Creates new <see cref="FailedToUnarchiveException" /> with detailed information.
		/// </summary>
		/// <param name="msg">Local coded message.</param>
		/// <param name="inner">Inner exception</param>
		public FailedToUnarchiveException(string msg, Exception inner) : base(msg, inner)
		{
		}

		/// <summary>
		/// Creates new <see cref="FailedToUnarchiveException" /> with error code.
		/// </summary>
		/// <param name="errorCode">Error code</param>
		public FailedToUnarchiveException(ErrorCode errorCode) : base(errorCode)
		{
		}

		/// <summary>
		/// Creates new <see cref="FailedToUnarchiveException" /> with error code and local coded message.
		/// </summary>
		/// <param name="errorCode">Error code</param>
		/// <param name="msg">Local coded message</param>
		public FailedToUnarchiveException(ErrorCode errorCode, string msg) : base(errorCode, msg)
		{
		}

		/// <summary>
		/// Creates new <see cref="FailedToUnarchiveException" /> with error code and local coded message and inner exception.
		/// </summary>
		/// <param name="errorCode">Error code</param>
		/// <param name="msg">Local coded message</param>
		/// <param name="inner">Inner exception</param>
		public FailedToUnarchiveException(ErrorCode errorCode, string msg, Exception inner) : base(errorCode, msg, inner)
		{
		}

		/// <summary>
		/// Creates exception from serialized stream.
		/// </summary>
		/// <param name="info">Serialized information</param>
		/// <param name="context">Stream context</param>
		protected FailedToUnarchiveException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}

	/// <summary>
	/// Thrown when failed to access archive info property.
	/// </summary>
	[Serializable]
	public class FailedToAccessPropertyException : FileArchiverException
	{
		/// <summary>
		/// Creates new <see cref="FailedToAccessPropertyException" />.
		/// </summary>
		public FailedToAccessPropertyException() : base()
		{
		}

		/// <summary>
		/// Creates new <see cref="FailedToAccessPropertyException" /> with local coded message.
		/// </summary>
		/// <param name="msg">Local coded message.</param>
		public FailedToAccessPropertyException(string msg) : base(msg)
		{
		}

		/// <summary>
		/// Creates new <see cref="FailedToAccessPropertyException" /> with local detailed information.
		/// </summary>
		/// <param name="msg">Local coded message.</param>
		/// <param name="inner">Inner exception</param>
		public FailedToAccessPropertyException(string msg, Exception inner) : base(msg, inner)
		{
		}

		/// <summary>
		/// Creates new <see cref="FailedToAccessPropertyException" /> with error code.
		/// </summary>
		/// <param name="errorCode">Error code</param>
		public FailedToAccessPropertyException(ErrorCode errorCode) : base(errorCode)
		{
		}

		/// <summary>
		/// Creates new <see cref="FailedToAccessPropertyException" /> with error code and local coded message.
		/// </summary>
		/// <param name="errorCode">Error code</param>
		/// <param name="msg">Local coded message</param>
		public FailedToAccessPropertyException(ErrorCode errorCode, string msg) : base(errorCode, msg)
		{
		}

		/// <summary>
		/// Creates new <see cref="FailedToAccessPropertyException" /> with error code and local coded message and inner exception.
		/// </summary>
		/// <param name="errorCode">Error code</param>
		/// <param name="msg">Local coded message</param>
		/// <param name="inner">Inner exception</param>
		public FailedToAccessPropertyException(ErrorCode errorCode, string msg, Exception inner) : base(errorCode, msg, inner)
		{
		}

		/// <summary>
		/// Creates exception from serialized stream.
		/// </summary>
		/// <param name="info">Serialized information</param>
		/// <param name="context">Stream context</param>
		protected FailedToAccessPropertyException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}

	/// <summary>
	/// Thrown when the operation is cancelled.
	/// </summary>
	[Serializable]
	public class CancelledException : FileArchiverException
	{
		/// <summary>
		/// Creates new <see cref="CancelledException" />.
		/// </summary>
		public CancelledException() : base()
		{
		}

		/// <summary>
		/// Creates new <see cref="CancelledException" /> with local coded message.
		/// </summary>
		/// <param name="msg">Local coded message.</param>
		public CancelledException(string msg) : base(msg)
		{
		}

		/// <summary>
		/// Creates new <see cref="CancelledException" /> with detailed information.
		/// </summary>
		/// <param name="msg">Local coded message.</param>
		/// <param name="inner">Inner exception</param>
		public CancelledException(string msg, Exception inner) : base(msg, inner)
		{
		}

		/// <summary>
		/// Creates new <see cref="CancelledException" /> with error code.
		/// </summary>
		/// <param name="errorCode">Error code</param>
		public CancelledException(ErrorCode errorCode) : base(errorCode)
		{
		}

		/// <summary>
		/// Creates new <see cref="CancelledException" /> with error code and local coded message.
		/// </summary>
		/// <param name="errorCode">Error code</param>
		/// <param name="msg">Local coded message</param>
		public CancelledException(ErrorCode errorCode, string msg) : base(errorCode, msg)
		{
		}

		/// <summary>
		/// Creates new <see cref="CancelledException" /> with error code and local coded message and inner exception.
		/// </summary>
		/// <param name="errorCode">Error code</param>
		/// <param name="msg">Local coded message</param>
		/// <param name="inner">Inner exception</param>
		public CancelledException(ErrorCode errorCode, string msg, Exception inner) : base(errorCode, msg, inner)
		{
		}

		/// <summary>
		/// Creates exception from serialized stream.
		/// </summary>
		/// <param name="info">Serialized information</param>
		/// <param name="context">Stream context</param>
		protected CancelledException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}

	/// <summary>
	/// Thrown when failed to archive because of shortage of memory.
	/// </summary>
	[Serializable]
	public class MemoryShortageException : FileArchiverException
	{
		/// <summary>
		/// Creates new <see cref="MemoryShortageException" />.
		/// </summary>
		public MemoryShortageException() : base()
		{
		}

		/// <summary>
		/// Creates new <see cref="MemoryShortageException" /> with local coded message.
		/// </summary>
		/// <param name="msg">Local coded message.</param>
		public MemoryShortageException(string msg) : base(msg)
		{
		}

		/// <summary>
		/// Creates new <see cref="MemoryShortageException" /> with detailed information.
		/// </summary>
		/// <param name="msg">Local coded message.</param>
		/// <param name="inner">Inner exception</param>
		public MemoryShortageException(string msg, Exception inner) : base(msg, inner)
		{
		}

		/// <summary>
		/// Creates new <see cref="MemoryShortageException" /> with error code.
		/// </summary>
		/// <param name="errorCode">Error code</param>
		public MemoryShortageException(ErrorCode errorCode) : base(errorCode)
		{
		}

		/// <summary>
		/// Creates new <see cref="MemoryShortageException" /> with error code and local coded message.
		/// </summary>
		/// <param name="errorCode">Error code</param>
		/// <param name="msg">Local coded message</param>
		public MemoryShortageException(ErrorCode errorCode, string msg) : base(errorCode, msg)
		{
		}

		/// <summary>
		/// Creates new <see cref="MemoryShortageException" /> with error code and local coded message and inner exception.
		/// </summary>
		/// <param name="errorCode">Error code</param>
		/// <param name="msg">Local coded message</param>
		/// <param name="inner">Inner exception</param>
		public MemoryShortageException(ErrorCode errorCode, string msg, Exception inner) : base(errorCode, msg, inner)
		{
		}

		/// <summary>
		/// Creates exception from serialized stream.
		/// </summary>
		/// <param name="info">Serialized information</param>
		/// <param name="context">Stream context</param>
		protected MemoryShortageException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
