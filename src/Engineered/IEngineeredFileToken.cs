/*
 * Declares a token made of IFileToken entries, each pairing an Rpr with a change set id.
 */
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered
{
	public interface IEngineeredFileToken
	{
		IList<IFileToken> GetTokenList();
	}
}
