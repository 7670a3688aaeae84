namespace Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// <see cref="ILoginUserInfo"/> を実装するクラスです。
    /// </summary>
    [DataContract]
    [KnownType(typeof(RoleInfo))]
    [KnownType(typeof(FunctionAccessRight))]
    public class LoginUserInfo : ILoginUserInfo
    {
        /// <summary>
        /// <see cref="LoginUserInfo"/> クラスの新しいインスタンスを、指定した<see cref="IUserInfo.Name">ユーザ名</see>、
        /// <see cref="IUserInfo.Description">説明文</see>、所持しているユーザの<see cref="IRoleInfoList">ロール リスト</see>と
        /// <see cref="IFunctionAccessRight">アクセス権限</see>で初期化します。
        /// </summary>
        /// <param name="name">ユーザ名です。</param>
        /// <param name="description">情報の説明文です。</param>
        /// <param name="assignedRoles">ユーザが所持しているユーザにアクセス権限を与えるためのロールのリストです。</param>
        /// <param name="functionAccessRight">
        /// リソースにアクセスするためのユーザの権限です。
        /// </param>
        public LoginUserInfo(string name, string description, IEnumerable<IRoleInfo> assignedRoles, IFunctionAccessRight functionAccessRight)
        {
            // The role collection and access right are stored by reference, not copied; null
            // values are accepted as given.
            this.Name = name;
            this.Description = description;
            // Whatever collection is passed is kept as is. The overloads without roles pass a new
            // empty list, so AssignedRoles is then empty rather than null.
            this.AssignedRoles = assignedRoles;
            this.FuncAccessRight = functionAccessRight;
        }

        /// <summary>
        /// <see cref="LoginUserInfo"/> クラスの新しいインスタンスを、指定した<see cref="IUserInfo.Name">ユーザ名</see>、
        /// <see cref="IUserInfo.Description">説明文</see>と
        /// <see cref="IFunctionAccessRight">アクセス権限</see>で初期化します。
        /// </summary>
        /// <param name="name">ユーザ名です。</param>
        /// <param name="description">情報の説明文です。</param>
        /// <param name="funcAccessRight">
        /// ユーザのアクセス権限です。
        /// </param>
        public LoginUserInfo(string name, string description, IFunctionAccessRight funcAccessRight)
            : this(name, description, new List<IRoleInfo>(), funcAccessRight)
        {
        }

        /// <summary>
        /// <see cref="LoginUserInfo"/> クラスの新しいインスタンスを、指定した<paramref name="userInfo"/>、
        /// 所持しているユーザの<see cref="IRoleInfoList">ロール リスト</see>と
        /// <see cref="IFunctionAccessRight">アクセス権限</see>で初期化します。
        /// </summary>
        /// <param name="userInfo">ユーザ情報です。</param>
        /// <param name="assignedRoles">ユーザが所持しているユーザにアクセス権限を与えるためのロールのリストです。</param>
        /// <param name="funcAccessRight">
        /// リソースにアクセスするためのユーザの権限です。
        /// </param>
        public LoginUserInfo(IUserInfo userInfo, IEnumerable<IRoleInfo> assignedRoles, IFunctionAccessRight funcAccessRight)
            : this(userInfo.Name, userInfo.Description, assignedRoles, funcAccessRight)
        {
        }

        /// <summary>
        /// <see cref="LoginUserInfo"/> クラスの新しいインスタンスを、指定した<paramref name="userInfo"/> と
        /// <see cref="IFunctionAccessRight">アクセス権限</see>で初期化します。
        /// </summary>
        /// <param name="userInfo">ユーザ情報です。</param>
        /// <param name="funcAccessRight">
        /// ユーザのアクセス権限です。
        /// </param>
        public LoginUserInfo(IUserInfo userInfo, IFunctionAccessRight funcAccessRight)
            : this(userInfo.Name, userInfo.Description, new List<IRoleInfo>(), funcAccessRight)
        {
        }

        /// <inheritdoc/>
        [DataMember]
        public string Name { get; set; }

        /// <inheritdoc/>
        [DataMember]
        public string Description { get; set; }

        /// <inheritdoc/>
        [DataMember]
        public IEnumerable<IRoleInfo> AssignedRoles { get; set; }

        /// <inheritdoc/>
        [DataMember]
        public IFunctionAccessRight FuncAccessRight { get; set; }
    }
}
