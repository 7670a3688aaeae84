using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered
{
    /// <summary>
    /// 論理環境から物理環境の関係リストを示すインターフェースです．
    /// </summary>
    public interface ILogicalPhysicalRelationCollection
    {
        /// <summary>
        /// 論理環境から物理環境の関係リストを返却します．
        /// </summary>
        /// <value></value>
        IList<ILogicalPhysicalRelation> Relations {
            // Exposes the list itself, and AddRelations appends a whole list. NarrowRelations
            // returns void and changes this collection in place, so keep a copy first if the full
            // list is still needed.
            get;
        }

        /// <summary>
        /// 関係リストを追加します．
        /// </summary>
        /// <param name="relations">関係リスト</param>
        void AddRelations(IList<ILogicalPhysicalRelation> relations);
        
        /// <summary>
        /// 指定したシステムプロジェクトIDとステーション名に関連付けられた論理物理関係のみのコレクションに絞り込みます．
        /// </summary>
        /// <param name="systemProjectId">システムプロジェクトID</param>
        /// <param name="stationName">ステーション名</param>
        void NarrowRelations(SystemProjectId systemProjectId, StationName stationName);
    }
}
