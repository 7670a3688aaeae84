/*
 * Reads per-category product versions from a definition file, by default
 * ReplacedProductVersions.txt in the entry assembly's folder. A supplied ProductVersions set can
 * override entries that the file contains. ValidateFile loads the file through
 * ProductVersions.Load and keeps the loaded set in a field. ReadProductVersion calls ValidateFile
 * lazily on first use, then looks up the requested category and prefers the override when one
 * exists.
 */
using System;
using System.IO;
using System.Reflection;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Version
{
    /// <summary>
    /// 製品のバージョンを定義しているファイルからバージョン情報を取得するアクセサです
    /// </summary>
    public class ProductVersionDefinitionFileAccessor : IProductVersionAccessor
    {
        /// <summary>
        /// 現在読み込んでいるバージョン定義ファイル
        /// 
        /// DLLが格納されているフォルダに配置されているファイル
        /// </summary>
        public const string ReplacedProductVersionsFileName = "ReplacedProductVersions.txt";

        /// <summary>
        /// エントリアセンブリの場所
        /// </summary>
        private static readonly string AssemblyLocation = Assembly.GetEntryAssembly()?.Location;

        /// <summary>
        /// 開いているファイルのパス
        /// </summary>
        private readonly string filePath;

        /// <summary>
        /// 置き換えたバージョンが定義されているキークラス
        /// </summary>
        private readonly ProductVersions patchedProductVersions;

        /// <summary>
        /// ファイルから読み取ったバージョンが定義されているキークラス
        /// </summary>
        private ProductVersions readFromDefinitionFileProductVersions;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="patchedProductVersions">置きかえる情報</param>
        public ProductVersionDefinitionFileAccessor(ProductVersions patchedProductVersions)
            : this(
                string.IsNullOrEmpty(AssemblyLocation) == true ? 
                    string.Empty : 
                    System.IO.Path.Combine(Path.GetDirectoryName(AssemblyLocation), ProductVersionDefinitionFileAccessor.ReplacedProductVersionsFileName),
                patchedProductVersions)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="patchedProductVersions">置きかえる情報</param>
        internal ProductVersionDefinitionFileAccessor(string filePath, ProductVersions patchedProductVersions)
        {
            // The public constructor passes an empty path when the entry assembly or its location
            // is unavailable. ValidateFile then returns false without touching the file system.
            ArgumentChecker.CheckNull(filePath, "filePath");
            ArgumentChecker.CheckNull(patchedProductVersions, "patchedProductVersions");

            this.filePath = filePath;
            this.patchedProductVersions = patchedProductVersions;
        }

        /// <summary>
        /// ファイルの検証
        /// </summary>
        /// <returns>検証結果</returns>
        public bool ValidateFile()
        {
            // 指定されたファイルが存在する場合
            if (!string.IsNullOrEmpty(this.filePath) && System.IO.File.Exists(this.filePath))
            {
                // 記載された内容が適正である
                if (ProductVersions.Load(this.filePath, out this.readFromDefinitionFileProductVersions))
                {
                    // 製品種別に対するバージョンは適正に読み込めているので、オブジェクトを生成する
                    return true;
                }
            }

            // Reached for an empty path, a missing file, or content that ProductVersions.Load
            // rejects. A direct call that succeeds loads from disk again each time it is made.
            return false;
        }

        /// <summary>
        /// 指定された製品のバージョン情報を読み込みます
        /// </summary>
        /// <param name="productCategory">指定する製品</param>
        /// <returns>取得ができたバージョン、できなかった場合はnull</returns>
        public ProductVersion ReadProductVersion(ProductCategory productCategory)
        {
            // Loading happens only while nothing is cached. Once a load has succeeded, later calls
            // reuse the cached set and do not see later edits to the file.
            if (this.readFromDefinitionFileProductVersions == null)
            {
                if (this.ValidateFile() == false)
                {
                    // A file that cannot be found or loaded makes this method throw
                    // ProductVersionsAccessException rather than return null.
                    throw new ProductVersionsAccessException(string.Format("Faild to read and create product versioins from {0}", filePath));
                }
            }

            ProductVersion productVersion;

            // 読み込んだ情報から検索
            if (this.readFromDefinitionFileProductVersions.TryGet(productCategory, out productVersion))
            {
                // 置き換えたバージョンがあったらそれを返すようにする
                ProductVersion patchedProductVersion;
                // An override is consulted only for categories that the file also lists. An
                // override for a category absent from the file is ignored, and the method returns
                // null.
                if (this.patchedProductVersions.TryGet(productCategory, out patchedProductVersion))
                {
                    return patchedProductVersion;
                }

                return productVersion;
            }

            // A null result means the file loaded but contains no entry for the requested
            // category.
            return null;
        }
    }
}
