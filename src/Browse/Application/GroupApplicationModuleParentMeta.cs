using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application
{
    /// <summary>
    /// グループ BPC 取得条件メタ クラス
    /// </summary>
    [DataContract]
    public class GroupApplicationModuleParentMeta
    {
        /// <summary>
        /// プロパティ Id を取得または設定
        /// </summary>
        [DataMember]
        public GroupApplicationModuleId Id { get; private set; }

        /// <summary>
        /// インスタンスを初期化
        /// </summary>
        /// <param name="id"></param>
        public GroupApplicationModuleParentMeta(GroupApplicationModuleId id)
        {
            // Rejects null so Equals and GetHashCode can call into Id.
            ArgumentChecker.CheckNull(id, "id");

            Id = id;
        }

        /// <summary>
        /// 比較
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(GroupApplicationModuleParentMeta other)
        {
            if (other == null)
                return false;

            // Relies on the non-null Id that the constructor enforces.
            return Id.Equals(other.Id);
        }

        /// <summary>
        /// 比較
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // The cast yields null for null or any other type, so those compare unequal.
            return Equals(obj as GroupApplicationModuleParentMeta);
        }

        /// <summary>
        /// ハッシュ
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Hashes on Id alone, because equality compares only Id, so equal descriptors always
            // hash alike.
            return Id.GetHashCode();
        }
    }
}
