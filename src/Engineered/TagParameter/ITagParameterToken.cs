using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter
{
    /// <summary>
    /// <see cref="ITagParameterContainer" />から更新情報を収集するtokenインターフェイスです。
    /// </summary>
    public interface ITagParameterToken
    {
        /// <summary>
        /// TagParameterContainerから収集した<see cref="IFileToken" />のListを取得します
        /// </summary>
        /// <returns><see cref="IFileToken" />のList</returns>
        IList<IFileToken> GetTokenList();
    }
}
