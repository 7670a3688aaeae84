/*
 * Declares the exception type for project explore services: a direct ServiceException subclass
 * with no state of its own, whose seven constructors forward the message, inner exception and
 * ErrorCode unchanged to the matching base constructor.
 */
using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore
{

	/// <summary>
	/// Exception managing project explore services.
	/// </summary>
	[Serializable]
	public class ProjectExploreServiceException : ServiceException
	{

		public ProjectExploreServiceException ()
		{
		}

		public ProjectExploreServiceException (string msg)
			: base (msg)
		{
		}

		public ProjectExploreServiceException (string msg, Exception inner)
			: base (msg, inner)
		{
		}

		public ProjectExploreServiceException (ErrorCode errorCode)
			: base (errorCode)
		{
		}

		public ProjectExploreServiceException (ErrorCode errorCode, string msg)
			: base (errorCode, msg)
		{
		}

		public ProjectExploreServiceException (ErrorCode errorCode, string msg, Exception inner)
			: base (errorCode, msg, inner)
		{
		}

		/// <summary>
		/// Lets formatter-based deserialization rebuild this [Serializable] exception by chaining
		/// to the base serialization constructor.
		/// </summary>
		protected ProjectExploreServiceException (SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
