using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TuningParameter
{
    /// <summary>
    /// <see cref="ITuningParameterContainer" />から更新情報を収集するtokenインターフェイスです。
    /// </summary>
    public interface ITuningParameterToken
    {
        /// <summary>
        /// TuningParameterContainerから収集した<see cref="IFileToken" />のListを取得します
        /// </summary>
        /// <returns><see cref="IFileToken" />のList</returns>
        IList<IFileToken> GetTokenList();
    }
}
