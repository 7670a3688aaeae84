/*
 * Maps ConflictHandling to SharpSvn's SvnAccept: Working accepts the merged result, Repository
 * takes the repository side in full, and any other value throws ArgumentException.
 */
using System;
using SharpSvn;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Converter
{
	public static class ConflictHandlingExtension
	{
		public static SvnAccept ToSvnAccept(this ConflictHandling conflictHandling)
		{
			switch (conflictHandling)
			{
				case ConflictHandling.Working:
					return SharpSvn.SvnAccept.Merged;
				case ConflictHandling.Repository:
					return SharpSvn.SvnAccept.TheirsFull;
				default:
					throw new ArgumentException("invalid value : " + conflictHandling.ToString(), "conflictHandling");
			}
		}
	}
}
