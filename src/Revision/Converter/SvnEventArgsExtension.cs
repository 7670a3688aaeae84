/*
 * Renders a SharpSvn conflict as a one-line log string, and turns the paths of changed items and
 * list entries into this program's relative-path form.
 */
using System;
using System.Globalization;
using SharpSvn;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Converter
{
	public static class SvnEventArgsExtension
	{
		public static string ToLogString(this SvnConflictEventArgs e)
		{
			if (e == null)
			{
				throw new ArgumentNullException("e");
			}

			return string.Format(
				CultureInfo.CurrentCulture,
				"Path={0} NodeKind={1} Conflict={2} ConflictAction={3} ConflictReason={4} ConflictType={5} MyFile={6} TheirFile={7}",
				e.Path,
				e.NodeKind,
				e.Conflict,
				e.ConflictAction,
				e.ConflictReason,
				e.ConflictType,
				e.MyFile,
				e.TheirFile);
		}

		public static string GetRelativePath(this SvnChangeItem svnChangeItem)
		{
			return ConvertSubversionRelativePathToChronusRelativePath(svnChangeItem.Path);
		}

		public static string GetRelativePath(this SvnListEventArgs svnListEventArgs)
		{
			return ConvertSubversionRelativePathToChronusRelativePath(svnListEventArgs.Path);
		}

		private static string ConvertSubversionRelativePathToChronusRelativePath(string subversionRelativePath)
		{
			// Trims slashes at both ends, switches to backslashes, then unescapes
			// percent-encoding; for example, /trunk/a%20b/c.txt becomes trunk\a b\c.txt.
			return Uri.UnescapeDataString(subversionRelativePath.Trim(new char[] { '/' }).Replace("/", "\\"));
		}
	}
}
