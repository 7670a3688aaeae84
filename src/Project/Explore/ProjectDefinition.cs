namespace Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// プロジェクト定義クラス。
    /// </summary>
    [DataContract]
    public class ProjectDefinition : ProjectDefinitionBase, IProjectDefinition
    {
        /// <summary>
        /// プロジェクトのリポジトリの<see cref="Uri"/> フィールドです。
        /// </summary>
        private Uri repositoryUri;

        /// <summary>
        /// <see cref="ProjectDefinition"/> クラスの新しいインスタンスを、<see cref="IProjectDefinitionCache"/>と<see cref="Uri"/>に初期化します。
        /// </summary>
        /// <param name="cache">
        /// <see cref="IProjectDefinitionCache"/>のプロジェクト定義です。
        /// </param>
        /// <param name="baseUri">
        /// プロジェクトのリポジトリのベースとなる<see cref="Uri"/>です。デフォルト値は、<c>null</c>です。
        /// 指定した場合は、このURIと<see cref="IProjectDefinitionCache.RepositoryPath">プロジェクトのリポジトリ パス</see>からリポジトリのURIを作ります。
        /// </param>
        public ProjectDefinition(IProjectDefinitionCache cache, Uri baseUri = null)
            : base(cache.ProjectId, cache.Name, cache.Description, cache.IsFreezed, cache.SerialNumber, cache.CreateUser, cache.CreatedDate, cache.UpdatedDate)
        {
            this.RepositoryUri = baseUri == null ? null : new Uri(baseUri, cache.RepositoryPath);
        }

        /// <summary>
        /// <see cref="ProjectDefinition"/> クラスの新しいインスタンスを、パラメーターで指定した
        /// <see cref="ProjectDefinition.ProjectId">ID</see>、<see cref="ProjectDefinition.Name">名前</see>、
        /// <see cref="ProjectDefinition.Description">説明文</see>、<see cref="ProjectDefinition.IsFreezed">起動できる状態の可否</see>、
        /// <see cref="ProjectDefinition.SerialNumber">通し番号</see>、ユーザの<see cref="AccountInfo">口座情報</see>と、
        /// 新しいインスタンスの<see cref="ProjectDefinition.CreatedDate">作成日</see>と<see cref="ProjectDefinition.UpdatedDate">更新日時</see>と、
        /// リポジトリの<see cref="Uri">URI</see>に初期化します。
        /// </summary>
        /// <param name="id">
        /// プロジェクトのIDをあらわす<see cref="ProjectId"/>のインスタンスです。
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
        /// <param name="repositoryUri">
        /// プロジェクトのリポジトリのURI <see cref="Uri"/>です。デフォルト値は、<c>null</c>です。
        /// </param>
        public ProjectDefinition(ProjectId id, string name, string description, bool isFreezed, ProjectSerialNumber serialNumber, AccountInfo createUser, DateTime createdDate, DateTime updatedDate, Uri repositoryUri = null)
            : base(id, name, description, isFreezed, serialNumber, createUser, createdDate, updatedDate)
        {
            // A null repository URI is allowed; Equals and GetHashCode handle that case
            // separately.
            this.RepositoryUri = repositoryUri;
        }

        /// <inheritdoc/>
        public Uri RepositoryUri
        {
            get
            {
                // Uses the lock inherited from the base class, so all fields share one lock.
                lock (this.lockObj)
                {
                    return this.repositoryUri;
                }
            }

            private set
            {
                lock (this.lockObj)
                {
                    this.repositoryUri = value;
                }
            }
        }

        /// <summary>
        /// 指定したオブジェクトがこのオブジェクトと等しいかどうか判定します。
        /// プロジェクトのリポジトリの <see cref="Uri"/>を比較します。
        /// </summary>
        /// <param name="obj">
        /// このオブジェクトとの比較を行うオブジェクトです。
        /// </param>
        /// <returns>
        /// <paramref name="obj"/> が現在のインスタンスと等しい場合は <c>true</c>、それ以外の場合は <c>false</c> を返します。
        /// </returns>
        public override bool Equals(object obj)
        {
            ProjectDefinition definition = obj as ProjectDefinition;
            if (definition == null)
            {
                return false;
            }

            // When both URIs are null, only the base fields are compared.
            if (this.RepositoryUri == null && definition.RepositoryUri == null)
            {
                return base.Equals(definition);
            }

            // Exactly one URI is null, so the two are not equal even if the base fields match.
            if (this.RepositoryUri == null || definition.RepositoryUri == null)
            {
                return false;
            }

            // Uri.Equals compares the URIs themselves, not the reference; for example, a
            // difference only in fragment is ignored.
            return base.Equals(definition) && this.RepositoryUri.Equals(definition.RepositoryUri);
        }

        /// <summary>
        /// このインスタンスのハッシュ コードを返します。
        /// プロジェクト定義のハッシュコードとプロジェクトのリポジトリのURIのハッシュコードのXORで取得します。
        /// </summary>
        /// <returns>現在のインスタンスのハッシュコードです。</returns>
        public override int GetHashCode()
        {
            // A null URI adds nothing to the hash, keeping it consistent with Equals when both
            // URIs are null.
            if (this.RepositoryUri == null)
            {
                return base.GetHashCode();
            }

            return base.GetHashCode() ^ this.RepositoryUri.GetHashCode();
        }
    }
}
