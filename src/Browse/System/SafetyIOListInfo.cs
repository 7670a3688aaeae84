using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    /// <summary>
    /// セイフティI/Oリスト情報クラスです。
    /// </summary>
    public class SafetyIOListInfo : ISafetyIOListInfo
    {        
        /// <summary>
        /// IOリスト情報を取得、または設定します。
        /// </summary>
        public SafetyIOListId Id { get; private set; }

        /// <summary>
        /// IOリスト名を取得、または設定します。
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// 関連するプロジェクトURPを取得、または設定します。
        /// </summary>
        public ISafetyIOListUrpSet RelatedUrpSet { get; private set; }
        
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="IOListId">IOリスト ID。</param>
        /// <param name="name">IOリスト名。</param>
        /// <param name="urpSet">URP セット。</param>
        public SafetyIOListInfo(SafetyIOListId IOListId, string name, ISafetyIOListUrpSet urpSet)
        {
            this.Id = IOListId;
            this.Name = name;
            this.RelatedUrpSet = urpSet;
        }

        /// <summary>
        /// 指定したオブジェクトが現在のオブジェクトと等しいかどうかを返します。
        /// </summary>
        /// <param name="obj">現在のオブジェクトと比較するオブジェクト。</param>
        /// <returns>指定したオブジェクトが現在のオブジェクトと等しい場合は true。それ以外の場合は false。</returns>
        public override bool Equals(object obj)
        {
            // Equality and the hash use only Id, so two infos with the same Id but different names
            // or URP sets count as one item in sets and dictionaries.
            var item = obj as SafetyIOListInfo;
            if (item == null)
            {
                return false;
            }

            return Id.Equals(item.Id);
        }

        /// <summary>
        /// このインスタンスのハッシュ コードを返します。
        /// </summary>
        /// <returns>このインスタンスのハッシュ コード。</returns>
        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }
    }
}
