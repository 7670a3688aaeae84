/*
 * Serializable result of a combined name search: one list of folder caches and one list of module
 * caches. The parameterless constructor creates both lists empty. The KnownType attributes let the
 * data contract serializer handle the concrete cache types behind the interface-typed lists.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application.Cache
{
    /// <summary> 複合検索概略情報リスト </summary>
    [KnownType(typeof(ApplicationModuleNodeCache))]
    [KnownType(typeof(ApplicationFolderNodeCache))]
    [DataContract]
    public class ApplicationNameSearchResultCacheCollection
    {
        /// <summary> フォルダノードキャッシュ </summary>
        [DataMember]
        public IList<IApplicationFolderNodeCache> FolderCaches { get; private set; }

        /// <summary> モジュールキャッシュ </summary>
        [DataMember]
        public IList<IApplicationModuleNodeCache> ModuleCaches { get; private set; }


        /// <summary> ApplicationNameSearchClassシリアライズ対応用デフォルトコンストラクタ </summary>
        public ApplicationNameSearchResultCacheCollection()
        {
            this.FolderCaches = new List<IApplicationFolderNodeCache>();
            this.ModuleCaches = new List<IApplicationModuleNodeCache>();
        }
    }
}
