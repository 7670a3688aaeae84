namespace Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore
{
    using System;
    using System.Runtime.Serialization;

    using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

    /// <summary>
    /// プロジェクト定義の基本クラス。
    /// </summary>
    [DataContract]
    public class ProjectDefinitionBase
    {
        /// <summary>
        /// <see cref="ProjectId"/>のバックアップ フィールド。
        /// </summary>
        [DataMember(Name = "_projectId")]
        private ProjectId _projectId;

        /// <summary>
        /// プロジェクトの名前のバックアップ フィールド。
        /// </summary>
        [DataMember(Name = "_name")]
        private string _name;

        /// <summary>
        /// プロジェクトの説明文のバックアップ フィールド。
        /// </summary>
        [DataMember(Name = "_description")]
        private string _description;

        /// <summary>
        /// プロジェクトが起動できる状態の可否のバックアップ フィールド。
        /// </summary>
        [DataMember(Name = "_isFreezed")]
        private bool _isFreezed;

        /// <summary>
        /// <see cref="ProjectSerialNumber"/> のバックアップ フィールド。
        /// </summary>
        [DataMember(Name = "_serialNumber")]
        private ProjectSerialNumber _serialNumber;

        /// <summary>
        /// <see cref="AccountInfo"/>のバックアップ フィールド。
        /// </summary>
        [DataMember(Name = "_createUser")]
        private AccountInfo _createUser;
        
        /// <summary>
        /// プロジェクトの作成日時のバックアップ フィールド。
        /// </summary>
        [DataMember(Name = "_createdDate")]
        private DateTime _createdDate;

        /// <summary>
        /// プロジェクトを更新した日時のバックアップ フィールド。
        /// </summary>
        [DataMember(Name = "_updatedDate")]
        private DateTime _updatedDate;

        /// <summary>
        /// 同期オブジェクトのフィールド。
        /// </summary>
        [DataMember(Name = "lockObj")]
        protected object lockObj = new object();

        /// <summary>
        /// <see cref="ProjectDefinitionBase"/> クラスの新しいインスタンスを、パラメーターで指定した
        /// <see cref="ProjectId">ID</see>、<see cref="Name">名前</see>、
        /// <see cref="Description">説明文</see>、<see cref="IsFreezed">起動できる状態の可否</see>、
        /// <see cref="SerialNumber">通し番号</see>、ユーザの<see cref="AccountInfo">口座情報</see>と、
        /// 新しいインスタンスの<see cref="CreatedDate">作成日</see>と<see cref="UpdatedDate">更新日時</see>などの情報に
        /// 初期化します。
        /// </summary>
        /// <param name="id">
        /// プロジェクトのIDをあらわす <see cref="ProjectId"/>のインスタンスです。
        /// </param>
        /// <param name="name">
        /// プロジェクトの名前です。
        /// </param>
        /// <param name="description">
        /// プロジェクトの説明文です。
        /// </param>
        /// <param name="isFreezed">
        /// プロジェクトが起動する状態の可否を表す値です。起動はできるである時、trueを与える。
        /// </param>
        /// <param name="serialNumber">
        /// プロジェクトが持つ通し番号を表す値です。
        /// </param>
        /// <param name="createUser">
        /// プロジェクトの作成者の情報の<see cref="AccountInfo"/>です。
        /// </param>
        /// <param name="createdDate">
        /// プロジェクトを作った日時です。
        /// </param>
        /// <param name="updatedDate">
        /// プロジェクトを更新した日時です。
        /// </param>
        public ProjectDefinitionBase(ProjectId id, string name, string description, bool isFreezed, ProjectSerialNumber serialNumber, AccountInfo createUser, DateTime createdDate, DateTime updatedDate)
        {
            // Goes through the locking setters, so lockObj must already be set; the field
            // initializer runs before this constructor body.
            this.ProjectId = id;
            this.Name = name;
            this.Description = description;
            this.IsFreezed = isFreezed;
            this.SerialNumber = serialNumber;
            this.CreateUser = createUser;
            this.CreatedDate = createdDate;
            this.UpdatedDate = updatedDate;
        }

        /// <inheritdoc/>
        public ProjectId ProjectId
        {
            get
            {
                // Each property takes the lock on its own, so reading several properties one after
                // another is not atomic as a group.
                lock (this.lockObj)
                {
                    return this._projectId;
                }
            }

            set
            {
                lock (this.lockObj)
                {
                    this._projectId = value;
                }
            }
        }

        /// <inheritdoc/>
        public string Name
        {
            get
            {
                lock (this.lockObj)
                {
                    return this._name;
                }
            }

            set
            {
                lock (this.lockObj)
                {
                    this._name = value;
                }
            }
        }

        /// <inheritdoc/>
        public string Description
        {
            get
            {
                lock (this.lockObj)
                {
                    return this._description;
                }
            }

            set
            {
                lock (this.lockObj)
                {
                    this._description = value;
                }
            }
        }

        /// <inheritdoc/>
        public bool IsFreezed
        {
            get
            {
                lock (this.lockObj)
                {
                    return this._isFreezed;
                }
            }

            set
            {
                lock (this.lockObj)
                {
                    this._isFreezed = value;
                }
            }
        }

        /// <inheritdoc/>
        public ProjectSerialNumber SerialNumber
        {
            get
            {
                lock (this.lockObj)
                {
                    return this._serialNumber;
                }
            }

            set
            {
                lock (this.lockObj)
                {
                    this._serialNumber = value;
                }
            }
        }

        /// <inheritdoc/>
        public AccountInfo CreateUser
        {
            get
            {
                lock (this.lockObj)
                {
                    return this._createUser;
                }
            }

            set
            {
                lock (this.lockObj)
                {
                    this._createUser = value;
                }
            }
        }
        
        /// <inheritdoc/>
        public DateTime CreatedDate
        {
            get
            {
                lock (this.lockObj)
                {
                    return this._createdDate;
                }
            }

            set
            {
                lock (this.lockObj)
                {
                    this._createdDate = value;
                }
            } 
        }

        /// <inheritdoc/>
        public DateTime UpdatedDate
        {
            get
            {
                lock (this.lockObj)
                {
                    return this._updatedDate;
                }
            }

            set
            {
                lock (this.lockObj)
                {
                    this._updatedDate = value;
                }
            } 
        }

        /// <summary>
        /// 指定したオブジェクトがこのオブジェクトと等しいかどうか判定します。プロジェクトのIDと名前、説明文、起動できる状態の可否、
        /// 通し番号、ユーザの口座情報、作成日と更新日時などの情報を比較します。
        /// </summary>
        /// <param name="obj">
        /// このオブジェクトとの比較を行うオブジェクトです。
        /// </param>
        /// <returns>
        /// <paramref name="obj"/> が現在のインスタンスと等しい場合は <c>true</c>、それ以外の場合は <c>false</c> を返します。
        /// </returns>
        public override bool Equals(object obj)
        {
            var definition = obj as ProjectDefinitionBase;
            if (definition == null)
            {
                return false;
            }

            // Name and CreateUser must be non-null on this instance, or this throws
            // NullReferenceException. ProjectId must also be non-null. The check uses as, not the
            // exact type, so a derived instance can compare equal from the base class side.
            return this.ProjectId.Equals(definition.ProjectId) && this.Name.Equals(definition.Name)
                   && string.Equals(this.Description, definition.Description) && this.IsFreezed.Equals(definition.IsFreezed)
                   && this.SerialNumber.Equals(definition.SerialNumber) && this.CreateUser.Equals(definition.CreateUser)
                   && this.CreatedDate.Equals(definition.CreatedDate) && this.UpdatedDate.Equals(definition.UpdatedDate);
        }

        /// <summary>
        /// このインスタンスのハッシュ コードを返します。
        /// プロジェクトのハッシュコード<see cref="ProjectId"/>
        /// と、<see cref="Name"/>と、<see cref="Description"/>と、<see cref="IsFreezed"/>、
        /// <see cref="SerialNumber"/>、ユーザの<see cref="AccountInfo"/>、<see cref="CreatedDate"/>、<see cref="UpdatedDate"/>を
        /// XOR演算で求める。
        /// </summary>
        /// <returns>現在のインスタンスのハッシュコードです。</returns>
        public override int GetHashCode()
        {
            // Every reference-type field except Description must be non-null or this throws. XOR
            // means that swapping two equal hashes cancels out. Keep the set of fields the same as
            // in Equals.
            return this.ProjectId.GetHashCode() ^ this.Name.GetHashCode() ^ (this.Description == null ? 0 : this.Description.GetHashCode())
                   ^ this.IsFreezed.GetHashCode()
                   ^ this.SerialNumber.GetHashCode() ^ this.CreateUser.GetHashCode() ^ this.CreatedDate.GetHashCode()
                   ^ this.UpdatedDate.GetHashCode();
        }
    }
}
