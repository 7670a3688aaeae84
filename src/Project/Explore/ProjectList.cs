namespace Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// プロジェクト一覧を扱うためのクラス。
    /// </summary>
    [DataContract]
    [KnownType(typeof(ProjectDefinition))]
    public class ProjectList : IProjectList
    {
        /// <summary>
        /// <see cref="ProjectList"/> クラスの新しいインスタンスを、パラメーターで指定した<see cref="IProjectListCache"/>で初期化します。
        /// 同時に、ベースのURIを使ってプロジェクトのリポジトリの
        /// 絶対 <see cref="Uri"/>を解決する。
        /// </summary>
        /// <param name="listCache">プロジェクトの一覧のキャッシュを持つ<see cref="IProjectListCache"/>の
        /// インスタンスです。</param>
        /// <param name="baseUri">ベースとなるURI <see cref="Uri"/>です。
        /// プロジェクトのリポジトリの絶対URIを求めるのに使われる。デフォルト値は、<c>null</c>です。</param>
        public ProjectList(IProjectListCache listCache, Uri baseUri = null)
        {
            var projects = new List<IProjectDefinition>();
            // listCache must be non-null. Each entry is resolved against baseUri, and without a
            // base every project's RepositoryUri is null.
            foreach (var item in listCache.Projects)
            {
                projects.Add(new ProjectDefinition(item, baseUri));
            }

            // Projects is a copy built at construction, so later changes to the cache's collection
            // do not show here.
            this.Projects = projects;
        }

        /// <summary>
        /// プロジェクトのコレクションを取得します。
        /// </summary>
        [DataMember]
        public IEnumerable<IProjectDefinition> Projects { get; private set; }
    }
}
