using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IOM
{
    /// <summary>
    /// <see cref="IIOMContainer" />から更新情報を収集するtokenインターフェイスです。
    /// </summary>
    public interface IIOMToken
    {
        /// <summary>
        /// <see cref="IIOMContainer" />から収集した<see cref="IFileToken" />のListを取得します
        /// </summary>
        /// <returns>FileTokenList</returns>
        IList<IFileToken> GetTokenList();
    }
}
