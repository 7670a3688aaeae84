/*
 * Turns a ChangeSetId into a SvnRevision: ChangeSetId.Latest becomes Head, and any other id
 * becomes its numeric revision.
 */
using System;
using SharpSvn;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Converter
{
	public static class ChangeSetIdUtility
	{
		public static SvnRevision Convert(ChangeSetId changeSetId)
		{
			if (ChangeSetId.Latest.Equals(changeSetId))
			{
				return SvnRevision.Head;
			}

			return new SvnRevision(changeSetId.ToLong());
		}
	}
}
