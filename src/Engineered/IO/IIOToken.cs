using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IO
{
    /// <summary>
    /// <see cref="IIOContainer" />から更新情報を収集するtokenインターフェイスです。
    /// </summary>
    public interface IIOToken
    {
        /// <summary>
        /// <see cref="IIOContainer" />から収集した<see cref="IFileToken" />のListを取得します
        /// </summary>
        /// <returns>FileTokenList</returns>
        IList<IFileToken> GetTokenList();
    }
}
