/*
 * Returns the IFileToken list that the alarm attribute container's GetToken overloads produce.
 */
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.AlarmAttribute
{
	/// <summary>
	/// チェックインチェックアウトに必要なFileToken情報を保持する。
	/// </summary>
	public interface IAlarmAttributeToken
	{
		IList<IFileToken> GetTokenList();
	}
}
