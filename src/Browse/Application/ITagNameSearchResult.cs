using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application
{
    /// <summary>
    /// アプリケーションのタグ検索の結果を定義する。
    /// </summary>
    public interface ITagNameSearchResult
    {
        /// <summary>
        /// 検索にヒットした Application Module のリストを返す。
        /// </summary>
        IEnumerable<IApplicationModuleNode> Modules { get; }
    }
}
