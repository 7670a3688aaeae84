using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application
{
    /// <summary>
    /// アプリケーションの要素を定義する。
    /// </summary>
    public interface IApplicationNodeSet
    {
        /// <summary>
        /// アプリケーションモジュール要素の一覧を取得する。
        /// </summary>
        /// <returns>アプリケーションモジュール要素の一覧。</returns>
        IEnumerable<IApplicationModuleNode> ApplicationModuleNodes { get; }

        /// <summary>
        /// アプリケーションフォルダ要素の一覧を取得する。
        /// </summary>
        /// <returns>アプリケーションフォルダ要素の一覧。</returns>
        IEnumerable<IApplicationFolderNode> ApplicationFolderNodes { get; }

        /// <summary>
        /// グループアプリケーションモジュールの一覧を取得する。
        /// </summary>
        /// <returns>グループアプリケーションモジュールの一覧。</returns>
        IEnumerable<IGroupApplicationModuleNode> GroupApplicationModuleNodes { get; }
    }
}
