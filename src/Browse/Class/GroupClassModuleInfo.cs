/*
 * Extends the class folder info with group class module metadata and a group module Urp set. The
 * folder part is copied out of an existing IClassFolderInfo into the base constructor.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class
{
    /// <summary>
    /// グループクラスモジュールオブジェクト情報。
    /// </summary>
    internal class GroupClassModuleInfo : ClassFolderInfo, IGroupClassModuleInfo
    {
        /// <summary>
        /// グループクラスモジュールのメタ情報を取得する。
        /// </summary>
        public GroupClassModuleMeta GroupModuleMeta
        {
            get;
            private set;
        }

        /// <summary>
        /// Urpを取得する。
        /// </summary>
        public IGroupClassModuleUrpSet RelatedGroupModuleUrpSet
        {
            get;
            private set;
        }

        /// <summary>
        /// GroupClassModuleInfoクラスのインスタンスを初期化する。
        /// </summary>
        /// <param name="classFolderInfo">クラスフォルダオブジェクト情報。</param>
        /// <param name="groupClassModulemeta">グループクラスモジュールのメタ情報。</param>
        /// <param name="relatedGroupModuleUrpSet">Urpクラスのインスタンス。</param>
        public GroupClassModuleInfo(IClassFolderInfo classFolderInfo,
            GroupClassModuleMeta groupClassModulemeta,
            IGroupClassModuleUrpSet relatedGroupModuleUrpSet)
            : base(classFolderInfo.Meta, classFolderInfo.FolderName,
            classFolderInfo.HasChildren, classFolderInfo.RelatedNodeUrpSet)
        {
            // The base initializer reads classFolderInfo's properties before this body runs. A
            // null classFolderInfo therefore fails at that property access, not through
            // ArgumentChecker.
            ArgumentChecker.CheckNull(groupClassModulemeta, "groupClassModulemeta");
            ArgumentChecker.CheckNull(relatedGroupModuleUrpSet, "relatedGroupModuleUrpSet");

            // The base constructor has already checked the folder values, so after these two
            // checks every property of the instance is non-null.
            this.GroupModuleMeta = groupClassModulemeta;
            this.RelatedGroupModuleUrpSet = relatedGroupModuleUrpSet;
        }

    }
}
