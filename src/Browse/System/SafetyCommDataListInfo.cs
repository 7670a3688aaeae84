/*
 * Describes a safety communication data list by id, name and URP set. Equality is by value over
 * the id, the name and the full path of the URP set's root.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    public class SafetyCommDataListInfo : ISafetyCommDataListInfo
    {
        #region プロパティ

        public SafetyCommDataListId Id { get; private set; }
        public string Name { get; private set; }
        public ISafetyCommDataListUrpSet RelatedUrpSet { get; private set; }

        #endregion

        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="safetyCommDataListId">ID</param>
        /// <param name="name">名称</param>
        /// <param name="urpSet">保安通信ユーザリストURPセット</param>
        public SafetyCommDataListInfo(
            SafetyCommDataListId safetyCommDataListId,
            string name,
            ISafetyCommDataListUrpSet urpSet)
        {
            // All three arguments are required, and the name must also be non-empty. Equals and
            // GetHashCode later dereference RelatedUrpSet.Root without a null check of their own.
            ArgumentChecker.CheckNull(safetyCommDataListId, "safetyCommDataListId");
            ArgumentChecker.CheckNullOrEmpty(name, "name");
            ArgumentChecker.CheckNull(urpSet, "urpSet");

            this.Id = safetyCommDataListId;
            this.Name = name;
            this.RelatedUrpSet = urpSet;
        }

        /// <summary>
        /// 保安通信ユーザリスト定義情報と比較する。
        /// </summary>
        /// <param name="other">保安通信ユーザリスト定義情報</param>
        /// <returns>true: 一致 , false: 不一致</returns>
        public bool Equals(SafetyCommDataListInfo other)
        {
            // パラメータ：null
            if (other == null)
            {
                return false;
            }

            // Id (保安通信ユーザリストIDに差異)
            if (!object.Equals(this.Id, other.Id))
            {
                // object.Equals accepts null on either side and otherwise defers to the Id type's
                // own Equals.
                return false;
            }

            // Name (名称に差異).
            if (!object.Equals(this.Name, other.Name))
            {
                // String comparison here is ordinal and case-sensitive, so names that differ only
                // in case are unequal.
                return false;
            }

            // Url (保安通信ユーザリスト.urp パスに差異).
            if (!object.Equals(this.RelatedUrpSet.Root.FullPath, other.RelatedUrpSet.Root.FullPath))
            {
                // The URP set is compared only by its root's full path, so two sets with the same
                // root path count as equal whatever else they hold.
                return false;
            }

            return true;
        }

        /// <summary>
        /// オブジェクトと比較する
        /// </summary>
        /// <param name="obj">比較対象となるオブジェクト</param>
        /// <returns>比較結果</returns>
        public override bool Equals(object obj)
        {
            // Any argument that is not a SafetyCommDataListInfo becomes null and so compares
            // unequal.
            var other = obj as SafetyCommDataListInfo;
            return this.Equals(other);
        }

        /// <summary>
        /// ハッシュ値を返す
        /// </summary>
        /// <returns>ハッシュ値</returns>
        public override int GetHashCode()
        {
            // The anonymous type builds its hash from its members' values, so the hash follows the
            // same three values that Equals compares, with the id entering through its string
            // form. The properties are set only in the constructor, so the hash does not change
            // over the object's life.
            var hash = new { Id = this.Id.ToString(), this.Name, this.RelatedUrpSet.Root.FullPath };

            return hash.GetHashCode();
        }
        #endregion
    }
}
