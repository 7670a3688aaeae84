/*
 * Pairs the class module infos and class folder infos from one browse result into a single
 * read-only object. Both sequences must be non-null.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class
{
    /// <summary>
    /// クラスモジュール・フォルダ情報のセット。
    /// </summary>
    internal class ClassNodeSet : IClassNodeSet
    {
        /// <summary>
        /// クラスモジュール情報のコレクションを取得する。
        /// </summary>
        public IEnumerable<IClassModuleInfo> Modules
        {
            get;
            private set;
        }

        /// <summary>
        /// クラスフォルダ情報のコレクションを取得する。
        /// </summary>
        public IEnumerable<IClassFolderInfo> Folders
        {
            get;
            private set;
        }

        /// <summary>
        /// クラスモジュール・フォルダ情報のセットのインスタンスを初期化する。
        /// </summary>
        /// <param name="modules">クラスモジュール情報のコレクション。</param>
        /// <param name="folders">クラスフォルダ情報のコレクション。</param>
        public ClassNodeSet(IEnumerable<IClassModuleInfo> modules,
                            IEnumerable<IClassFolderInfo> folders)
        {
            // Empty sequences are accepted. Only null is rejected.
            ArgumentChecker.CheckNull(modules, "modules");
            ArgumentChecker.CheckNull(folders, "folders");

            // The sequences are stored as given. A lazily evaluated sequence is therefore run
            // again each time a caller enumerates it.
            this.Modules = modules;
            this.Folders = folders;
        }
    }
}
