/*
 * Reads and writes one project's cached definition as an indented UTF-8 XML file, using a
 * DataContractSerializer bound to ProjectDefinitionCache. Load deserializes that concrete type.
 * Both Save overloads first copy their input into a new ProjectDefinitionCache and then write it,
 * so the file's root contract matches what Load expects. The IProjectDefinition overload stores
 * the absolute repository URI as the path string and stamps CurrentVersion, while the cache
 * overload keeps the caller's version.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore
{
    using System.IO;
    using System.Runtime.Serialization;
    using System.Xml;

    using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

    /// <summary>
    /// <see cref="IProjectDefinitionCache" /> を XML ファイルに保存、または XML ファイルから読み込むクラスです。
    /// </summary>
    public static class ProjectDefinitionCacheXmlFile
    {
        /// <summary>
        /// 現在のファイル フォーマット バージョンを表します。
        /// </summary>
        public const uint CurrentVersion = 0;

        /// <summary>
        /// 指定の ファイル パスでプロジェクトの定義を取得します。
        /// </summary>
        /// <param name="filePath">
        /// ファイル パス
        /// </param>
        /// <returns>
        /// ファイルに保存されているプロジェクトの <see cref="IProjectDefinitionCache"/> です。
        /// </returns>
        public static IProjectDefinitionCache Load(string filePath)
        {
            ArgumentChecker.CheckNullOrEmpty(filePath, nameof(filePath));

            // FileShare.Read lets other readers open the file at the same time but keeps writers
            // out while it is being read.
            using (Stream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (XmlReader xmlReader = XmlReader.Create(fs))
            {
                // DataContractSerializer creates the object without running its constructor, so
                // every field comes from the data members in the XML.
                DataContractSerializer ds = new DataContractSerializer(
                                                typeof(ProjectDefinitionCache));
                return (ProjectDefinitionCache)ds.ReadObject(xmlReader);
            }
        }

        /// <summary>
        /// <paramref name="obj"/> をパラメーター <paramref name="filePath"/> で指定するパスに保存します。
        /// </summary>
        /// <param name="filePath">
        /// ファイル パス
        /// </param>
        /// <param name="obj">
        /// <see cref="IProjectDefinition"/> のプロジェクト情報
        /// </param>
        public static void Save(string filePath, IProjectDefinition obj)
        {
            // RepositoryUri.AbsoluteUri goes where a cache holds its repository path, and the
            // version is always CurrentVersion (0), never one taken from obj.
            var projectCache = new ProjectDefinitionCache(
                obj.ProjectId,
                obj.SerialNumber,
                obj.Name,
                obj.Description,
                obj.IsFreezed,
                obj.RepositoryUri.AbsoluteUri,
                obj.CreateUser,
                obj.CreatedDate,
                obj.UpdatedDate,
                CurrentVersion);

            Save(filePath, projectCache);
        }

        /// <summary>
        /// <paramref name="obj"/> をパラメーター <paramref name="filePath"/> で指定するパスに保存します。
        /// </summary>
        /// <param name="filePath">
        /// ファイル パス
        /// </param>
        /// <param name="obj">
        /// <seealso cref="IProjectDefinitionCache"/> のプロジェクト情報
        /// </param>
        public static void Save(string filePath, IProjectDefinitionCache obj)
        {
            ArgumentChecker.CheckNullOrEmpty(filePath, nameof(filePath));
            ArgumentChecker.CheckNull(obj, nameof(obj));

            try
            {
                // Copying into a fresh ProjectDefinitionCache means the serializer, built for
                // exactly that type, only ever receives that type, whatever class implements obj.
                var projectCache = new ProjectDefinitionCache(
                    obj.ProjectId,
                    obj.SerialNumber,
                    obj.Name,
                    obj.Description,
                    obj.IsFreezed,
                    obj.RepositoryPath,
                    obj.CreateUser,
                    obj.CreatedDate,
                    obj.UpdatedDate,
                    obj.FileFormatVersion);

                // FileMode.Create truncates any existing file at filePath, and FileShare.None
                // blocks every other open until writing ends.
                using (Stream fs = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.None))
                using (XmlWriter xmlWriter = XmlWriter.Create(fs, new XmlWriterSettings { Encoding = System.Text.Encoding.UTF8, Indent = true }))
                {
                    DataContractSerializer ds = new DataContractSerializer(
                                                    typeof(ProjectDefinitionCache));
                    ds.WriteObject(xmlWriter, projectCache);
                }
            }
            catch
            {
                try
                {
                    // Any failure in the try block deletes whatever is at filePath, whether a
                    // partial write or an untouched earlier file, and an error from the delete
                    // itself is ignored.
                    File.Delete(filePath);
                }
                catch
                {
                    // セーブの失敗要因を報告するために、元の例外を再スロー
                }

                // A bare throw rethrows the save error with its original stack trace, not any
                // delete error.
                throw;
            }
        }
    }
}
