/*
 * Defines the exception family for project management. ProjectManagementServiceException extends
 * ServiceException, and nine subclasses extend it directly, none adding state or behaviour. Every
 * class offers the same seven constructors, which forward their arguments unchanged to the
 * matching base constructor, so the message, inner exception and ErrorCode all end up in
 * ServiceException. The subclass thrown names the kind of failure. A handler can catch one
 * subclass or catch ProjectManagementServiceException to take them all, with the specific catch
 * clauses placed first, since C# rejects a derived catch after its base.
 */
using System;
using System.Runtime.Serialization;

using Welbetor.IA.daltaRix.ChronusENG.Services.Persistence;
using Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Project
{

	/// <summary>
	/// Exception managing project services.
	/// </summary>
	[Serializable]
	public class ProjectManagementServiceException : ServiceException
	{

		/// <summary>
		/// Takes no arguments and implicitly runs the parameterless ServiceException constructor,
		/// so the message and ErrorCode are whatever that constructor sets.
		/// </summary>
		public ProjectManagementServiceException ()
		{
		}

		public ProjectManagementServiceException (string msg)
			: base (msg)
		{
		}

		public ProjectManagementServiceException (string msg, Exception inner)
			: base (msg, inner)
		{
		}

		public ProjectManagementServiceException (ErrorCode errorCode)
			: base (errorCode)
		{
		}

		public ProjectManagementServiceException (ErrorCode errorCode, string msg)
			: base (errorCode, msg)
		{
		}

		public ProjectManagementServiceException (ErrorCode errorCode, string msg, Exception inner)
			: base (errorCode, msg, inner)
		{
		}

		/// <summary>
		/// Serialization constructor required by the [Serializable] pattern; formatter-based
		/// deserialization calls it to rebuild the exception, and it is protected so that each
		/// subclass below can chain to it.
		/// </summary>
		protected ProjectManagementServiceException (SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}

	/// <summary>
	/// User cancelled exception.
	/// </summary>
	[Serializable]
	public class UserCancelledException : ProjectManagementServiceException
	{

		/// <summary>
		/// The only overload that carries no data; the other six let the thrower attach a message,
		/// an ErrorCode, an inner exception or a combination of these, all handed to the base
		/// class.
		/// </summary>
		public UserCancelledException ()
		{
		}

		public UserCancelledException (string msg)
			: base (msg)
		{
		}

		public UserCancelledException (string msg, Exception inner)
			: base (msg, inner)
		{
		}

		public UserCancelledException (ErrorCode errorCode)
			: base (errorCode)
		{
		}

		public UserCancelledException (ErrorCode errorCode, string msg)
			: base (errorCode, msg)
		{
		}

		public UserCancelledException (ErrorCode errorCode, string msg, Exception inner)
			: base (errorCode, msg, inner)
		{
		}

		protected UserCancelledException (SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}

	/// <summary>
	/// Operation cancelled exception.
	/// </summary>
	[Serializable]
	public class OperationCancelledException : ProjectManagementServiceException
	{

		public OperationCancelledException ()
		{
		}

		/// <summary>
		/// Passes the message up through ProjectManagementServiceException to ServiceException; no
		/// constructor in this file checks or alters it, so a null message reaches the base
		/// unchanged.
		/// </summary>
		public OperationCancelledException (string msg)
			: base (msg)
		{
		}

		public OperationCancelledException (string msg, Exception inner)
			: base (msg, inner)
		{
		}

		public OperationCancelledException (ErrorCode errorCode)
			: base (errorCode)
		{
		}

		public OperationCancelledException (ErrorCode errorCode, string msg)
			: base (errorCode, msg)
		{
		}

		public OperationCancelledException (ErrorCode errorCode, string msg, Exception inner)
			: base (errorCode, msg, inner)
		{
		}

		protected OperationCancelledException (SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}

	/// <summary>
	/// Invalid file exception.
	/// </summary>
	[Serializable]
	public class InvalidFileException : ProjectManagementServiceException
	{

		public InvalidFileException ()
		{
		}

		public InvalidFileException (string msg)
			: base (msg)
		{
		}

		/// <summary>
		/// Forwards the causing exception together with the message, so the lower-level cause
		/// travels with this type when a file failure is rethrown.
		/// </summary>
		public InvalidFileException (string msg, Exception inner)
			: base (msg, inner)
		{
		}

		public InvalidFileException (ErrorCode errorCode)
			: base (errorCode)
		{
		}

		public InvalidFileException (ErrorCode errorCode, string msg)
			: base (errorCode, msg)
		{
		}

		public InvalidFileException (ErrorCode errorCode, string msg, Exception inner)
			: base (errorCode, msg, inner)
		{
		}

		protected InvalidFileException (SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}

	/// <summary>
	/// Already connected exception.
	/// </summary>
	[Serializable]
	public class AlreadyConnectedException : ProjectManagementServiceException
	{

		public AlreadyConnectedException ()
		{
		}

		public AlreadyConnectedException (string msg)
			: base (msg)
		{
		}

		public AlreadyConnectedException (string msg, Exception inner)
			: base (msg, inner)
		{
		}

		/// <summary>
		/// Supplies only an ErrorCode and no message, so the message this exception carries depends
		/// on ServiceException's ErrorCode constructor.
		/// </summary>
		public AlreadyConnectedException (ErrorCode errorCode)
			: base (errorCode)
		{
		}

		public AlreadyConnectedException (ErrorCode errorCode, string msg)
			: base (errorCode, msg)
		{
		}

		public AlreadyConnectedException (ErrorCode errorCode, string msg, Exception inner)
			: base (errorCode, msg, inner)
		{
		}

		protected AlreadyConnectedException (SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}

	/// <summary>
	/// Difference detected exception.
	/// </summary>
	[Serializable]
	public class DifferenceDetectedException : ProjectManagementServiceException
	{

		public DifferenceDetectedException ()
		{
		}

		public DifferenceDetectedException (string msg)
			: base (msg)
		{
		}

		public DifferenceDetectedException (string msg, Exception inner)
			: base (msg, inner)
		{
		}

		public DifferenceDetectedException (ErrorCode errorCode)
			: base (errorCode)
		{
		}

		/// <summary>
		/// Forwards the code and the message together in one chained call, in the same order the
		/// base constructor takes them.
		/// </summary>
		public DifferenceDetectedException (ErrorCode errorCode, string msg)
			: base (errorCode, msg)
		{
		}

		public DifferenceDetectedException (ErrorCode errorCode, string msg, Exception inner)
			: base (errorCode, msg, inner)
		{
		}

		protected DifferenceDetectedException (SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}

	/// <summary>
	/// Invalid database exception.
	/// </summary>
	[Serializable]
	public class InvalidDatabaseException : ProjectManagementServiceException
	{

		public InvalidDatabaseException ()
		{
		}

		public InvalidDatabaseException (string msg)
			: base (msg)
		{
		}

		public InvalidDatabaseException (string msg, Exception inner)
			: base (msg, inner)
		{
		}

		public InvalidDatabaseException (ErrorCode errorCode)
			: base (errorCode)
		{
		}

		public InvalidDatabaseException (ErrorCode errorCode, string msg)
			: base (errorCode, msg)
		{
		}

		/// <summary>
		/// The fullest overload: the ErrorCode, the message and the inner exception all go to the
		/// base in a single chained call.
		/// </summary>
		public InvalidDatabaseException (ErrorCode errorCode, string msg, Exception inner)
			: base (errorCode, msg, inner)
		{
		}

		protected InvalidDatabaseException (SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}

	/// <summary>
	/// Invalid access right exception.
	/// </summary>
	[Serializable]
	public class InvalidAccessRightException : ProjectManagementServiceException
	{

		public InvalidAccessRightException ()
		{
		}

		public InvalidAccessRightException (string msg)
			: base (msg)
		{
		}

		public InvalidAccessRightException (string msg, Exception inner)
			: base (msg, inner)
		{
		}

		public InvalidAccessRightException (ErrorCode errorCode)
			: base (errorCode)
		{
		}

		public InvalidAccessRightException (ErrorCode errorCode, string msg)
			: base (errorCode, msg)
		{
		}

		public InvalidAccessRightException (ErrorCode errorCode, string msg, Exception inner)
			: base (errorCode, msg, inner)
		{
		}

		/// <summary>
		/// Chains to the protected serialization constructor of ProjectManagementServiceException;
		/// because this class adds no fields, nothing beyond what the base restores is read from
		/// info.
		/// </summary>
		protected InvalidAccessRightException (SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}

	/// <summary>
	/// Administration service exception.
	/// </summary>
	[Serializable]
	public class AdministrationServiceException : ProjectManagementServiceException
	{

		/// <summary>
		/// Derives from ProjectManagementServiceException rather than directly from
		/// ServiceException, so catch blocks written for the project management base also receive
		/// it.
		/// </summary>
		public AdministrationServiceException ()
		{
		}

		public AdministrationServiceException (string msg)
			: base (msg)
		{
		}

		public AdministrationServiceException (string msg, Exception inner)
			: base (msg, inner)
		{
		}

		public AdministrationServiceException (ErrorCode errorCode)
			: base (errorCode)
		{
		}

		public AdministrationServiceException (ErrorCode errorCode, string msg)
			: base (errorCode, msg)
		{
		}

		public AdministrationServiceException (ErrorCode errorCode, string msg, Exception inner)
			: base (errorCode, msg, inner)
		{
		}

		protected AdministrationServiceException (SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}

	/// <summary>
	/// Database revision up exception.
	/// </summary>
	[Serializable]
	public class DatabaseRevisionUpException : ProjectManagementServiceException
	{

		/// <summary>
		/// Like its siblings, it repeats all seven constructors, because C# does not inherit
		/// constructors; a type that lacks one cannot be created with that argument list.
		/// </summary>
		public DatabaseRevisionUpException ()
		{
		}

		public DatabaseRevisionUpException (string msg)
			: base (msg)
		{
		}

		public DatabaseRevisionUpException (string msg, Exception inner)
			: base (msg, inner)
		{
		}

		public DatabaseRevisionUpException (ErrorCode errorCode)
			: base (errorCode)
		{
		}

		public DatabaseRevisionUpException (ErrorCode errorCode, string msg)
			: base (errorCode, msg)
		{
		}

		public DatabaseRevisionUpException (ErrorCode errorCode, string msg, Exception inner)
			: base (errorCode, msg, inner)
		{
		}

		protected DatabaseRevisionUpException (SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
