/*
 * Converts a security map keyed by Rpr into one keyed by Urp. The IUrpHelper given to the
 * constructor turns each key's relative path into a Urp, and the INodeSecurity values are carried
 * over as they are.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.AccessControl
{
    /// <summary>AccessControl関連のノードコンテンツ生成用ヘルパークラス</summary>
    internal class AccessControlContentCreator
    {
        #region フィールド


        /// <summary>UrpRpr変換クラス</summary>
        private IUrpHelper urpHelper_;


        #endregion

        #region コンストラクタ


        /// <summary>AccessControlContentCreatorクラスの新しいインスタンスを初期化する。</summary>
        public AccessControlContentCreator(IUrpHelper urpHelper)
        {
            urpHelper_ = urpHelper;
        }


        #endregion

        #region パブリック メソッド


        /// <summary>IAccessRightsを作成する。</summary>
        /// <param name="values">Updateセキュリティリストに含まれる全てのRpr</param>
        /// <returns>IAccessRights</returns>
        public IDictionary<Urp, INodeSecurity> CreateAccessRights(
            IDictionary<Rpr, INodeSecurity> values)
        {
            IDictionary<Urp, INodeSecurity> links = new Dictionary<Urp, INodeSecurity>();

            foreach (KeyValuePair<Rpr, INodeSecurity> pair in values)
            {
                // Dictionary.Add throws ArgumentException if two Rpr keys produce an equal Urp, so
                // the relative paths must map to distinct Urps. An empty input gives an empty map.
                links.Add(urpHelper_.CreateUrp(pair.Key.RelativePath), pair.Value);
            }

            return links;
        }


        #endregion
    }
}
