/*
 * Wraps the outcome of a lock-related service call together with the repository paths it concerns,
 * and turns certain error codes into typed exceptions. The static factories build Canceled results
 * with a fixed message and error code, copying the given paths into a list. The two overrides
 * compare ErrorCode against a fixed set of codes. On a match, they log the message and paths at
 * debug level and then throw an exception that carries the paths. The overload that receives an
 * IUrpCreator converts each relative path through it; the parameterless one uses the relative
 * paths as they are.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Collection;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Channels
{
	[DataContract]
	public class LockResult : ServiceResult
	{
		public IList<Rpr> FilePaths
		{
			get
			{
				return paths_;
			}
		}

		/// <summary>
		/// The explicit Name fixes the serialized member name, so renaming the field leaves the
		/// data contract unchanged as long as this Name stays.
		/// </summary>
		[DataMember(Name = "paths_")]
		private IList<Rpr> paths_ = new List<Rpr>();

		// Constructor
		#region Constructor
		public LockResult() { }
		public LockResult(ChronusException exp, IList<Rpr> paths) : base(exp) { paths_ = paths; }
		public LockResult(ChronusException exp) : base(exp) { }
		public LockResult(Exception exp, ErrorCode errorCode) : base(exp, errorCode) { }
		public LockResult(ResultType result, string messageText, ErrorCode errorCode) : base(result, messageText, errorCode) { }
		/// <summary>
		/// Only the factories below use this constructor, and each passes a freshly built list.
		/// Public callers cannot attach paths except through the ChronusException overload.
		/// </summary>
		private LockResult(ResultType result, string messageText, ErrorCode errorCode, IList<Rpr> paths = null)
			: base(result, messageText, errorCode) { paths_ = paths; }
		#endregion

		// Method
		#region Method
		protected override void ThrowExceptionIfErrorOverride(IUrpCreator urpCreator)
		{
			// Codes that match none of these branches fall through without throwing here.
			if (this.ErrorCode.Equals(ErrorCodeDetailServerServiceRevisionService.AlreadyLocked))
			{
				WriteDebugLog(Message, paths_);
				// Select is deferred, so urpCreator.CreateUrp runs only when the exception's
				// consumer enumerates the paths, not at the moment of the throw.
				throw new AlreadyLockedException(ErrorCode, Message, paths_.Select(x => urpCreator.CreateUrp(x.RelativePath)));
			}
			else if (this.ErrorCode.Equals(ErrorCodeDetailServerServiceRevisionService.NotLocked))
			{
				WriteDebugLog(Message, paths_);
				throw new NotLockedException(ErrorCode, Message, paths_.Select(x => urpCreator.CreateUrp(x.RelativePath)));
			}
			else if (this.ErrorCode.Equals(ErrorCodeDetailServerServiceRevisionService.LockInvalidFiles))
			{
				WriteDebugLog(Message, paths_);
				// The message gets a newline and then one full path per line. For example,
				// "Invalid paths" with paths a and b becomes "Invalid paths", a, b on three lines,
				// each followed by Environment.NewLine.
				var messageWithEntries = new StringBuilder(Message);
				messageWithEntries.AppendLine();
				foreach (var x in paths_)
				{
					messageWithEntries.AppendLine(urpCreator.CreateUrp(x.RelativePath).FullPath);
				}
				throw new NotFoundException(ErrorCode, messageWithEntries.ToString());
			}
			else if (this.ErrorCode.Equals(ErrorCodeDetailServerServiceRevisionService.NotSupportedVersions))
			{
				WriteDebugLog(Message, paths_);
				throw new NotSupportedVersionException(ErrorCode, Message, paths_.Select(x => urpCreator.CreateUrp(x.RelativePath)));
			}
		}

		/// <summary>
		/// Without a creator, only LockInvalidFiles is turned into an exception, and the raw
		/// relative paths are listed instead of full paths.
		/// </summary>
		protected override void ThrowExceptionIfErrorOverride()
		{
			if (this.ErrorCode.Equals(ErrorCodeDetailServerServiceRevisionService.LockInvalidFiles))
			{
				WriteDebugLog(Message, paths_);
				var messageWithEntries = new StringBuilder(Message);
				messageWithEntries.AppendLine();
				foreach (var x in paths_)
				{
					messageWithEntries.AppendLine(x.RelativePath);
				}
				throw new NotFoundException(ErrorCode, messageWithEntries.ToString());
			}
		}

		public static LockResult CreateGeneralError(string format, params object[] args)
		{
			// string.Format below would throw FormatException if format references more
			// placeholders than args supplies.
			if (string.IsNullOrEmpty(format)) { throw new ArgumentNullException("format"); }
			if (args == null) { throw new ArgumentNullException("args"); }
			// The General code here comes from the server-internal error family, so neither
			// override above matches it.
			return new LockResult(ResultType.Canceled,
									string.Format(CultureInfo.CurrentCulture, format, args),
									ErrorCodeDetailServerInternalRevisionService.General);
		}

		public static LockResult CreateMissingEntriesError(IEnumerable<Rpr> paths)
		{
			if (paths == null) { throw new ArgumentNullException("paths"); }
			// ToList enumerates the sequence immediately, so later changes to the caller's source
			// do not alter the stored paths.
			return new LockResult(ResultType.Canceled,
									"Invalid paths",
									ErrorCodeDetailServerServiceRevisionService.LockInvalidFiles,
									paths.ToList());
		}

		public static LockResult CreateOtherLockedEntriesError(IEnumerable<Rpr> paths)
		{
			if (paths == null) { throw new ArgumentNullException("paths"); }
			ErrorCode code = ErrorCodeDetailServerServiceRevisionService.AlreadyLocked;

			return new LockResult(ResultType.Canceled,
									"Other users lock target paths",
									code,
									paths.ToList());
		}

		public static LockResult CreateNotLockedEntriesError(IEnumerable<Rpr> paths)
		{
			if (paths == null) { throw new ArgumentNullException("paths"); }
			ErrorCode code = ErrorCodeDetailServerServiceRevisionService.NotLocked;

			return new LockResult(ResultType.Canceled,
									"Files have not been locked",
									code,
									paths.ToList());
		}

		public static LockResult CreateNotSupportedVersionsError(IEnumerable<Rpr> paths)
		{
			ArgumentChecker.CheckNull(paths, "paths");
			return new LockResult(ResultType.Canceled,
									"Failed to lock files which are not supported in current client version.",
									ErrorCodeDetailServerServiceRevisionService.NotSupportedVersions,
									paths.ToList());
		}

		private static void WriteDebugLog(string message, IEnumerable<Rpr> paths)
		{
			// The logger is looked up by a fixed name on each call rather than held in a field,
			// because this method is static.
			var logger = LoggerManager.Instance.GetLoggerByObject("LockResult");
			// The log line is the message, then a newline, then the relative paths rendered by
			// ToIndentedString with the argument 4.
			logger.Debug("{0}" + Environment.NewLine + "{1}",
																message,
																paths.Select(x => x.RelativePath).ToIndentedString(4));
		}
		#endregion

	}
}
