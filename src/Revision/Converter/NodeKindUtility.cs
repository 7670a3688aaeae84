/*
 * Converts SharpSvn's SvnNodeKind to NodeKind, mapping Directory, File, None and Unknown to the
 * members of the same name; any value outside those four, such as an undefined cast integer,
 * throws ArgumentException.
 */
using System;
using SharpSvn;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Converter
{
	public static class NodeKindUtility
	{
		public static NodeKind ConvertFromSharpSvn(this SvnNodeKind svnNodeKind)
		{
			switch (svnNodeKind)
			{
				case SvnNodeKind.Directory:
					return NodeKind.Directory;
				case SvnNodeKind.File:
					return NodeKind.File;
				case SvnNodeKind.None:
					return NodeKind.None;
				case SvnNodeKind.Unknown:
					return NodeKind.Unknown;
				default:
					throw new ArgumentException("invalid value : " + svnNodeKind.ToString(), "svnNodeKind");
			}
		}
	}
}
