/*
 * Cache entry for a module group: a folder cache that also carries the group's meta. It can be
 * built as a folder node and then wrapped by CreateGroupApplicationModuleNode. The base
 * constructor runs first, setting the folder meta and HasChildren to false.
 */
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application.Cache
{
    /// <summary> モジュールグループキャッシュクラス </summary>
    [DataContract]
    public class GroupApplicationModuleNodeCache : ApplicationFolderNodeCache, IGroupApplicationModuleNodeCache
    {
        /// <summary>グループアプリケーションモジュール情報</summary>
        [DataMember]
        public GroupApplicationModuleMeta GroupModuleMeta { get; private set; }


        /// <summary>GroupApplicationModuleNodeCacheクラスのインスタンスを初期化します。</summary>
        /// <param name="applicationFolder">アプリケーションフォルダ情報</param>
        /// <param name="groupModuleMeta">グループアプリケーションモジュール情報</param>
        public GroupApplicationModuleNodeCache(ApplicationFolderMeta applicationFolder, GroupApplicationModuleMeta groupModuleMeta) 
            : base(applicationFolder)
        {
            // The group meta is required and is set only here, so it cannot be null on a
            // constructed instance.
            ArgumentChecker.CheckNull(groupModuleMeta, "groupModuleMeta");
            this.GroupModuleMeta = groupModuleMeta;
        }
    }
}
