using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered
{
    /// <summary>
    /// 制御ロジック要素間の依存関係を扱うインターフェースです．
    /// </summary>
    public interface IControlLogicDependency
    {
        /// <summary>
        /// 依存関係を返却します．
        /// </summary>
        /// <value><seealso cref="System.Collections.IList">List</seealso>で表現される<see cref="IDependency"/>のリスト</value>
        IList<IDependency> Dependency {
            // Exposes the list itself. AddDependency appends a whole list at once.
            get;
        }

        /// <summary>
        /// 依存関係を追加します．
        /// </summary>
        /// <param name="dependencys">依存関係</param>
        void AddDependency(IList<IDependency> dependencys);
    }
}
