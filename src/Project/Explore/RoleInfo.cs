/*
 * Holds one role's name, description and user-defined flag as a serializable data contract, with
 * identity decided by Name alone.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore
{
    using System.Runtime.Serialization;

    /// <summary>
    /// <see cref="IRoleInfo"/> を実装するクラスです。
    /// </summary>
    [DataContract]
    public class RoleInfo : IRoleInfo
    {
        /// <summary>
        /// <see cref="RoleInfo"/> クラスの新しいインスタンスを、指定した<see cref="IRoleInfo.Name">ロール名</see>、
        /// <see cref="IRoleInfo.Description">説明文</see>と
        /// <see cref="IRoleInfo.IsUserDefined">ユーザ定義の情報である</see>で初期化します。
        /// </summary>
        /// <param name="name">ロール名です。</param>
        /// <param name="description">情報の説明文です。</param>
        /// <param name="isUserDefined">
        /// このロール情報がユーザ定義であるなら、<c>true</c>です。システムのロールであれば、<see langword="false"/>。
        /// </param>
        public RoleInfo(string name, string description, bool isUserDefined)
        {
            this.Name = name;
            this.Description = description;
            this.IsUserDefined = isUserDefined;
        }

        /// <inheritdoc/>
        [DataMember]
        public string Name { get; set; }

        /// <inheritdoc/>
        [DataMember]
        public string Description { get; set; }

        /// <inheritdoc/>
        [DataMember]
        public bool IsUserDefined { get; set; }
        
        /// <inheritdoc/>
        public override int GetHashCode()
        {
            // Hashes only Name, matching Equals, so Description and IsUserDefined never affect
            // where a role lands in a hash table such as RoleInfoList's role-to-users map.
            return this.Name.GetHashCode();
        }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            // Comparing exact runtime types means an instance of a class derived from RoleInfo is
            // never equal to a plain RoleInfo, even with the same Name.
            if (obj == null || this.GetType() != obj.GetType())
            {
                return false;
            }

            RoleInfo other = (RoleInfo)obj;
            // Two roles with the same name are equal even if their descriptions or IsUserDefined
            // flags differ.
            return this.Name.Equals(other.Name);
        }
    }
}
