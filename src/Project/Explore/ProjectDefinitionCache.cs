namespace Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// プロジェクトのキャッシュ クラス。
    /// </summary>
    [DataContract]
    public class ProjectDefinitionCache : ProjectDefinitionBase, IProjectDefinitionCache
    {
        /// <summary>
        /// プロジェクトのリポジトリの相対パスのフィールド。
        /// </summary>
        [DataMember(Name = "repositoryPath")]
        private string repositoryPath;

        /// <summary>
        /// プロジェクトのファイルのバージョンのフィールド。
        /// </summary>
        [DataMember(Name = "version")]
        private uint version;
        
        /// <summary>
        /// <see cref="ProjectDefinitionCache"/> クラスの新しいインスタンスを、パラメーターで指定した
        /// <see cref="ProjectDefinitionBase.ProjectId">ID</see>、<see cref="ProjectDefinitionBase.Name">名前</see>、
        /// <see cref="ProjectDefinitionBase.Description">説明文</see>、<see cref="ProjectDefinitionBase.IsFreezed">起動できる状態の可否</see>、
        /// <see cref="ProjectDefinitionBase.SerialNumber">通し番号</see>、ユーザの<see cref="ProjectDefinitionBase.CreateUser">口座情報</see>と、
        /// 新しいインスタンスの<see cref="ProjectDefinitionBase.CreatedDate">作成日</see>と<see cref="ProjectDefinitionBase.UpdatedDate">更新日時</see>と、
        /// リポジトリの<see cref="RepositoryPath">相対パス</see>、ファイル フォーマットのバージョンなどの情報で初期化します。
        /// </summary>
        /// <param name="id">
        /// プロジェクトのIDをあらわす <see cref="ProjectId"/>のインスタンスです。
        /// </param>
        /// <param name="SerialNumber">
        /// プロジェクトが持つ通し番号を表す値です。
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
        /// <param name="repositoryPath">
        /// プロジェクトのリポジトリの<see cref="string"/>形式の相対パスです。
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
        /// <param name="version">
        /// ファイル フォーマット バージョンです。
        /// デフォルト値は<c>0</c> です。
        /// </param>
        public ProjectDefinitionCache(ProjectId id, ProjectSerialNumber SerialNumber, string name, string description, bool isFreezed, string repositoryPath, AccountInfo createUser, DateTime createdDate, DateTime updatedDate, uint version = 0)
            : base(id, name, description, isFreezed, SerialNumber, createUser, createdDate, updatedDate)
        {
            // Both values go through the locking setters. The version defaults to 0, which equals
            // ProjectDefinitionCacheXmlFile.CurrentVersion.
            this.RepositoryPath = repositoryPath;
            this.FileFormatVersion = version;
        }

        /// <inheritdoc/>
        public string RepositoryPath
        {
            get
            {
                lock (this.lockObj)
                {
                    return this.repositoryPath;
                }
            }

            set
            {
                lock (this.lockObj)
                {
                    this.repositoryPath = value;
                }
            }
        }

        /// <inheritdoc/>
        public uint FileFormatVersion
        {
            get
            {
                lock (this.lockObj)
                {
                    return this.version;
                }
            }

            set
            {
                lock (this.lockObj)
                {
                    this.version = value;
                }
            }
        }

        /// <summary>
        /// 指定したオブジェクトがこのオブジェクトと等しいかどうか判定します。
        /// プロジェクトのリポジトリの<see cref="repositoryPath">相対パス</see>と、
        /// ファイル フォーマットのバージョンを比較します。
        /// </summary>
        /// <param name="obj">
        /// このオブジェクトとの比較を行うオブジェクトです。
        /// </param>
        /// <returns>
        /// <paramref name="obj"/> が現在のインスタンスと等しい場合は <c>true</c>、それ以外の場合は <c>false</c> を返します。
        /// </returns>
        public override bool Equals(object obj)
        {
            var definition = obj as ProjectDefinitionCache;
            if (definition == null)
            {
                return false;
            }

            // RepositoryPath must be non-null on this instance or this throws. The base comparison
            // is also included, so all base fields must match too.
            return base.Equals(definition) && this.RepositoryPath.Equals(definition.RepositoryPath)
                   && this.FileFormatVersion.Equals(definition.FileFormatVersion);
        }

        /// <summary>
        /// このインスタンスのハッシュ コードを返します。
        /// プロジェクトのハッシュコードと、リポジトリの<see cref="repositoryPath">相対パス</see>のハッシュコードと、
        /// ファイル フォーマットのバージョンのハッシュコードを
        /// XOR演算で求める。
        /// </summary>
        /// <returns>現在のインスタンスのハッシュコードです。</returns>
        public override int GetHashCode()
        {
            // RepositoryPath must be non-null here, as in Equals.
            return base.GetHashCode() ^ this.RepositoryPath.GetHashCode() ^ this.FileFormatVersion.GetHashCode();
        }
    }
}
