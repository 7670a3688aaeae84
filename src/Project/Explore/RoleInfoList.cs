namespace Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// <see cref="IRoleInfoList"/>を実装するクラスです。
    /// </summary>
    [DataContract]
    [KnownType(typeof(RoleInfo))]
    [KnownType(typeof(UserInfo))]
    public class RoleInfoList : IRoleInfoList
    {       
        /// <summary>
        /// <see cref="IRoleInfo">ロール</see>から<see cref="IUserInfo">ユーザ</see>を取得するバックアップ フィールド。
        /// </summary>
        [DataMember(Name = "role2Users")]
        private IDictionary<IRoleInfo, IEnumerable<IUserInfo>> role2Users;

        /// <inheritdoc/>
        [DataMember]
        public IEnumerable<IRoleInfo> Roles { get; set; }

        /// <summary>
        /// <see cref="RoleInfoList"/>クラスの新しいインスタンスを、パラメーターで指定した<see cref="IDictionary{TKey,TValue}"/>形式の
        /// <see cref="IRoleInfo"/>と<see cref="IUserInfo"/>を結ぶ マップ<paramref name="role2Users"/>で初期化します。
        /// </summary>
        /// <param name="role2Users">
        /// <see cref="IRoleInfo"/>から<see cref="IUserInfo"/>のコレクションへの対応を表す<see cref="IDictionary{TKey,TValue}"/>です。
        /// </param>
        public RoleInfoList(IDictionary<IRoleInfo, IEnumerable<IUserInfo>> role2Users)
        {
            this.role2Users = role2Users;
            // Roles is a live view of the map's keys, so it follows any changes to the map. A null
            // map throws here.
            this.Roles = role2Users.Keys;
        }
        
        /// <summary>
        /// <see cref="IRoleInfo">ロール情報</see>に含まれる、<see cref="IUserInfo">ユーザ情報</see> のコレクションを取得します。
        /// </summary>
        /// <param name="roleInfo">
        /// ユーザ情報を取得する<see cref="IRoleInfo">ロール情報</see>です。
        /// </param>
        /// <returns>
        /// 指定した<see cref="IRoleInfo">ロール</see>に含まれる、<see cref="IUserInfo">ユーザ</see>のコレクションです。
        /// </returns>
        public IEnumerable<IUserInfo> LookupUserList(IRoleInfo roleInfo)
        {
            // Lookup uses the key's Equals and GetHashCode. For RoleInfo that means the role name
            // alone, so any role with the same name finds the entry. A role that is not in the map
            // throws KeyNotFoundException.
            return this.role2Users[roleInfo];
        }
    }
}
