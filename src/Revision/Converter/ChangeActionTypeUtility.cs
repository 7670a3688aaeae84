/*
 * Maps SharpSvn's SvnChangeAction onto ChangeActionType one to one for None, Modify, Add, Delete
 * and Replace; any other value, such as an undefined integer cast to the enum, raises
 * ArgumentException naming the parameter.
 */
using System;
using SharpSvn;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Converter
{
	public static class ChangeActionTypeUtility
	{
		public static ChangeActionType ConvertFromSvnChangeAction(SvnChangeAction svnChangeAction)
		{
			switch (svnChangeAction)
			{
				case SvnChangeAction.None:
					return ChangeActionType.None;
				case SvnChangeAction.Modify:
					return ChangeActionType.Modify;
				case SvnChangeAction.Add:
					return ChangeActionType.Add;
				case SvnChangeAction.Delete:
					return ChangeActionType.Delete;
				case SvnChangeAction.Replace:
					return ChangeActionType.Replace;
				default:
					throw new ArgumentException("invalid value : " + svnChangeAction.ToString(), "svnChangeAction");
			}
		}
	}
}
