/*
 * Classifies a SvnException: it builds an ErrorCode from the Subversion error number and tests
 * whether the exception means cancellation, unrelated resources or a target missing from the
 * repository. Each helper throws ArgumentNullException on a null exception.
 */
using System;
using SharpSvn;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Converter
{
	internal static class SvnExceptionExtension
	{
		public static ErrorCode CreateErrorCode(this SvnException exp)
		{
			if (exp == null)
			{
				throw new System.ArgumentNullException("exp");
			}

			// unchecked keeps the cast from throwing in a checked context, so a negative error
			// number becomes its two's-complement uint.
			return new ErrorCode(ErrorCodeSubCategory.ServerServiceRevisionService, unchecked((uint)exp.SvnErrorCode));
		}

		public static bool IsOperationCanceled(this SvnException exp)
		{
			if (exp == null)
			{
				throw new System.ArgumentNullException("exp");
			}

			var e = exp as SvnOperationCanceledException;
			if (e != null)
			{
				return true;
			}

			// A cancellation can also arrive wrapped, so the root cause is tested as well.
			e = exp.RootCause as SvnOperationCanceledException;
			if (e != null)
			{
				return true;
			}

			return false;
		}

		public static bool IsClientUnrelatedResourcesError(this SvnException exp)
		{
			if (exp == null)
			{
				throw new System.ArgumentNullException("exp");
			}

			SvnClientUnrelatedResourcesException e = exp as SvnClientUnrelatedResourcesException;
			if (e == null)
			{
				return false;
			}

			return SvnErrorCode.SVN_ERR_CLIENT_UNRELATED_RESOURCES == e.SvnErrorCode;
		}

		public static bool IsTargetDoesNotExistInRepository(this SvnException exp)
		{
			if (exp == null)
			{
				throw new System.ArgumentNullException("exp");
			}

			SvnFileSystemException e = exp as SvnFileSystemException;
			if (e == null)
			{
				return IsClientUnrelatedResourcesError(exp);
			}

			if (e.SvnErrorCode == SvnErrorCode.SVN_ERR_FS_NOT_FOUND)
			{
				return true;
			}

			return IsClientUnrelatedResourcesError(exp);
		}
	}
}
