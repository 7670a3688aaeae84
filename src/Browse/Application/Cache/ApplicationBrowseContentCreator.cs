/*
 * Turns cached browse data (folder, module and module group caches) into node objects and gives
 * each one a URP set built from its meta Id. CreateModuleNode builds an application module URP
 * set, registers the attachment and narrative file names, and rekeys the generation statuses from
 * Rpr to Urp. CreateFolderNode does the same for folders with a plain node URP set. The other
 * public methods apply these two builders to lists, dictionaries and search results. Where they
 * test for null, a null cache entry becomes a null node under the same key or position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application.Cache
{
    /// <summary> アプリケーションクラスからRP,URPのセットを作成するためのクラス </summary>
    internal class ApplicationBrowseContentCreator : IApplicationBrowseContentCreator
    {
        /// <summary>アプリケーションモジュールのURP生成サービスのヘルパクラス</summary>
        private IApplicationModuleUrpHelper appUrpHelper;

        /// <summary>URP生成用のヘルパクラス</summary>
        private IUrpHelper urpHelper_;


        /// <summary>初期化を行います。</summary>
        /// <param name="urpHelper">URP生成用のヘルパクラス</param>
        public ApplicationBrowseContentCreator(IUrpHelper urpHelper)
        {
            this.urpHelper_ = urpHelper;
            // The module URP helper is read once and reused for module and folder URP sets.
            // Generation status keys and group URP sets go through urpHelper_ directly.
            this.appUrpHelper = urpHelper.ApplicationModule;
        }


        /// <summary> RP, URPセットを作成します。(ルート用) </summary>
        /// <param name="appNodeSetCache">アプリケーションモジュール/フォルダのキャッシュセット</param> 
        /// <returns>IApplicationSetを返します。</returns>
        public IApplicationNodeSet CreateRootChildren(IApplicationNodeSetCache appNodeSetCache)
        {
            // Root and subfolder requests run the same conversion, so their results have the same
            // shape.
            return CreateApplicationNodeSet(appNodeSetCache);
        }

        /// <summary> RP, URPセットを作成します。(サブフォルダ用) </summary>
        /// <param name="appNodeSetCache">アプリケーションモジュール/フォルダのキャッシュセット</param>
        /// <returns>IApplicationNodeSetを返します。</returns>
        public IApplicationNodeSet CreateChildren(IApplicationNodeSetCache appNodeSetCache)
        {
            return CreateApplicationNodeSet(appNodeSetCache);
        }

        /// <summary>アプリケーションノードセットを取得する</summary>
        /// <param name="appNodeSetCache">cache</param>      
        /// <returns>IApplicationNodeSet</returns>
        private IApplicationNodeSet CreateApplicationNodeSet(IApplicationNodeSetCache appNodeSetCache)
        {
            // Registration order is folders, then modules, then module groups. Register is called
            // with null for each null cache entry rather than skipping it.
            var applicationNodeSet = new ApplicationNodeSet();

            foreach (IApplicationFolderNodeCache folderNodeCache in appNodeSetCache.ApplicationFolderNodes)
            {
                applicationNodeSet.Register(folderNodeCache == null ? null : CreateFolderNode(folderNodeCache));
            }

            foreach (IApplicationModuleNodeCache moduleNodeCache in appNodeSetCache.ApplicationModuleNodes)
            {
                applicationNodeSet.Register(moduleNodeCache == null ? null : CreateModuleNode(moduleNodeCache));
            }

            foreach (IGroupApplicationModuleNodeCache groupModuleNodeCache in appNodeSetCache.GroupApplicationNodes)
            {
                // CreateGroupApplicationModuleNode would throw on a null cache, but this test
                // makes a null group entry register as null instead.
                applicationNodeSet.Register(groupModuleNodeCache == null ? null : CreateGroupApplicationModuleNode(groupModuleNodeCache));
            }

            return applicationNodeSet;
        }

        /// <summary>Nodeを作成処理を行います。</summary> 
        /// <param name="cache">IApplicationModuleNodeCache</param>  
        /// <returns>IApplicationModuleNodeを返します。</returns>
        public IApplicationModuleNode CreateModuleNode(IApplicationModuleNodeCache cache)
        {          
            // appUrpの作成
            IApplicationModuleUrpSet appUrp = this.appUrpHelper.CreateApplicationModuleUrpSet(cache.Meta.Id);
            // The URP set is keyed by cache.Meta.Id, which the ApplicationModuleNodeCache
            // constructors guarantee is non-null. Attachment names are added unchanged, in cache
            // order.
            foreach(string fileName in cache.AttachmentFileNames)
            {
                appUrp.AddAttachment(fileName);
            }
            foreach(string fileName in cache.NarrativeFileNames)
            {
                // Narrative names are stored without the extension. Replace removes every
                // occurrence, case-sensitively, so "Spec.docx" becomes "Spec" but "Spec.DOCX" is
                // kept whole.
                appUrp.AddNarrative(fileName.Replace(NarrativeFileNameExtension, String.Empty));
            }

            // 生成ステータス
            var generationStatus = new Dictionary<Urp, string>();
            // Each status is rekeyed from Rpr to Urp through its relative path. Add throws if two
            // paths produce the same Urp.
            foreach(KeyValuePair<Rpr, string> pair in cache.GenerationStatuses)
            {
                generationStatus.Add(this.urpHelper_.CreateUrp(pair.Key.RelativePath), pair.Value);
            }

            return new ApplicationModuleNode(cache, generationStatus, appUrp);
        }

        /// <summary> キャッシュデータからApplicationModuleNode一覧を作成します。 </summary>
        /// <param name="caches">Nodeを作成するためのキャッシュデータ一覧</param>
        /// <returns>一覧に対応したNode一覧</returns>
        public IEnumerable<IApplicationModuleNode> CreateModuleNodes(IEnumerable<IApplicationModuleNodeCache> caches)
        {
            ArgumentChecker.CheckNull(caches, "caches");
            // Select is deferred, so no node is built until the result is enumerated, and each
            // enumeration builds new nodes. Unlike the dictionary-based methods, null elements are
            // not filtered here.
            return caches.Select(x => CreateModuleNode(x));
        }

        /// <summary> キャッシュデータを元にIApplicationFolderNodeの一覧を作成します。 </summary>
        /// <param name="cache">アプリケーションフォルダ情報</param>
        /// <returns>対応したIApplicationFolderNode一覧</returns>
        public IEnumerable<IApplicationFolderNode> CreateAllFolderNodes(IEnumerable<IApplicationFolderNodeCache> cache)
        {
            // Builds the same nodes as CreateFolderNode, but eagerly into a list and without a
            // null test on each entry.
            var nodes = new List<IApplicationFolderNode>();
            foreach(IApplicationFolderNodeCache folderNodeCache in cache)
            {
                // appUrpの作成
                IApplicationNodeUrpSet appUrp = this.appUrpHelper.CreateApplicationNodeUrpSet(folderNodeCache.Meta.Id);

                nodes.Add(new ApplicationFolderNode(folderNodeCache, appUrp));
            }
            return nodes;
        }


        /// <summary> キャッシュデータから、Node情報を作成します。 </summary>
        /// <param name="caches">IDとNodeのセット一覧</param>
        /// <returns>IDとNodeのセット一覧</returns>
        public IDictionary<ApplicationModuleId, IApplicationModuleNode> CreateModuleNodesByIds(IDictionary<ApplicationModuleId, IApplicationModuleNodeCache> caches)
        {
            IDictionary<ApplicationModuleId, IApplicationModuleNode> nodes = new Dictionary<ApplicationModuleId, IApplicationModuleNode>();
            foreach(KeyValuePair<ApplicationModuleId, IApplicationModuleNodeCache> pair in caches)
            {
                // Keys are copied unchanged, and a null cache value maps to a null node under the
                // same key.
                nodes.Add(pair.Key, pair.Value == null ? null : CreateModuleNode(pair.Value));
            }
            return nodes;
        }


        /// <summary> キャッシュデータから、Node情報を作成します。 </summary>
        /// <param name="caches">名称と情報のセット一覧</param>
        /// <returns>名称とNodeのセット一覧</returns>
        public IDictionary<ApplicationModuleName, IApplicationModuleNode> CreateModuleNodesByNames(IDictionary<ApplicationModuleName, IApplicationModuleNodeCache> caches)
        {
            IDictionary<ApplicationModuleName, IApplicationModuleNode>  nodes = new Dictionary<ApplicationModuleName, IApplicationModuleNode>();
            foreach(KeyValuePair<ApplicationModuleName, IApplicationModuleNodeCache> pair in caches)
            {
                nodes.Add(pair.Key, pair.Value == null ? null : CreateModuleNode(pair.Value));
            }
            return nodes;
        }


        /// <summary> キャッシュデータを元にNodeを作成します。 </summary>
        /// <param name="cache">作成元のキャッシュデータ</param>
        /// <returns>対応したNode</returns>
        public IApplicationFolderNode CreateFolderNode(IApplicationFolderNodeCache cache)
        {
            // Pairs the cache with a node URP set keyed by its meta Id. Group module caches are
            // passed here too, since they are folder caches.
            return new ApplicationFolderNode(cache, appUrpHelper.CreateApplicationNodeUrpSet(cache.Meta.Id));
        }


        /// <summary> キャッシュデータから、Node情報を作成します。 </summary>
        /// <param name="caches">IDとNodeのセット一覧</param>
        /// <returns>IDとNodeのセット一覧</returns>
        public IDictionary<NodeId, IApplicationFolderNode> CreateFolderNodesByIds(IDictionary<NodeId, IApplicationFolderNodeCache> caches)
        {
            IDictionary<NodeId, IApplicationFolderNode> nodes = new Dictionary<NodeId, IApplicationFolderNode>();
            foreach(KeyValuePair<NodeId,IApplicationFolderNodeCache> pair in caches)
            {
                // Same pattern as the module maps: keys are kept and null values stay null.
                nodes.Add(pair.Key, pair.Value == null ? null : CreateFolderNode(pair.Value));
            }
            return nodes;
        }


        /// <summary> キャッシュデータから、Node情報を作成します。 </summary>
        /// <param name="caches">名称と情報のセット一覧</param>
        /// <returns>パスとNodeのセット一覧</returns>
        public IDictionary<string, IApplicationFolderNode> CreateFolderNodesByHierarchyPaths(IDictionary<string, IApplicationFolderNodeCache> caches)
        {
            IDictionary<string, IApplicationFolderNode>  nodes = new Dictionary<string, IApplicationFolderNode>();
            foreach(KeyValuePair<string, IApplicationFolderNodeCache> pair in caches)
            {
                // Hierarchy path strings are kept as keys exactly as given.
                nodes.Add(pair.Key, pair.Value == null ? null : CreateFolderNode(pair.Value));
            }
            return nodes;
        }


        /// <summary> 複合検索概略情報を作成します。 </summary>
        /// <param name="value">検索結果概略情報リスト</param>
        /// <returns>複合検索結果リスト</returns>
        public ApplicationNameSearchResultCollection CreateNameSearchResultCollection(ApplicationNameSearchResultCacheCollection value)
        {
            ApplicationNameSearchResultCollection result = new ApplicationNameSearchResultCollection();
            foreach(var folderCache in value.FolderCaches)
            {
                // Folders and modules are added in input order, and nulls are kept as null
                // entries, so positions match the cache lists.
                result.Folders.Add(folderCache == null ? null : CreateFolderNode(folderCache));
            }

            foreach(var moduleCache in value.ModuleCaches)
            {
                result.Modules.Add(moduleCache == null ? null : CreateModuleNode(moduleCache));
            }
            
            return result;
        }


        /// <summary> タグ名検索結果情報を作成します。 </summary>
        /// <param name="value">タグ名検索結果情報リスト</param>
        /// <returns>タグ名検索結果情報リスト</returns>
        public TagNameSearchResult CreateTagNameSearchResult(TagNameSearchResultCache value)
        {
            ArgumentChecker.CheckNull(value, "value");
            // The modules are passed as a deferred Select, so conversion happens when the sequence
            // is enumerated, not here.
            return new TagNameSearchResult(value.Modules.Select(x => CreateModuleNode(x)));
        }


        /// <summary> モジュールグループノードを生成します。</summary>
        /// <param name="cache">モジュールグループのキャッシュデータ</param>
        /// <returns>イニシャライズ済のモジュールグループノード</returns>
        public IGroupApplicationModuleNode CreateGroupApplicationModuleNode(IGroupApplicationModuleNodeCache cache)
        {
            ArgumentChecker.CheckNull(cache, "cache");
            // Combines the folder node built from the same cache, the group meta, and a group URP
            // set keyed by the group meta Id rather than the folder meta Id.
            return new GroupApplicationModuleNode(
                       CreateFolderNode(cache), 
                       cache.GroupModuleMeta, 
                       this.urpHelper_.ApplicationModule.CreateGroupApplicationModuleUrpSet(cache.GroupModuleMeta.Id));
        }


        /// <summary>ナラティブファイルの拡張子</summary>
        private static readonly string NarrativeFileNameExtension = ".docx";
    }
}
