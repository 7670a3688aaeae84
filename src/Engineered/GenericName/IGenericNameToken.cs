/*
 * Contract for collecting file tokens as a list.
 */
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.GenericName
{
    public interface IGenericNameToken
    {
        IList<IFileToken> GetTokenList();
    }
}
