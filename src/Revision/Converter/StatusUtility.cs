/*
 * Converts SharpSvn's SvnStatus to Status by name: each of the fifteen handled values, from Zero
 * through Incomplete, maps to the Status member of the same name, and a SvnStatus with no case
 * here cannot be converted.
 */
using System;
using SharpSvn;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Converter
{
	public static class StatusUtility
	{
		public static Status ConvertFromSharpSvn(this SvnStatus svnStatus)
		{
			switch (svnStatus)
			{
				case SvnStatus.Zero:
					return Status.Zero;
				case SvnStatus.None:
					return Status.None;
				case SvnStatus.NotVersioned:
					return Status.NotVersioned;
				case SvnStatus.Normal:
					return Status.Normal;
				case SvnStatus.Added:
					return Status.Added;
				case SvnStatus.Missing:
					return Status.Missing;
				case SvnStatus.Deleted:
					return Status.Deleted;
				case SvnStatus.Replaced:
					return Status.Replaced;
				case SvnStatus.Modified:
					return Status.Modified;
				case SvnStatus.Merged:
					return Status.Merged;
				case SvnStatus.Conflicted:
					return Status.Conflicted;
				case SvnStatus.Ignored:
					return Status.Ignored;
				case SvnStatus.Obstructed:
					return Status.Obstructed;
				case SvnStatus.External:
					return Status.External;
				case SvnStatus.Incomplete:
					return Status.Incomplete;
				// Values outside the fifteen cases, for example an integer cast to SvnStatus, end
				// here and throw instead of being passed through.
				default:
					throw new ArgumentException("invalid value : " + svnStatus.ToString(), "svnStatus");
			}
		}
	}
}
