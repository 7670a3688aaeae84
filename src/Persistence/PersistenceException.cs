/*
 * Defines the persistence exception family. PersistenceException extends ServiceException, and
 * EngineeredPersistenceException and NotSupportedPersistenceException extend PersistenceException.
 * None of them adds fields or behaviour. Each type repeats the same seven constructors, which pass
 * the message, inner exception and ErrorCode unchanged to the matching base constructor, so a
 * catch of PersistenceException also receives the two subclasses.
 */
using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Persistence
{

	/// <summary>
	/// Persistence exception.
	/// </summary>
	[Serializable]
	public class PersistenceException : ServiceException
	{

		/// <summary>
		/// Takes no arguments and implicitly runs the parameterless ServiceException constructor,
		/// so no message or ErrorCode is supplied from here.
		/// </summary>
		public PersistenceException ()
		{
		}

		public PersistenceException (string msg)
			: base (msg)
		{
		}

		public PersistenceException (string msg, Exception inner)
			: base (msg, inner)
		{
		}

		public PersistenceException (ErrorCode errorCode)
			: base (errorCode)
		{
		}

		public PersistenceException (ErrorCode errorCode, string msg)
			: base (errorCode, msg)
		{
		}

		public PersistenceException (ErrorCode errorCode, string msg, Exception inner)
			: base (errorCode, msg, inner)
		{
		}

		/// <summary>
		/// Protected serialization constructor that the [Serializable] pattern needs so
		/// formatter-based deserialization can rebuild the exception; both subclasses below chain
		/// to it.
		/// </summary>
		protected PersistenceException (SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}

	/// <summary>
	/// Engineered persistence exception.
	/// </summary>
	[Serializable]
	public class EngineeredPersistenceException : PersistenceException
	{

		/// <summary>
		/// Holds no state of its own; because it derives from PersistenceException, its catch
		/// clause has to come before any catch of PersistenceException, since C# rejects a derived
		/// catch placed after its base.
		/// </summary>
		public EngineeredPersistenceException ()
		{
		}

		public EngineeredPersistenceException (string msg)
			: base (msg)
		{
		}

		public EngineeredPersistenceException (string msg, Exception inner)
			: base (msg, inner)
		{
		}

		public EngineeredPersistenceException (ErrorCode errorCode)
			: base (errorCode)
		{
		}

		public EngineeredPersistenceException (ErrorCode errorCode, string msg)
			: base (errorCode, msg)
		{
		}

		public EngineeredPersistenceException (ErrorCode errorCode, string msg, Exception inner)
			: base (errorCode, msg, inner)
		{
		}

		protected EngineeredPersistenceException (SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}

	/// <summary>
	/// Not supported persistence exception.
	/// </summary>
	[Serializable]
	public class NotSupportedPersistenceException : PersistenceException
	{

		public NotSupportedPersistenceException ()
		{
		}

		public NotSupportedPersistenceException (string msg)
			: base (msg)
		{
		}

		public NotSupportedPersistenceException (string msg, Exception inner)
			: base (msg, inner)
		{
		}

		/// <summary>
		/// Passes only the ErrorCode, so whatever message the exception carries comes from
		/// ServiceException's ErrorCode constructor.
		/// </summary>
		public NotSupportedPersistenceException (ErrorCode errorCode)
			: base (errorCode)
		{
		}

		public NotSupportedPersistenceException (ErrorCode errorCode, string msg)
			: base (errorCode, msg)
		{
		}

		public NotSupportedPersistenceException (ErrorCode errorCode, string msg, Exception inner)
			: base (errorCode, msg, inner)
		{
		}

		protected NotSupportedPersistenceException (SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
