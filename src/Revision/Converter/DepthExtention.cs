/*
 * Translates Depth to SvnDepth: TargetOnly to Empty, TargetAndFiles to Files,
 * TargetAndFilesAndFolders to Children and Infinity to Infinity; any other value throws
 * ArgumentException.
 */
using System;
using SharpSvn;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Converter
{
	public static class DepthExtention
	{
		public static SvnDepth ToSvnDepth(this Depth depth)
		{
			switch (depth)
			{
				case Depth.TargetOnly:
					return SvnDepth.Empty;
				case Depth.TargetAndFiles:
					return SvnDepth.Files;
				case Depth.TargetAndFilesAndFolders:
					return SvnDepth.Children;
				case Depth.Infinity:
					return SvnDepth.Infinity;
				default:
					throw new ArgumentException("invalid value : " + depth.ToString(), "depth");
			}
		}
	}
}
