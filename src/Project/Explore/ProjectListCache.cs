namespace Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// プロジェクト一覧のキャッシュのクラス。プロジェクトのキャッシュ情報と、ファイル フォーマットのバージョンを保持する。
    /// </summary>
    [DataContract]
    [KnownType(typeof(ProjectDefinitionCache))]
    public class ProjectListCache : IProjectListCache
    {
        /// <summary>
        /// <see cref="ProjectListCache"/> クラスの新しいインスタンスを、指定したプロジェクトのキャッシュ
        /// <paramref name="projects"/> と、
        /// ファイル フォーマット バージョン <paramref name="fileFormatVersion"/>で初期化します。
        /// </summary>
        /// <param name="projects">
        /// プロジェクトの一覧です。
        /// </param>
        /// <param name="fileFormatVersion">
        /// ファイル フォーマット バージョンです。
        /// 現在のバージョンは <c><see cref="ProjectDefinitionCacheXmlFile"/>.<see cref="ProjectDefinitionCacheXmlFile.CurrentVersion">CurrentVersion</see></c>です。
        /// </param>
        public ProjectListCache(IEnumerable<IProjectDefinitionCache> projects, uint fileFormatVersion)
        {
            // The collection is stored by reference, not copied.
            this.Projects = projects;
            this.FileFormatVersion = fileFormatVersion;
        }

        /// <inheritdoc/>
        [DataMember]
        public IEnumerable<IProjectDefinitionCache> Projects { get; private set; }

        /// <inheritdoc/>
        [DataMember]
        public uint FileFormatVersion { get; set; }
    }
}
