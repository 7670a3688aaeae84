/*
 * Holds the browse data for one class folder node: its metadata, folder name, whether it has child
 * nodes, and the set of Urps related to the node. All four values are given to the constructor and
 * are read-only afterwards, because the setters are private. GroupClassModuleInfo derives from
 * this class and reuses these four values.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class
{
    /// <summary>
    /// クラスフォルダオブジェクト情報。
    /// </summary>
    internal class ClassFolderInfo : IClassFolderInfo
    {
        /// <summary>
        /// クラスノードのID、親ノードのID、クラスノード名、更新日時(サーバ)を取得する。
        /// </summary>
        /// <returns>クラスノードのID、親ノードのID、クラスノード名、更新日時(サーバ)。</returns>
        public ClassFolderMeta Meta
        {
            get;
            private set;
        }

        /// <summary>
        /// フォルダ名を取得する。
        /// </summary>
        /// <returns>クラスフォルダオブジェクトのName。</returns>
        public ClassFolderName FolderName
        {
            get;
            private set;
        }

        /// <summary>
        /// 子ノードを持っている場合はtrue、持っていない場合はfalseを取得する。
        /// </summary>
        public bool HasChildren
        {
            get;
            private set;
        }

        /// <summary>
        /// Urpクラスのインスタンスを取得する。
        /// </summary>
        /// <returns>Urpクラスのインスタンス。</returns>
        public IClassNodeUrpSet RelatedNodeUrpSet
        {
            get;
            private set;
        }

        /// <summary>
        /// クラスフォルダオブジェクトのインスタンスを初期化する。
        /// </summary>
        /// <param name="meta">クラスフォルダオブジェクトのメタ情報。</param>
        /// <param name="folderName">フォルダ名。</param>
        /// <param name="hasChildren">子ノードを持っている場合はtrue、持っていない場合はfalse。</param>
        /// <param name="relatedNodeUrpSet">Urpクラスのインスタンス。</param>
        public ClassFolderInfo(ClassFolderMeta meta, ClassFolderName folderName, bool hasChildren, IClassNodeUrpSet relatedNodeUrpSet)
        {
            // The three object arguments are rejected when null, so every instance has non-null
            // Meta, FolderName and RelatedNodeUrpSet. hasChildren is a value type and needs no
            // check.
            ArgumentChecker.CheckNull(meta, "meta");
            ArgumentChecker.CheckNull(folderName, "folderName");
            ArgumentChecker.CheckNull(relatedNodeUrpSet, "relatedNodeUrpSet");

            // The references are stored as given and are not copied, so a change made to the meta
            // object elsewhere shows through Meta.
            this.Meta = meta;
            this.FolderName = folderName;
            this.HasChildren = hasChildren;
            this.RelatedNodeUrpSet = relatedNodeUrpSet;
        }
    }
}
