using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class
{
    /// <summary>
    /// クラスモジュールをツリー表示するために必要な要素の集合を定義する。
    /// </summary>
    public interface IClassNodeSet
    {
        /// <summary>
        /// モジュール一覧を取得する。
        /// </summary>
        /// <returns>モジュール一覧。</returns>
        IEnumerable<IClassModuleInfo> Modules { get; }

        /// <summary>
        /// フォルダ一覧を取得する。
        /// </summary>
        /// <returns>フォルダ一覧。</returns>
        IEnumerable<IClassFolderInfo> Folders { get; }

    }
}
