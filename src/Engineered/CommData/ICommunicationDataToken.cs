/*
 * Returns the IFileToken list that the communication data container's GetToken overloads produce.
 */
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.CommData
{
	/// <summary>
	/// チェックインチェックアウトに必要なFileToken情報を保持する。
	/// </summary>
	public interface ICommunicationDataToken
	{
		IList<IFileToken> GetTokenList();
	}
}
