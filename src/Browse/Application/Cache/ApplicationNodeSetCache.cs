/*
 * Serializable set of folder, module and module group caches that ApplicationBrowseContentCreator
 * turns into an application node set. The folder and module lists live in private fields
 * serialized under fixed names and are exposed only as sequences. Group caches are a serialized
 * property. The two-list constructor supplies an empty group array. The KnownType attributes name
 * the concrete cache types the serializer may meet behind the interface types.
 */
using System.Linq;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application.Cache
{
    /// <summary> アプリケーションフォルダ・モジュールNodeのキャッシュクラス </summary>
    [KnownType(typeof(GroupApplicationModuleNodeCache))]
    [KnownType(typeof(ApplicationModuleNodeCache))]
    [KnownType(typeof(ApplicationFolderNodeCache))]
    [DataContract]
    public class ApplicationNodeSetCache : IApplicationNodeSetCache
    {
        /// <summary>モジュール情報リスト</summary>
        [DataMember(Name = "moduleNodes_")]
        private IList<IApplicationModuleNodeCache> moduleNodes_;

        /// <summary>アプリケーションフォルダ情報リスト</summary>
        [DataMember(Name = "folderNodes_")]
        private IList<IApplicationFolderNodeCache> folderNodes_;


        /// <summary> モジュール情報リストを取得する </summary>
        public IEnumerable<IApplicationModuleNodeCache> ApplicationModuleNodes
        {
            get
            {
                // AsEnumerable returns the stored list itself typed as a sequence, so the IList
                // type is hidden without copying.
                return this.moduleNodes_.AsEnumerable();
            }
        }
        

        /// <summary> アプリケーションフォルダ情報リストを取得する </summary>
        public IEnumerable<IApplicationFolderNodeCache> ApplicationFolderNodes
        {
            get
            {
                return this.folderNodes_.AsEnumerable(); 
            }
        }

        /// <summary>モジュールグループ情報リスト</summary>
        [DataMember]
        public IEnumerable<IGroupApplicationModuleNodeCache> GroupApplicationNodes { get; private set; }


        /// <summary> コンストラクタ </summary>
        public ApplicationNodeSetCache()
        {
            this.folderNodes_ = new List<IApplicationFolderNodeCache>();
            this.moduleNodes_ = new List<IApplicationModuleNodeCache>();
            // The parameterless constructor leaves all three collections empty, so each property
            // enumerates as empty rather than null.
            this.GroupApplicationNodes = new List<IGroupApplicationModuleNodeCache>();
        }


        /// <summary> コンストラクタ </summary>
        /// <param name="folders">アプリケーションフォルダ情報リスト</param>
        /// <param name="modules">モジュール情報リスト</param>
        public ApplicationNodeSetCache(
            IList<IApplicationFolderNodeCache> folders,
            IList<IApplicationModuleNodeCache> modules)
            : this(folders, modules, new IGroupApplicationModuleNodeCache[0])
        {
            
        }


        /// <summary> コンストラクタ </summary>
        /// <param name="folders">アプリケーションフォルダ情報リスト</param>
        /// <param name="modules">モジュール情報リスト</param>
        /// <param name="groupModules">モジュールグループ情報エンティティリスト</param>
        public ApplicationNodeSetCache(
            IList<IApplicationFolderNodeCache> folders,
            IList<IApplicationModuleNodeCache> modules,
            IEnumerable<IGroupApplicationModuleNodeCache> groupModules)
        {
            // The collections are stored as given, without copying or null checks. Later changes
            // to the caller's lists show through the properties.
            this.folderNodes_ = folders;
            this.moduleNodes_ = modules;
            this.GroupApplicationNodes = groupModules;
        }
    }
}
